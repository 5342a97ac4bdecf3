using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace ClassHierarchyViewer {
    public partial class MainForm : Form {
        // Error messages and error message titles
        private static readonly string _errMsgFile = "Failed to load the selected file as a .NET assembly";
        private static readonly string _errMsgName = "Failed to load the specified name as a .NET assembly";
        private static readonly string _errMsgTitle = "Error";

        /// <summary>
        /// arg is null when the program was started without arguments.
        /// </summary>
        public MainForm(string arg) {
            // Initialize core components, including the GUI components
            InitializeComponent();

            // Set up extra components, including the image list
            InitializeComponentExtra();

            // Try loading from command line
            string path = (arg ?? string.Empty).Trim();
            if (path != string.Empty) {
                // Only .dll and .exe paths are tried, matched case-insensitively. Other arguments
                // are ignored without a message.
                if (path.EndsWith(".dll", StringComparison.CurrentCultureIgnoreCase) ||
                    path.EndsWith(".exe", StringComparison.CurrentCultureIgnoreCase)) {
                    // A path that fails this check is skipped silently. The message box is shown
                    // only when loading itself throws.
                    if (AssemblyUtils.IsAssemblyValid(path)) {
                        try {
                            LoadAssemblyFromPath(path);
                        } catch {
                            MessageBox.Show(_errMsgFile, _errMsgTitle);
                        }
                    }
                }
            }
        }

        private void InitializeComponentExtra() {
            // Populate image list with all form of access icons
            Helpers.PopulateImageList(imageList);
        }

        private void LoadAssemblyFromString() {
            string assemblyName = comboBoxAssemblyName.Text;

            // Blank or whitespace-only input does nothing, and no message is shown.
            if (assemblyName != null && assemblyName.Trim() != string.Empty) {
                try {
                    // Call the assembly loader
                    Assembly assembly = Assembly.Load(assemblyName);

                    // Reset class container tree
                    Helpers.PopulateClassList(treeViewClassList, assembly);

                    // Resolve the specified name into full assembly name, 
                    // which puts the version, culture and public key token information.
                    comboBoxAssemblyName.Text = assembly.FullName;
                } catch {
                    MessageBox.Show(_errMsgName, _errMsgTitle);
                }
            }
        }

        /// <summary>
        /// Exceptions from loading propagate, and every caller catches them and shows its own
        /// message.
        /// </summary>
        private void LoadAssemblyFromPath(string path) {
            // Call the assembly loader
            Assembly assembly = Assembly.LoadFrom(path);

            // Reset class container tree
            Helpers.PopulateClassList(treeViewClassList, assembly);

            // Display the loaded assembly name
            comboBoxAssemblyName.Text = assembly.FullName;
        }

        private void buttonLoadAssemblyFromString_Click(object sender, EventArgs e) {
            LoadAssemblyFromString();
        }

        private void buttonLoadAssemblyFromFile_Click(object sender, EventArgs e) {
            openFileDialogAssembly.ShowDialog();
        }

        private void openFileDialogAssembly_FileOk(object sender, CancelEventArgs e) {
            string path = openFileDialogAssembly.FileName;

            try {
                LoadAssemblyFromPath(path);
                // Leaving the dialog open on success lets it close normally; setting Cancel to
                // true on failure keeps it open so another file can be picked.
                e.Cancel = false;
            } catch {
                e.Cancel = true;
                MessageBox.Show(_errMsgFile, _errMsgTitle);
            }
        }

        private void checkBoxFullName_CheckedChanged(object sender, EventArgs e) {
            // Event handler for checking or unchecking check box for display style of "full name" vs. "short name"
            Type t = treeViewClassHierarchy.Tag as Type;
            // This rebuilds only the hierarchy tree. The member list keeps its old name style
            // until another type is selected.
            if (t != null) {
                // There should be a type
                Helpers.PopulateClassHierarchy(treeViewClassHierarchy, t, checkBoxFullName.Checked);
            }
        }

        private void checkBoxUseAlias_CheckedChanged(object sender, EventArgs e) {
            // Event handler for checking or unchecking for display style of "use alias" vs. "use name"
            Type t = treeViewClassMember.Tag as Type;
            // This reads the member tree's Tag, not the hierarchy's, so it rebuilds only the
            // member list. The full-name setting is passed through as it currently stands.
            if (t != null) {
                // There should be a type
                Helpers.PopulateMemberList(treeViewClassMember, t, checkBoxFullName.Checked, checkBoxUseAlias.Checked);
            }
        }

        private void buttonExpandAll_Click(object sender, EventArgs e) {
            // Event handler of clicking "Expand All" button. Simply invokes ExpandAll on the hierarchy tree.
            treeViewClassHierarchy.BeginUpdate();
            // ExpandAll raises BeforeExpand for every node, so this loads the whole derived-type
            // tree below the root, not just the levels loaded so far.
            treeViewClassHierarchy.ExpandAll();
            treeViewClassHierarchy.EndUpdate();
        }

        private void buttonCopyToClipboard_Click(object sender, EventArgs e) {
            // Event handler of clicking "Copy to Clipboard" button
            Type t = treeViewClassHierarchy.Tag as Type;
            if (t == null) {
                // There should be a type
                return;
            }

            // The copied text starts from the first root node of the hierarchy tree.
            TreeNode root = treeViewClassHierarchy.Nodes[0];
            bool isFullName = checkBoxFullName.Checked;
            bool isAlias = checkBoxUseAlias.Checked;
            string rootText = Helpers.GetTextRepresentation(root, t, isFullName, isAlias);

            // Set clipboard text
            Clipboard.SetText(rootText);
        }

        private void comboBoxAssemblyName_KeyDown(object sender, KeyEventArgs e) {
            // Event handler of key down in combo box for assembly names
            if (e.KeyCode == Keys.Return) {
                // Suppressing the key press keeps Enter from reaching the combo box after the load
                // has run.
                e.SuppressKeyPress = true;
                LoadAssemblyFromString();
            }
        }

        private void treeViewClassList_AfterSelect(object sender, TreeViewEventArgs e) {
            // Event handler of selecting an item in the class list
            Type t = e.Node.Tag as Type;
            if (t != null) {
                Helpers.PopulateClassHierarchy(treeViewClassHierarchy, t, checkBoxFullName.Checked);
            }
        }

        private void treeViewClassHierarchy_BeforeExpand(object sender, TreeViewCancelEventArgs e) {
            // Event handler for expanding a node in the class tree
            bool isFullName = checkBoxFullName.Checked;

            // For each child node without children yet, add its derived type nodes
            foreach (TreeNode node in e.Node.Nodes) {
                // Child nodes get their own children only when their parent expands, which keeps
                // deep hierarchies cheap. Nodes that already have children are skipped so a second
                // expand adds no duplicates.
                if (node.Nodes.Count == 0) {
                    Helpers.AddDerivedTypeNodes(node, isFullName);
                }
            }
        }

        private void treeViewClassHierarchy_AfterSelect(object sender, TreeViewEventArgs e) {
            // Event handler for selecting an item in the class tree
            Type t = e.Node.Tag as Type;
            if (t != null) {
                Helpers.PopulateMemberList(treeViewClassMember, t, checkBoxFullName.Checked, checkBoxUseAlias.Checked);
            }
        }

        private void MainForm_DragEnter(object sender, DragEventArgs e) {
            // Event handler of an object dragging over this form
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                e.Effect = DragDropEffects.Copy;
            } else {
                e.Effect = DragDropEffects.None;
            }
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e) {
            // Event handler of dropping a file over this form
            string[] paths = (string[])(e.Data.GetData(DataFormats.FileDrop));
            // Only the first dropped file is used when several are dropped.
            string path = paths[0];

            if (path.EndsWith(".dll", StringComparison.CurrentCultureIgnoreCase) ||
                path.EndsWith(".exe", StringComparison.CurrentCultureIgnoreCase)) {
                try {
                    LoadAssemblyFromPath(path);
                } catch {
                    MessageBox.Show(_errMsgFile, _errMsgTitle);
                }
            }
        }
    }
}
