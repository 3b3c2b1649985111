namespace BrimeFen
{
    partial class SearchTopicForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchTopicForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.c_Exact = new System.Windows.Forms.CheckBox();
            this.c_Topic = new System.Windows.Forms.TextBox();
            this.c_Title = new System.Windows.Forms.Label();
            this.c_GroupList = new System.Windows.Forms.ListView();
            this.c_SubjectsColumn = new System.Windows.Forms.ColumnHeader();
            this.c_FileList = new System.Windows.Forms.ListView();
            this.c_ShiurimColumn = new System.Windows.Forms.ColumnHeader();
            this.c_Split = new System.Windows.Forms.SplitContainer();
            this.c_Grid = new System.Windows.Forms.DataGridView();
            this.c_FolderResultView = new System.Windows.Forms.ListView();
            this.c_ResultFolderColumn = new System.Windows.Forms.ColumnHeader();
            this.c_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.c_Save = new System.Windows.Forms.Button();
            this.c_Split.Panel1.SuspendLayout();
            this.c_Split.Panel2.SuspendLayout();
            this.c_Split.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // c_Exact
            // 
            this.c_Exact.AutoSize = true;
            this.c_Exact.Location = new System.Drawing.Point(419, 14);
            this.c_Exact.Name = "c_Exact";
            this.c_Exact.Size = new System.Drawing.Size(85, 17);
            this.c_Exact.TabIndex = 9;
            this.c_Exact.Text = "Exact match";
            this.c_Exact.UseVisualStyleBackColor = true;
            this.c_Exact.CheckedChanged += new System.EventHandler(this.c_Exact_CheckedChanged);
            // 
            // c_Topic
            // 
            this.c_Topic.Location = new System.Drawing.Point(126, 12);
            this.c_Topic.Name = "c_Topic";
            this.c_Topic.Size = new System.Drawing.Size(287, 20);
            this.c_Topic.TabIndex = 8;
            this.c_Topic.TextChanged += new System.EventHandler(this.c_Topic_TextChanged);
            // 
            // c_Title
            // 
            this.c_Title.AutoSize = true;
            this.c_Title.Location = new System.Drawing.Point(10, 15);
            this.c_Title.Name = "c_Title";
            this.c_Title.Size = new System.Drawing.Size(110, 13);
            this.c_Title.TabIndex = 7;
            this.c_Title.Text = "Enter Topic or part of:";
            // 
            // c_GroupList
            // 
            this.c_GroupList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.c_GroupList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.c_SubjectsColumn});
            this.c_GroupList.FullRowSelect = true;
            this.c_GroupList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.c_GroupList.HideSelection = false;
            this.c_GroupList.Location = new System.Drawing.Point(3, 16);
            this.c_GroupList.Name = "c_GroupList";
            this.c_GroupList.Size = new System.Drawing.Size(398, 246);
            this.c_GroupList.TabIndex = 10;
            this.c_GroupList.UseCompatibleStateImageBehavior = false;
            this.c_GroupList.View = System.Windows.Forms.View.Details;
            this.c_GroupList.SelectedIndexChanged += new System.EventHandler(this.c_GroupList_SelectedIndexChanged);
            // 
            // c_SubjectsColumn
            // 
            this.c_SubjectsColumn.Text = "Subjects";
            this.c_SubjectsColumn.Width = 393;
            // 
            // c_FileList
            // 
            this.c_FileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_FileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.c_ShiurimColumn});
            this.c_FileList.FullRowSelect = true;
            this.c_FileList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.c_FileList.HideSelection = false;
            this.c_FileList.Location = new System.Drawing.Point(407, 16);
            this.c_FileList.Name = "c_FileList";
            this.c_FileList.Size = new System.Drawing.Size(399, 246);
            this.c_FileList.TabIndex = 12;
            this.c_FileList.UseCompatibleStateImageBehavior = false;
            this.c_FileList.View = System.Windows.Forms.View.Details;
            this.c_FileList.SelectedIndexChanged += new System.EventHandler(this.c_FileList_SelectedIndexChanged);
            // 
            // c_ShiurimColumn
            // 
            this.c_ShiurimColumn.Text = "Shiurim";
            this.c_ShiurimColumn.Width = 399;
            // 
            // c_Split
            // 
            this.c_Split.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Split.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.c_Split.Location = new System.Drawing.Point(12, 49);
            this.c_Split.Name = "c_Split";
            this.c_Split.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // c_Split.Panel1
            // 
            this.c_Split.Panel1.Controls.Add(this.c_FileList);
            this.c_Split.Panel1.Controls.Add(this.c_GroupList);
            // 
            // c_Split.Panel2
            // 
            this.c_Split.Panel2.Controls.Add(this.c_Grid);
            this.c_Split.Panel2.Controls.Add(this.c_FolderResultView);
            this.c_Split.Panel2.Controls.Add(this.pictureBox1);
            this.c_Split.Size = new System.Drawing.Size(814, 565);
            this.c_Split.SplitterDistance = 279;
            this.c_Split.SplitterWidth = 6;
            this.c_Split.TabIndex = 14;
            // 
            // c_Grid
            // 
            this.c_Grid.AllowUserToAddRows = false;
            this.c_Grid.AllowUserToDeleteRows = false;
            this.c_Grid.AllowUserToResizeColumns = false;
            this.c_Grid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.c_Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.c_Grid.BackgroundColor = System.Drawing.Color.White;
            this.c_Grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.c_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.c_Grid.ColumnHeadersVisible = false;
            this.c_Grid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_Grid.Location = new System.Drawing.Point(0, 0);
            this.c_Grid.MultiSelect = false;
            this.c_Grid.Name = "c_Grid";
            this.c_Grid.ReadOnly = true;
            this.c_Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.c_Grid.RowHeadersVisible = false;
            this.c_Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.c_Grid.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.c_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.c_Grid.Size = new System.Drawing.Size(810, 276);
            this.c_Grid.TabIndex = 2;
            this.c_Grid.Visible = false;
            // 
            // c_FolderResultView
            // 
            this.c_FolderResultView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.c_ResultFolderColumn});
            this.c_FolderResultView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_FolderResultView.FullRowSelect = true;
            this.c_FolderResultView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.c_FolderResultView.HideSelection = false;
            this.c_FolderResultView.Location = new System.Drawing.Point(0, 0);
            this.c_FolderResultView.MultiSelect = false;
            this.c_FolderResultView.Name = "c_FolderResultView";
            this.c_FolderResultView.Size = new System.Drawing.Size(810, 276);
            this.c_FolderResultView.SmallImageList = this.c_ImageList;
            this.c_FolderResultView.TabIndex = 0;
            this.c_FolderResultView.UseCompatibleStateImageBehavior = false;
            this.c_FolderResultView.View = System.Windows.Forms.View.Details;
            this.c_FolderResultView.SelectedIndexChanged += new System.EventHandler(this.c_FolderResultView_SelectedIndexChanged);
            // 
            // c_ResultFolderColumn
            // 
            this.c_ResultFolderColumn.Width = 750;
            // 
            // c_ImageList
            // 
            this.c_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("c_ImageList.ImageStream")));
            this.c_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.c_ImageList.Images.SetKeyName(0, "folder.png");
            this.c_ImageList.Images.SetKeyName(1, "Cancel.png");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(810, 276);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // c_Save
            // 
            this.c_Save.Image = global::BrimeFen.Properties.Resources.SaveSmall;
            this.c_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Save.Location = new System.Drawing.Point(722, 5);
            this.c_Save.Name = "c_Save";
            this.c_Save.Size = new System.Drawing.Size(98, 32);
            this.c_Save.TabIndex = 15;
            this.c_Save.Text = "Save";
            this.c_Save.UseVisualStyleBackColor = true;
            this.c_Save.Click += new System.EventHandler(this.c_Save_Click);
            // 
            // SearchTopicForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 626);
            this.Controls.Add(this.c_Save);
            this.Controls.Add(this.c_Exact);
            this.Controls.Add(this.c_Topic);
            this.Controls.Add(this.c_Title);
            this.Controls.Add(this.c_Split);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchTopicForm";
            this.Text = "SearchTopicForm";
            this.Load += new System.EventHandler(this.SearchTopicForm_Load);
            this.c_Split.Panel1.ResumeLayout(false);
            this.c_Split.Panel2.ResumeLayout(false);
            this.c_Split.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox c_Exact;
        private System.Windows.Forms.TextBox c_Topic;
        private System.Windows.Forms.Label c_Title;
        private System.Windows.Forms.ListView c_GroupList;
        private System.Windows.Forms.ListView c_FileList;
        private System.Windows.Forms.SplitContainer c_Split;
        private System.Windows.Forms.ListView c_FolderResultView;
        private System.Windows.Forms.ColumnHeader c_ResultFolderColumn;
        private System.Windows.Forms.ColumnHeader c_SubjectsColumn;
        private System.Windows.Forms.ColumnHeader c_ShiurimColumn;
        private System.Windows.Forms.ImageList c_ImageList;
        private System.Windows.Forms.DataGridView c_Grid;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button c_Save;
    }
}
