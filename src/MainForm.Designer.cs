namespace ClassHierarchyViewer {
    partial class MainForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonLoadAssemblyFromFile;
        private System.Windows.Forms.TreeView treeViewClassList;
        private System.Windows.Forms.Button buttonCopyToClipboard;
        private System.Windows.Forms.TreeView treeViewClassHierarchy;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.OpenFileDialog openFileDialogAssembly;
        private System.Windows.Forms.CheckBox checkBoxFullName;
        private System.Windows.Forms.Button buttonLoadAssemblyFromString;
        private System.Windows.Forms.ComboBox comboBoxAssemblyName;
        private System.Windows.Forms.Button buttonExpandAll;
        private System.Windows.Forms.TreeView treeViewClassMember;
        private System.Windows.Forms.CheckBox checkBoxUseAlias;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Panel panelTop;
            System.Windows.Forms.Label labelAssemblyName;
            System.Windows.Forms.Panel panelCenter;
            System.Windows.Forms.SplitContainer splitContainerMain;
            System.Windows.Forms.SplitContainer splitContainerClassHierarchy;
            System.Windows.Forms.Panel panelClassHierarchyCenter;
            System.Windows.Forms.Panel panelClassHierarchyBottom;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.comboBoxAssemblyName = new System.Windows.Forms.ComboBox();
            this.buttonLoadAssemblyFromString = new System.Windows.Forms.Button();
            this.buttonLoadAssemblyFromFile = new System.Windows.Forms.Button();
            this.treeViewClassList = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.treeViewClassHierarchy = new System.Windows.Forms.TreeView();
            this.checkBoxUseAlias = new System.Windows.Forms.CheckBox();
            this.buttonExpandAll = new System.Windows.Forms.Button();
            this.checkBoxFullName = new System.Windows.Forms.CheckBox();
            this.buttonCopyToClipboard = new System.Windows.Forms.Button();
            this.treeViewClassMember = new System.Windows.Forms.TreeView();
            this.openFileDialogAssembly = new System.Windows.Forms.OpenFileDialog();
            panelTop = new System.Windows.Forms.Panel();
            labelAssemblyName = new System.Windows.Forms.Label();
            panelCenter = new System.Windows.Forms.Panel();
            splitContainerMain = new System.Windows.Forms.SplitContainer();
            splitContainerClassHierarchy = new System.Windows.Forms.SplitContainer();
            panelClassHierarchyCenter = new System.Windows.Forms.Panel();
            panelClassHierarchyBottom = new System.Windows.Forms.Panel();
            panelTop.SuspendLayout();
            panelCenter.SuspendLayout();
            splitContainerMain.Panel1.SuspendLayout();
            splitContainerMain.Panel2.SuspendLayout();
            splitContainerMain.SuspendLayout();
            splitContainerClassHierarchy.Panel1.SuspendLayout();
            splitContainerClassHierarchy.Panel2.SuspendLayout();
            splitContainerClassHierarchy.SuspendLayout();
            panelClassHierarchyCenter.SuspendLayout();
            panelClassHierarchyBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxAssemblyName
            // 
            this.comboBoxAssemblyName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.comboBoxAssemblyName.FormattingEnabled = true;
            this.comboBoxAssemblyName.Items.AddRange(new object[] {
            "mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
            "System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
            "System.AddIn, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
            "System.Configuration, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            "System.Core, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
            "System.Data, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
            "System.Data.Entity, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
            "System.Data.Linq, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
            "System.Deployment, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            "System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            "System.DirectoryServices, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            "System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            "System.Drawing.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            "System.Messaging, Version=2.0.0.0, Culture=neutral, PublicKeyToken=969db8053d3322ac",
            "System.Net, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            "System.ServiceModel, Version=3.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
            "System.Web, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            "System.Windows.Forms, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089",
            "System.Xml, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"});
            this.comboBoxAssemblyName.Location = new System.Drawing.Point(0, 24);
            this.comboBoxAssemblyName.Name = "comboBoxAssemblyName";
            this.comboBoxAssemblyName.Size = new System.Drawing.Size(623, 20);
            this.comboBoxAssemblyName.TabIndex = 4;
            this.comboBoxAssemblyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxAssemblyName_KeyDown);
            // 
            // buttonLoadAssemblyFromString
            // 
            this.buttonLoadAssemblyFromString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadAssemblyFromString.Location = new System.Drawing.Point(393, 0);
            this.buttonLoadAssemblyFromString.Name = "buttonLoadAssemblyFromString";
            this.buttonLoadAssemblyFromString.Size = new System.Drawing.Size(115, 23);
            this.buttonLoadAssemblyFromString.TabIndex = 3;
            this.buttonLoadAssemblyFromString.Text = "Load by Name";
            this.buttonLoadAssemblyFromString.UseVisualStyleBackColor = true;
            this.buttonLoadAssemblyFromString.Click += new System.EventHandler(this.buttonLoadAssemblyFromString_Click);
            // 
            // buttonLoadAssemblyFromFile
            // 
            this.buttonLoadAssemblyFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLoadAssemblyFromFile.Location = new System.Drawing.Point(508, 0);
            this.buttonLoadAssemblyFromFile.Name = "buttonLoadAssemblyFromFile";
            this.buttonLoadAssemblyFromFile.Size = new System.Drawing.Size(115, 23);
            this.buttonLoadAssemblyFromFile.TabIndex = 2;
            this.buttonLoadAssemblyFromFile.Text = "Open File ...";
            this.buttonLoadAssemblyFromFile.UseVisualStyleBackColor = true;
            this.buttonLoadAssemblyFromFile.Click += new System.EventHandler(this.buttonLoadAssemblyFromFile_Click);
            // 
            // labelAssemblyName
            // 
            labelAssemblyName.AutoSize = true;
            labelAssemblyName.Dock = System.Windows.Forms.DockStyle.Top;
            labelAssemblyName.Location = new System.Drawing.Point(0, 0);
            labelAssemblyName.Name = "labelAssemblyName";
            labelAssemblyName.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            labelAssemblyName.Size = new System.Drawing.Size(89, 18);
            labelAssemblyName.TabIndex = 1;
            labelAssemblyName.Text = "Assembly Name:";
            // 
            // panelTop
            // 
            panelTop.Controls.Add(this.comboBoxAssemblyName);
            panelTop.Controls.Add(this.buttonLoadAssemblyFromString);
            panelTop.Controls.Add(this.buttonLoadAssemblyFromFile);
            panelTop.Controls.Add(labelAssemblyName);
            panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            panelTop.Location = new System.Drawing.Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new System.Drawing.Size(623, 44);
            panelTop.TabIndex = 0;
            // 
            // panelCenter
            // 
            panelCenter.Controls.Add(splitContainerMain);
            panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            panelCenter.Location = new System.Drawing.Point(0, 44);
            panelCenter.Name = "panelCenter";
            panelCenter.Size = new System.Drawing.Size(623, 404);
            panelCenter.TabIndex = 1;
            // 
            // splitContainerMain
            // 
            splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerMain.Location = new System.Drawing.Point(0, 0);
            splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            splitContainerMain.Panel1.Controls.Add(this.treeViewClassList);
            // 
            // splitContainerMain.Panel2
            // 
            splitContainerMain.Panel2.Controls.Add(splitContainerClassHierarchy);
            splitContainerMain.Size = new System.Drawing.Size(623, 404);
            splitContainerMain.SplitterDistance = 181;
            splitContainerMain.TabIndex = 0;
            // 
            // treeViewClassList
            // 
            this.treeViewClassList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewClassList.HideSelection = false;
            this.treeViewClassList.ImageIndex = 0;
            this.treeViewClassList.ImageList = this.imageList;
            this.treeViewClassList.Location = new System.Drawing.Point(0, 0);
            this.treeViewClassList.Name = "treeViewClassList";
            this.treeViewClassList.SelectedImageIndex = 0;
            this.treeViewClassList.ShowNodeToolTips = true;
            this.treeViewClassList.Size = new System.Drawing.Size(181, 404);
            this.treeViewClassList.TabIndex = 0;
            this.treeViewClassList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewClassList_AfterSelect);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitContainerClassHierarchy
            // 
            splitContainerClassHierarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerClassHierarchy.Location = new System.Drawing.Point(0, 0);
            splitContainerClassHierarchy.Name = "splitContainerClassHierarchy";
            splitContainerClassHierarchy.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerClassHierarchy.Panel1
            // 
            splitContainerClassHierarchy.Panel1.Controls.Add(panelClassHierarchyCenter);
            splitContainerClassHierarchy.Panel1.Controls.Add(panelClassHierarchyBottom);
            // 
            // splitContainerClassHierarchy.Panel2
            // 
            splitContainerClassHierarchy.Panel2.Controls.Add(this.treeViewClassMember);
            splitContainerClassHierarchy.Size = new System.Drawing.Size(438, 404);
            splitContainerClassHierarchy.SplitterDistance = 247;
            splitContainerClassHierarchy.SplitterWidth = 6;
            splitContainerClassHierarchy.TabIndex = 1;
            // 
            // panelClassHierarchyCenter
            // 
            panelClassHierarchyCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            panelClassHierarchyCenter.Controls.Add(this.treeViewClassHierarchy);
            panelClassHierarchyCenter.Location = new System.Drawing.Point(2, 3);
            panelClassHierarchyCenter.Name = "panelClassHierarchyCenter";
            panelClassHierarchyCenter.Size = new System.Drawing.Size(436, 221);
            panelClassHierarchyCenter.TabIndex = 0;
            // 
            // treeViewClassHierarchy
            // 
            this.treeViewClassHierarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewClassHierarchy.HideSelection = false;
            this.treeViewClassHierarchy.ImageIndex = 0;
            this.treeViewClassHierarchy.ImageList = this.imageList;
            this.treeViewClassHierarchy.Location = new System.Drawing.Point(0, 0);
            this.treeViewClassHierarchy.Name = "treeViewClassHierarchy";
            this.treeViewClassHierarchy.SelectedImageIndex = 0;
            this.treeViewClassHierarchy.ShowNodeToolTips = true;
            this.treeViewClassHierarchy.Size = new System.Drawing.Size(436, 221);
            this.treeViewClassHierarchy.TabIndex = 0;
            this.treeViewClassHierarchy.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewClassHierarchy_BeforeExpand);
            this.treeViewClassHierarchy.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewClassHierarchy_AfterSelect);
            // 
            // panelClassHierarchyBottom
            // 
            panelClassHierarchyBottom.Controls.Add(this.checkBoxUseAlias);
            panelClassHierarchyBottom.Controls.Add(this.buttonExpandAll);
            panelClassHierarchyBottom.Controls.Add(this.checkBoxFullName);
            panelClassHierarchyBottom.Controls.Add(this.buttonCopyToClipboard);
            panelClassHierarchyBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelClassHierarchyBottom.Location = new System.Drawing.Point(0, 223);
            panelClassHierarchyBottom.Name = "panelClassHierarchyBottom";
            panelClassHierarchyBottom.Size = new System.Drawing.Size(438, 24);
            panelClassHierarchyBottom.TabIndex = 1;
            // 
            // checkBoxUseAlias
            // 
            this.checkBoxUseAlias.AutoSize = true;
            this.checkBoxUseAlias.Checked = true;
            this.checkBoxUseAlias.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUseAlias.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxUseAlias.Location = new System.Drawing.Point(78, 0);
            this.checkBoxUseAlias.Name = "checkBoxUseAlias";
            this.checkBoxUseAlias.Size = new System.Drawing.Size(78, 24);
            this.checkBoxUseAlias.TabIndex = 3;
            this.checkBoxUseAlias.Text = "Use Alias";
            this.checkBoxUseAlias.UseVisualStyleBackColor = true;
            this.checkBoxUseAlias.CheckedChanged += new System.EventHandler(this.checkBoxUseAlias_CheckedChanged);
            // 
            // buttonExpandAll
            // 
            this.buttonExpandAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonExpandAll.Location = new System.Drawing.Point(208, 0);
            this.buttonExpandAll.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.buttonExpandAll.Name = "buttonExpandAll";
            this.buttonExpandAll.Size = new System.Drawing.Size(115, 24);
            this.buttonExpandAll.TabIndex = 2;
            this.buttonExpandAll.Text = "Expand All";
            this.buttonExpandAll.UseVisualStyleBackColor = true;
            this.buttonExpandAll.Click += new System.EventHandler(this.buttonExpandAll_Click);
            // 
            // checkBoxFullName
            // 
            this.checkBoxFullName.AutoSize = true;
            this.checkBoxFullName.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxFullName.Location = new System.Drawing.Point(0, 0);
            this.checkBoxFullName.Name = "checkBoxFullName";
            this.checkBoxFullName.Size = new System.Drawing.Size(78, 24);
            this.checkBoxFullName.TabIndex = 1;
            this.checkBoxFullName.Text = "Full Name";
            this.checkBoxFullName.UseVisualStyleBackColor = true;
            this.checkBoxFullName.CheckedChanged += new System.EventHandler(this.checkBoxFullName_CheckedChanged);
            // 
            // buttonCopyToClipboard
            // 
            this.buttonCopyToClipboard.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCopyToClipboard.Location = new System.Drawing.Point(323, 0);
            this.buttonCopyToClipboard.Name = "buttonCopyToClipboard";
            this.buttonCopyToClipboard.Size = new System.Drawing.Size(115, 24);
            this.buttonCopyToClipboard.TabIndex = 0;
            this.buttonCopyToClipboard.Text = "Copy to Clipboard";
            this.buttonCopyToClipboard.UseVisualStyleBackColor = true;
            this.buttonCopyToClipboard.Click += new System.EventHandler(this.buttonCopyToClipboard_Click);
            // 
            // treeViewClassMember
            // 
            this.treeViewClassMember.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewClassMember.ImageIndex = 0;
            this.treeViewClassMember.ImageList = this.imageList;
            this.treeViewClassMember.Location = new System.Drawing.Point(0, 0);
            this.treeViewClassMember.Name = "treeViewClassMember";
            this.treeViewClassMember.SelectedImageIndex = 0;
            this.treeViewClassMember.Size = new System.Drawing.Size(438, 151);
            this.treeViewClassMember.TabIndex = 0;
            // 
            // openFileDialogAssembly
            // 
            this.openFileDialogAssembly.DefaultExt = "dll";
            this.openFileDialogAssembly.Filter = ".NET Assembly Files (*.exe;*.dll)|*.exe;*.dll|All files (*.*)|*.*";
            this.openFileDialogAssembly.InitialDirectory = "C:\\";
            this.openFileDialogAssembly.Title = "Open Assembly";
            this.openFileDialogAssembly.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogAssembly_FileOk);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 448);
            this.Controls.Add(panelCenter);
            this.Controls.Add(panelTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "Class Hierarchy Viewer";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            panelTop.ResumeLayout(false);
            panelTop.PerformLayout();
            panelCenter.ResumeLayout(false);
            splitContainerMain.Panel1.ResumeLayout(false);
            splitContainerMain.Panel2.ResumeLayout(false);
            splitContainerMain.ResumeLayout(false);
            splitContainerClassHierarchy.Panel1.ResumeLayout(false);
            splitContainerClassHierarchy.Panel2.ResumeLayout(false);
            splitContainerClassHierarchy.ResumeLayout(false);
            panelClassHierarchyCenter.ResumeLayout(false);
            panelClassHierarchyBottom.ResumeLayout(false);
            panelClassHierarchyBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
