namespace ConflictManager
{
    partial class ConflictForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.diffContainer = new System.Windows.Forms.SplitContainer();
            this.leftViewer = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.leftApplyButton = new System.Windows.Forms.ToolStripButton();
            this.leftFileName = new System.Windows.Forms.ToolStripLabel();
            this.rightViewer = new System.Windows.Forms.SplitContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.rightApplyButton = new System.Windows.Forms.ToolStripButton();
            this.rightFileName = new System.Windows.Forms.ToolStripLabel();
            this.conflictList = new System.Windows.Forms.DataGridView();
            this.messageText = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.diffContainer.Panel1.SuspendLayout();
            this.diffContainer.Panel2.SuspendLayout();
            this.diffContainer.SuspendLayout();
            this.leftViewer.Panel1.SuspendLayout();
            this.leftViewer.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.rightViewer.Panel1.SuspendLayout();
            this.rightViewer.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conflictList)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(942, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFolderToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.openFolderToolStripMenuItem.Text = "&Open Folder";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolderToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(136, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.messageText});
            this.statusStrip1.Location = new System.Drawing.Point(0, 663);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(942, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.diffContainer);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.conflictList);
            this.splitContainer1.Size = new System.Drawing.Size(942, 639);
            this.splitContainer1.SplitterDistance = 392;
            this.splitContainer1.TabIndex = 2;
            // 
            // diffContainer
            // 
            this.diffContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diffContainer.Location = new System.Drawing.Point(0, 0);
            this.diffContainer.Name = "diffContainer";
            // 
            // diffContainer.Panel1
            // 
            this.diffContainer.Panel1.Controls.Add(this.leftViewer);
            // 
            // diffContainer.Panel2
            // 
            this.diffContainer.Panel2.Controls.Add(this.rightViewer);
            this.diffContainer.Size = new System.Drawing.Size(942, 392);
            this.diffContainer.SplitterDistance = 471;
            this.diffContainer.TabIndex = 0;
            // 
            // leftViewer
            // 
            this.leftViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftViewer.IsSplitterFixed = true;
            this.leftViewer.Location = new System.Drawing.Point(0, 0);
            this.leftViewer.Name = "leftViewer";
            this.leftViewer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // leftViewer.Panel1
            // 
            this.leftViewer.Panel1.Controls.Add(this.toolStrip1);
            this.leftViewer.Size = new System.Drawing.Size(471, 392);
            this.leftViewer.SplitterDistance = 25;
            this.leftViewer.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftApplyButton,
            this.leftFileName});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(471, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Resize += new System.EventHandler(this.toolStrip1_Resize);
            // 
            // leftApplyButton
            // 
            this.leftApplyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.leftApplyButton.Image = global::ConflictManager.Properties.Resources.Apply;
            this.leftApplyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.leftApplyButton.Name = "leftApplyButton";
            this.leftApplyButton.Size = new System.Drawing.Size(23, 22);
            this.leftApplyButton.Text = "toolStripButton1";
            this.leftApplyButton.Click += new System.EventHandler(this.leftApplyButton_Click);
            // 
            // leftFileName
            // 
            this.leftFileName.Name = "leftFileName";
            this.leftFileName.Size = new System.Drawing.Size(42, 22);
            this.leftFileName.Text = "leftFile";
            // 
            // rightViewer
            // 
            this.rightViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightViewer.IsSplitterFixed = true;
            this.rightViewer.Location = new System.Drawing.Point(0, 0);
            this.rightViewer.Name = "rightViewer";
            this.rightViewer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // rightViewer.Panel1
            // 
            this.rightViewer.Panel1.Controls.Add(this.toolStrip2);
            this.rightViewer.Size = new System.Drawing.Size(467, 392);
            this.rightViewer.SplitterDistance = 25;
            this.rightViewer.TabIndex = 1;
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightApplyButton,
            this.rightFileName});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(467, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.Resize += new System.EventHandler(this.toolStrip2_Resize);
            // 
            // rightApplyButton
            // 
            this.rightApplyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rightApplyButton.Image = global::ConflictManager.Properties.Resources.Apply;
            this.rightApplyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rightApplyButton.Name = "rightApplyButton";
            this.rightApplyButton.Size = new System.Drawing.Size(23, 22);
            this.rightApplyButton.Text = "toolStripButton2";
            this.rightApplyButton.Click += new System.EventHandler(this.rightApplyButton_Click);
            // 
            // rightFileName
            // 
            this.rightFileName.Name = "rightFileName";
            this.rightFileName.Size = new System.Drawing.Size(50, 22);
            this.rightFileName.Text = "rightFile";
            // 
            // conflictList
            // 
            this.conflictList.AllowUserToAddRows = false;
            this.conflictList.AllowUserToDeleteRows = false;
            this.conflictList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.conflictList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.conflictList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conflictList.Location = new System.Drawing.Point(0, 0);
            this.conflictList.Name = "conflictList";
            this.conflictList.ReadOnly = true;
            this.conflictList.Size = new System.Drawing.Size(942, 243);
            this.conflictList.TabIndex = 0;
            this.conflictList.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.conflictList_DataBindingComplete);
            this.conflictList.Resize += new System.EventHandler(this.conflictList_Resize);
            this.conflictList.SelectionChanged += new System.EventHandler(this.conflictList_SelectionChanged);
            // 
            // messageText
            // 
            this.messageText.Name = "messageText";
            this.messageText.Size = new System.Drawing.Size(75, 17);
            this.messageText.Text = "messageText";
            // 
            // ConflictForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 685);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ConflictForm";
            this.Text = "Conflict Manager";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.diffContainer.Panel1.ResumeLayout(false);
            this.diffContainer.Panel2.ResumeLayout(false);
            this.diffContainer.ResumeLayout(false);
            this.leftViewer.Panel1.ResumeLayout(false);
            this.leftViewer.Panel1.PerformLayout();
            this.leftViewer.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.rightViewer.Panel1.ResumeLayout(false);
            this.rightViewer.Panel1.PerformLayout();
            this.rightViewer.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conflictList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer diffContainer;
        private System.Windows.Forms.SplitContainer leftViewer;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton leftApplyButton;
        private System.Windows.Forms.ToolStripLabel leftFileName;
        private System.Windows.Forms.SplitContainer rightViewer;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton rightApplyButton;
        private System.Windows.Forms.ToolStripLabel rightFileName;
        private System.Windows.Forms.DataGridView conflictList;
        private System.Windows.Forms.ToolStripStatusLabel messageText;
    }
}
