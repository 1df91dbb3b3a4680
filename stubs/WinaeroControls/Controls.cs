/*
 * Replacement of the maker's WinaeroControls library: the form and controls that src/ uses. Each
 * control carries the TranslatorID and Translated that the designers set; FormEx, when it loads,
 * takes from the current language the Text of itself and of each control inside it that has a
 * TranslatorID and is not marked Translated.
 */
using System.Windows.Forms;

using WinaeroControls.Classes;

namespace WinaeroControls
{
    public interface ITranslatable
    {
        string TranslatorID { get; set; }
        bool Translated { get; set; }
    }

    public class FormEx : Form, ITranslatable
    {
        public string TranslatorID { get; set; }
        public bool Translated { get; set; }

        protected override void OnLoad(System.EventArgs e)
        {
            Translate(this);
            base.OnLoad(e);
        }

        private static void Translate(Control control)
        {
            ITranslatable item = control as ITranslatable;
            if (item != null && item.TranslatorID != null && !item.Translated)
                control.Text = Translator.TranslateMessage(item.TranslatorID, control.Text);
            foreach (Control child in control.Controls)
                Translate(child);
        }
    }

    public class ButtonEx : Button, ITranslatable
    {
        public string TranslatorID { get; set; }
        public bool Translated { get; set; }

        /// <summary>
        /// Runs the Click handlers before the button's DialogResult reaches its form, so that a
        /// handler can still keep the form open: Mono closes a modal form as soon as its
        /// DialogResult is set, where .NET waits until the click has been handled.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            DialogResult result = DialogResult;
            DialogResult = DialogResult.None;
            base.OnClick(e);
            DialogResult = result;
            Form form = FindForm();
            if (form != null && result != DialogResult.None) form.DialogResult = result;
        }
    }

    public class LabelEx : Label, ITranslatable
    {
        public string TranslatorID { get; set; }
        public bool Translated { get; set; }
    }

    public class GroupBoxEx : GroupBox, ITranslatable
    {
        public string TranslatorID { get; set; }
        public bool Translated { get; set; }
    }

    public class CheckBoxEx : CheckBox, ITranslatable
    {
        public string TranslatorID { get; set; }
        public bool Translated { get; set; }
    }

    public class ComboBoxEx : ComboBox, ITranslatable
    {
        public string TranslatorID { get; set; }
        public bool Translated { get; set; }
    }

    public class RadioButtonEx : RadioButton, ITranslatable
    {
        public string TranslatorID { get; set; }
        public bool Translated { get; set; }
    }

    public class TreeViewEx : TreeView, ITranslatable
    {
        public string TranslatorID { get; set; }
        public bool Translated { get; set; }

        /// <summary>Adds node under parent, or as a root node when parent is null.</summary>
        public void AddNode(TreeNode parent, TreeNode node)
        {
            if (parent == null)
                Nodes.Add(node);
            else
                parent.Nodes.Add(node);
        }
    }

    public class TreeNodeEx : TreeNode
    {
        /// <summary>The node joins the tree through TreeViewEx.AddNode or a parent's Nodes.</summary>
        public TreeNodeEx(TreeViewEx treeView)
        {
        }
    }

    public class WinaeroStatusBar : StatusStrip
    {
    }
}
