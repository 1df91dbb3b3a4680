/*
 * Shows the four registry hives as a tree that loads subkeys lazily and returns the chosen key
 * path through Form1.SelectedRegPath. Each unloaded node holds one placeholder child. The shared
 * handler, wired to both selection and expansion, rebuilds the node's path from the tree, swaps
 * the placeholder for the real subkeys and updates the path label. The constructor walks the
 * previously selected path through that same handler. The Select button reads the label and uses
 * CanClose so the closing handler vetoes the exit when only a hive is chosen.
 */
using System;
using System.Windows.Forms;
using WinaeroControls;


namespace RegOwnershipEx
{

    public partial class RegistryBrowser : FormEx
    {

    #region Variables
        /// <summary>
        /// Holds the one icon loaded from shell32.dll, set as the tree's image list.
        /// </summary>
        ImageList imglist = new ImageList();
	    /// <summary>
	    /// Placeholder child shown under a key whose subkeys could not be read; it is stripped from
	    /// the path again when a key is selected.
	    /// </summary>
	    private string INACCESSIBLE_KEY = "*Inaccessible Key";
	    /// <summary>
	    /// Marks a node whose children have not been loaded yet; its presence alone makes the tree
	    /// draw an expand button.
	    /// </summary>
	    private string DUMMY_NODE = "*DUMMYNODE*";
        /// <summary>
        /// Set to false by the Select click to cancel the close that follows it; the closing
        /// handler resets it.
        /// </summary>
        public bool CanClose = true;    
    #endregion
    #region Initialization
        public RegistryBrowser()
        {
            InitializeComponent();
            InitializeForm();
            TreeNodeEx RootNodeCLASSES = new TreeNodeEx(treeViewEx1);
            TreeNodeEx RootNodeCURRENT_USER = new TreeNodeEx(treeViewEx1);
            TreeNodeEx RootNodeLOCAL_MACHINE = new TreeNodeEx(treeViewEx1);
            TreeNodeEx RootNodeUSERS = new TreeNodeEx(treeViewEx1);
            
            RootNodeCLASSES.Text = "HKEY_CLASSES_ROOT";
            RootNodeCURRENT_USER.Text = "HKEY_CURRENT_USER";
            RootNodeLOCAL_MACHINE.Text = "HKEY_LOCAL_MACHINE";
            RootNodeUSERS.Text = "HKEY_USERS";

            treeViewEx1.AddNode(null, RootNodeCLASSES);
            AddDummyNode(RootNodeCLASSES);
            treeViewEx1.AddNode(null, RootNodeCURRENT_USER);
            AddDummyNode(RootNodeCURRENT_USER);
            treeViewEx1.AddNode(null, RootNodeLOCAL_MACHINE);
            AddDummyNode(RootNodeLOCAL_MACHINE);
            treeViewEx1.AddNode(null, RootNodeUSERS);
            AddDummyNode(RootNodeUSERS);

            //Expand path to the currently selected key.
            string SearchPath = Form1.SelectedRegPath;
            // An empty path leaves every hive collapsed.
            if (SearchPath.Length > 0)
            {
                string[] SplitPath = SearchPath.Split('\\');
                TreeNode CurrentNode = null;
                // Matches each segment case-insensitively among the children of the node found so
                // far, starting with the root hives. For HKEY_LOCAL_MACHINE\SOFTWARE this finds
                // the hive, loads its subkeys, then finds SOFTWARE among them.
                for (int SplIndex = 0; SplIndex < SplitPath.Length; SplIndex++)
                {
                    if (CurrentNode == null)
                    {
                        for (int NodeIndex = 0; NodeIndex < treeViewEx1.Nodes.Count; NodeIndex++)
                        {
                            if (string.Equals(treeViewEx1.Nodes[NodeIndex].Text, SplitPath[SplIndex], StringComparison.OrdinalIgnoreCase))
                            {
                                CurrentNode = treeViewEx1.Nodes[NodeIndex];
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int NodeIndex = 0; NodeIndex < CurrentNode.Nodes.Count; NodeIndex++)
                        {
                            if (string.Equals(CurrentNode.Nodes[NodeIndex].Text, SplitPath[SplIndex], StringComparison.OrdinalIgnoreCase))
                            {
                                CurrentNode = CurrentNode.Nodes[NodeIndex];
                                break;
                            }
                        }
                    }

                    CurrentNode.Expand();
                    treeViewEx1.SelectedNode = CurrentNode;                    
                    // Called directly so the matched node's children are loaded before the next
                    // segment is searched; if they are already loaded, the handler returns early.
                    treeViewEx1_AfterSelect(CurrentNode, new TreeViewEventArgs(CurrentNode));
                }
            }
        }
        private void InitializeForm()
        {
            var ShellIcon = WinaeroControls.API.LoadResources.ExtractIcon(Environment.ExpandEnvironmentVariables(@"%windir%\system32\shell32.dll,-4"), true);

            imglist.ColorDepth = ColorDepth.Depth32Bit;
            imglist.Images.Add(ShellIcon);
            treeViewEx1.ImageList = imglist;
        }
        private void AddDummyNode(TreeNodeEx CurrentNode)
        {
            TreeNodeEx DummyNode = new TreeNodeEx(treeViewEx1);
            DummyNode.Text = DUMMY_NODE;
            CurrentNode.Nodes.Add(DummyNode);
        }
        private void GetTreeViewPath(TreeNodeEx node, ref string RegPath)
        {
            if (node != null)
            {
                // Prepends this node's text, then recurses to the parent until null: a node
                // Software under HKEY_CURRENT_USER yields "Software", then
                // "HKEY_CURRENT_USER\Software".
                RegPath = node.Text + (RegPath.Length > 0 ? "\\" : "") + RegPath;
                GetTreeViewPath((TreeNodeEx)node.Parent, ref RegPath);
            }
        }
        private void treeViewEx1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Microsoft.Win32.RegistryKey rk = null;
            var SelectedNode = (TreeNodeEx)e.Node;
            var RegPath = "";
            GetTreeViewPath(SelectedNode, ref RegPath);
            this.lblFullPath.Text = RegPath;

            string[] AllPath = RegPath.Split('\\');
            switch (AllPath[0])
            {
                case "HKEY_CLASSES_ROOT":
                    rk = Microsoft.Win32.Registry.ClassesRoot;
                    break;
                case "HKEY_CURRENT_USER":
                    rk = Microsoft.Win32.Registry.CurrentUser;
                    break;
                case "HKEY_LOCAL_MACHINE":
                    rk = Microsoft.Win32.Registry.LocalMachine;
                    break;
                case "HKEY_USERS":
                    rk = Microsoft.Win32.Registry.Users;
                    break;
            }
            // Drops the hive name; for a hive itself the count is 0 and the subpath is empty.
            string SubPathName = string.Join("\\", AllPath, 1, AllPath.Length - 1);

            // Only a placeholder first child means the node is unloaded; real children mean it was
            // loaded before, so nothing is reread.
            if (SelectedNode.Nodes.Count > 0)
            {
                if (SelectedNode.Nodes[0].Text == DUMMY_NODE)
                    SelectedNode.Nodes.Clear();               
                else    
                    return;
            }
				          
            try
            {
                rk = rk.OpenSubKey(SubPathName);
                string[] subkeys = rk.GetSubKeyNames();

                for (int SubKeyIndex = 0; SubKeyIndex < subkeys.Length; SubKeyIndex++)
                {
                    TreeNodeEx ChildNode = new TreeNodeEx(treeViewEx1);
                    ChildNode.Text = subkeys[SubKeyIndex];                                        
                    treeViewEx1.AddNode(SelectedNode, ChildNode);
                    AddDummyNode(ChildNode);
                }
                rk.Close();
            }
            catch
            {
                // Any failure while opening or listing adds one inaccessible marker; the text
                // check stops a marker node from getting a marker child of its own when it is
                // selected.
                if (SelectedNode.Text != INACCESSIBLE_KEY)
                {
                    TreeNodeEx ChildNode = new TreeNodeEx(treeViewEx1);
                    ChildNode.Text = INACCESSIBLE_KEY;
                    treeViewEx1.AddNode(SelectedNode, ChildNode);
                }
            }
		    
        }
    #endregion        

        private void btnSelectKey_Click(object sender, EventArgs e)
        {
            var RegPath = lblFullPath.Text;
            RegPath = RegPath.Replace("\\" + INACCESSIBLE_KEY, "");
            
            string[] AllPath = RegPath.Split('\\');
            // A bare hive gives one segment, so the close is cancelled and the stored path is
            // kept.
            if (AllPath.Length == 1)
            {
                this.CanClose = false;
                return;
            }

            Form1.SelectedRegPath = lblFullPath.Text.Replace("\\" + INACCESSIBLE_KEY, "");
        }

        private void RegistryBrowser_FormClosed(object sender, FormClosedEventArgs e)
        {
         
        }

        private void btnCancelKeySelection_Click(object sender, EventArgs e)
        {
            
        }

        private void RegistryBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is reset after each attempt so the next close is allowed unless Select
            // vetoes it again.
            e.Cancel = !this.CanClose;
            this.CanClose = true;
        }
    }
}
