namespace BrimeFen
{
    partial class BookmarkBrowser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookmarkBrowser));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.c_Video = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.c_Back = new System.Windows.Forms.Button();
            this.c_Grid = new System.Windows.Forms.DataGridView();
            this.c_RavName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.c_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // c_Video
            // 
            this.c_Video.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Video.ImageIndex = 1;
            this.c_Video.ImageList = this.imageList1;
            this.c_Video.Location = new System.Drawing.Point(712, 12);
            this.c_Video.Name = "c_Video";
            this.c_Video.Size = new System.Drawing.Size(60, 40);
            this.c_Video.TabIndex = 1;
            this.c_Video.UseVisualStyleBackColor = true;
            this.c_Video.Click += new System.EventHandler(this.c_Video_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Video.png");
            this.imageList1.Images.SetKeyName(1, "VideoAndAudio.png");
            this.imageList1.Images.SetKeyName(2, "back.png");
            this.imageList1.Images.SetKeyName(3, "back_rtl.png");
            this.imageList1.Images.SetKeyName(4, "delete.png");
            this.imageList1.Images.SetKeyName(5, "ok_icon.png");
            // 
            // c_Back
            // 
            this.c_Back.ImageIndex = 2;
            this.c_Back.ImageList = this.imageList1;
            this.c_Back.Location = new System.Drawing.Point(12, 12);
            this.c_Back.Name = "c_Back";
            this.c_Back.Size = new System.Drawing.Size(60, 40);
            this.c_Back.TabIndex = 0;
            this.c_Back.UseVisualStyleBackColor = true;
            this.c_Back.Click += new System.EventHandler(this.c_Back_Click);
            // 
            // c_Grid
            // 
            this.c_Grid.AllowUserToAddRows = false;
            this.c_Grid.AllowUserToDeleteRows = false;
            this.c_Grid.AllowUserToResizeColumns = false;
            this.c_Grid.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.c_Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.c_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Grid.BackgroundColor = System.Drawing.Color.White;
            this.c_Grid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.c_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.c_Grid.ColumnHeadersVisible = false;
            this.c_Grid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_Grid.Location = new System.Drawing.Point(3, 83);
            this.c_Grid.MultiSelect = false;
            this.c_Grid.Name = "c_Grid";
            this.c_Grid.ReadOnly = true;
            this.c_Grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.c_Grid.RowHeadersVisible = false;
            this.c_Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            this.c_Grid.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.c_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.c_Grid.Size = new System.Drawing.Size(778, 481);
            this.c_Grid.TabIndex = 1;
            this.c_Grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.c_Grid_CellClick);
            this.c_Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.c_Grid_CellFormatting);
            this.c_Grid.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.c_Grid_CellMouseMove);
            // 
            // c_RavName
            // 
            this.c_RavName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_RavName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_RavName.Location = new System.Drawing.Point(78, 18);
            this.c_RavName.Name = "c_RavName";
            this.c_RavName.Size = new System.Drawing.Size(628, 26);
            this.c_RavName.TabIndex = 3;
            this.c_RavName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // BookmarkBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 565);
            this.Controls.Add(this.c_RavName);
            this.Controls.Add(this.c_Video);
            this.Controls.Add(this.c_Grid);
            this.Controls.Add(this.c_Back);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BookmarkBrowser";
            this.Text = "Bookmark Browser";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BookmarkBrowser_FormClosing);
            this.Load += new System.EventHandler(this.FolderBrowser_Load);
            this.ResizeEnd += new System.EventHandler(this.FolderBrowser_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.c_Grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button c_Video;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button c_Back;
        private System.Windows.Forms.DataGridView c_Grid;
        private System.Windows.Forms.Label c_RavName;
    }
}
