namespace BrimeFen
{
    partial class StoredSearchesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoredSearchesForm));
            this.c_Title = new System.Windows.Forms.Label();
            this.c_Grid = new System.Windows.Forms.DataGridView();
            this.col_Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.col_SearchText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_DeleteImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.c_Back = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.c_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // c_Title
            // 
            this.c_Title.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.c_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Title.Location = new System.Drawing.Point(168, 9);
            this.c_Title.Name = "c_Title";
            this.c_Title.Size = new System.Drawing.Size(349, 58);
            this.c_Title.TabIndex = 0;
            this.c_Title.Text = "Stored Searches";
            this.c_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // c_Grid
            // 
            this.c_Grid.AllowUserToAddRows = false;
            this.c_Grid.AllowUserToDeleteRows = false;
            this.c_Grid.AllowUserToResizeColumns = false;
            this.c_Grid.AllowUserToResizeRows = false;
            this.c_Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Grid.BackgroundColor = System.Drawing.Color.White;
            this.c_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.c_Grid.ColumnHeadersVisible = false;
            this.c_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Image,
            this.col_SearchText,
            this.col_DeleteImage});
            this.c_Grid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_Grid.Location = new System.Drawing.Point(12, 80);
            this.c_Grid.Name = "c_Grid";
            this.c_Grid.ReadOnly = true;
            this.c_Grid.RowHeadersVisible = false;
            this.c_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.c_Grid.ShowEditingIcon = false;
            this.c_Grid.Size = new System.Drawing.Size(639, 419);
            this.c_Grid.TabIndex = 1;
            this.c_Grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.c_Grid_CellClick);
            this.c_Grid.SizeChanged += new System.EventHandler(this.c_Grid_SizeChanged);
            // 
            // col_Image
            // 
            this.col_Image.HeaderText = "Image";
            this.col_Image.Name = "col_Image";
            this.col_Image.ReadOnly = true;
            this.col_Image.Width = 32;
            // 
            // col_SearchText
            // 
            this.col_SearchText.HeaderText = "text";
            this.col_SearchText.Name = "col_SearchText";
            this.col_SearchText.ReadOnly = true;
            this.col_SearchText.Width = 300;
            // 
            // col_DeleteImage
            // 
            this.col_DeleteImage.HeaderText = "delete";
            this.col_DeleteImage.Image = global::BrimeFen.Properties.Resources.delete_back_small;
            this.col_DeleteImage.Name = "col_DeleteImage";
            this.col_DeleteImage.ReadOnly = true;
            this.col_DeleteImage.Width = 32;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "delete";
            this.dataGridViewImageColumn1.Image = global::BrimeFen.Properties.Resources.delete_back_small;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Width = 32;
            // 
            // c_Back
            // 
            this.c_Back.ImageIndex = 2;
            this.c_Back.ImageList = this.imageList1;
            this.c_Back.Location = new System.Drawing.Point(12, 9);
            this.c_Back.Name = "c_Back";
            this.c_Back.Size = new System.Drawing.Size(60, 40);
            this.c_Back.TabIndex = 2;
            this.c_Back.UseVisualStyleBackColor = true;
            this.c_Back.Click += new System.EventHandler(this.c_Back_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Video.png");
            this.imageList1.Images.SetKeyName(1, "VideoAndAudio.png");
            this.imageList1.Images.SetKeyName(2, "back.png");
            this.imageList1.Images.SetKeyName(3, "back_rtl.png");
            // 
            // StoredSearchesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 511);
            this.Controls.Add(this.c_Back);
            this.Controls.Add(this.c_Grid);
            this.Controls.Add(this.c_Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StoredSearchesForm";
            this.Text = "Stored Searches";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StoredSearchesForm_FormClosing);
            this.Load += new System.EventHandler(this.StoredSearchesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c_Grid)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label c_Title;
        private System.Windows.Forms.DataGridView c_Grid;
        private System.Windows.Forms.DataGridViewImageColumn col_Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SearchText;
        private System.Windows.Forms.DataGridViewImageColumn col_DeleteImage;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Button c_Back;
        private System.Windows.Forms.ImageList imageList1;
    }
}
