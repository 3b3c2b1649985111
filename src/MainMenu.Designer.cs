namespace BrimeFen {
    partial class MainMenu {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.c_English = new System.Windows.Forms.Button();
            this.c_Hebrew = new System.Windows.Forms.Button();
            this.c_Search = new System.Windows.Forms.Button();
            this.c_Bookmarks = new System.Windows.Forms.Button();
            this.c_Local = new System.Windows.Forms.Button();
            this.c_Download = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.c_ToraBank = new System.Windows.Forms.Button();
            this.c_Live = new System.Windows.Forms.Button();
            this.c_Books = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Download.png");
            this.imageList1.Images.SetKeyName(1, "SearchTopic.png");
            this.imageList1.Images.SetKeyName(2, "Bookmark.png");
            this.imageList1.Images.SetKeyName(3, "storage_icon.png");
            this.imageList1.Images.SetKeyName(4, "WelririoFolderStructure.png");
            this.imageList1.Images.SetKeyName(5, "LiveBroadcast.png");
            this.imageList1.Images.SetKeyName(6, "ToraBankNew.png");
            this.imageList1.Images.SetKeyName(7, "Books2.png");
            // 
            // c_English
            // 
            this.c_English.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_English.Location = new System.Drawing.Point(13, 13);
            this.c_English.Name = "c_English";
            this.c_English.Size = new System.Drawing.Size(83, 36);
            this.c_English.TabIndex = 5;
            this.c_English.Text = "English";
            this.c_English.UseVisualStyleBackColor = true;
            this.c_English.Click += new System.EventHandler(this.c_English_Click);
            // 
            // c_Hebrew
            // 
            this.c_Hebrew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Hebrew.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Hebrew.Location = new System.Drawing.Point(339, 13);
            this.c_Hebrew.Name = "c_Hebrew";
            this.c_Hebrew.Size = new System.Drawing.Size(83, 36);
            this.c_Hebrew.TabIndex = 6;
            this.c_Hebrew.Text = "עברית";
            this.c_Hebrew.UseVisualStyleBackColor = true;
            this.c_Hebrew.Click += new System.EventHandler(this.c_Hebrew_Click);
            // 
            // c_Search
            // 
            this.c_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Search.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Search.ImageKey = "SearchTopic.png";
            this.c_Search.ImageList = this.imageList1;
            this.c_Search.Location = new System.Drawing.Point(251, 95);
            this.c_Search.Name = "c_Search";
            this.c_Search.Size = new System.Drawing.Size(171, 63);
            this.c_Search.TabIndex = 3;
            this.c_Search.Text = "button1";
            this.c_Search.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_Search.UseVisualStyleBackColor = true;
            this.c_Search.Click += new System.EventHandler(this.c_Search_Click);
            // 
            // c_Bookmarks
            // 
            this.c_Bookmarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Bookmarks.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Bookmarks.ImageKey = "Bookmark.png";
            this.c_Bookmarks.ImageList = this.imageList1;
            this.c_Bookmarks.Location = new System.Drawing.Point(13, 180);
            this.c_Bookmarks.Name = "c_Bookmarks";
            this.c_Bookmarks.Size = new System.Drawing.Size(171, 63);
            this.c_Bookmarks.TabIndex = 2;
            this.c_Bookmarks.Text = "button1";
            this.c_Bookmarks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_Bookmarks.UseVisualStyleBackColor = true;
            this.c_Bookmarks.Click += new System.EventHandler(this.c_Bookmarks_Click);
            // 
            // c_Local
            // 
            this.c_Local.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Local.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Local.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Local.ImageKey = "storage_icon.png";
            this.c_Local.ImageList = this.imageList1;
            this.c_Local.Location = new System.Drawing.Point(251, 180);
            this.c_Local.Name = "c_Local";
            this.c_Local.Size = new System.Drawing.Size(171, 63);
            this.c_Local.TabIndex = 1;
            this.c_Local.Text = "button1";
            this.c_Local.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_Local.UseVisualStyleBackColor = true;
            this.c_Local.Click += new System.EventHandler(this.c_Local_Click);
            // 
            // c_Download
            // 
            this.c_Download.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Download.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Download.ImageKey = "WelririoFolderStructure.png";
            this.c_Download.ImageList = this.imageList1;
            this.c_Download.Location = new System.Drawing.Point(13, 95);
            this.c_Download.Name = "c_Download";
            this.c_Download.Size = new System.Drawing.Size(171, 63);
            this.c_Download.TabIndex = 0;
            this.c_Download.Text = "button1";
            this.c_Download.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_Download.UseVisualStyleBackColor = true;
            this.c_Download.Click += new System.EventHandler(this.c_Download_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(434, 469);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // c_ToraBank
            // 
            this.c_ToraBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_ToraBank.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_ToraBank.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_ToraBank.ImageKey = "ToraBankNew.png";
            this.c_ToraBank.ImageList = this.imageList1;
            this.c_ToraBank.Location = new System.Drawing.Point(251, 270);
            this.c_ToraBank.Name = "c_ToraBank";
            this.c_ToraBank.Size = new System.Drawing.Size(171, 63);
            this.c_ToraBank.TabIndex = 7;
            this.c_ToraBank.Text = "Torah Bank";
            this.c_ToraBank.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_ToraBank.UseVisualStyleBackColor = true;
            this.c_ToraBank.Click += new System.EventHandler(this.c_ToraBank_Click);
            // 
            // c_Live
            // 
            this.c_Live.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Live.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Live.ImageKey = "LiveBroadcast.png";
            this.c_Live.ImageList = this.imageList1;
            this.c_Live.Location = new System.Drawing.Point(13, 270);
            this.c_Live.Name = "c_Live";
            this.c_Live.Size = new System.Drawing.Size(171, 63);
            this.c_Live.TabIndex = 8;
            this.c_Live.Text = "Latest\r\nShiurim";
            this.c_Live.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_Live.UseVisualStyleBackColor = true;
            this.c_Live.Click += new System.EventHandler(this.c_Live_Click);
            // 
            // c_Books
            // 
            this.c_Books.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.c_Books.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Books.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Books.ImageKey = "Books2.png";
            this.c_Books.ImageList = this.imageList1;
            this.c_Books.Location = new System.Drawing.Point(129, 357);
            this.c_Books.Name = "c_Books";
            this.c_Books.Size = new System.Drawing.Size(171, 63);
            this.c_Books.TabIndex = 9;
            this.c_Books.Text = "Books";
            this.c_Books.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_Books.UseVisualStyleBackColor = true;
            this.c_Books.Click += new System.EventHandler(this.c_Books_Click);
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(434, 469);
            this.Controls.Add(this.c_Books);
            this.Controls.Add(this.c_Live);
            this.Controls.Add(this.c_ToraBank);
            this.Controls.Add(this.c_Hebrew);
            this.Controls.Add(this.c_English);
            this.Controls.Add(this.c_Search);
            this.Controls.Add(this.c_Bookmarks);
            this.Controls.Add(this.c_Local);
            this.Controls.Add(this.c_Download);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainMenu";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainMenu_FormClosing);
            this.Load += new System.EventHandler(this.MainMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button c_Download;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button c_Local;
        private System.Windows.Forms.Button c_Bookmarks;
        private System.Windows.Forms.Button c_Search;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button c_English;
        private System.Windows.Forms.Button c_Hebrew;
        private System.Windows.Forms.Button c_ToraBank;
        private System.Windows.Forms.Button c_Live;
        private System.Windows.Forms.Button c_Books;
    }
}
