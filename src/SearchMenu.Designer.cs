using System;
using System.Windows.Forms;

namespace BrimeFen
{
    partial class SearchMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchMenu));
            this.c_Hebrew = new System.Windows.Forms.CheckBox();
            this.c_English = new System.Windows.Forms.CheckBox();
            this.c_Yiddish = new System.Windows.Forms.CheckBox();
            this.c_Franch = new System.Windows.Forms.CheckBox();
            this.c_Spanish = new System.Windows.Forms.CheckBox();
            this.c_Other = new System.Windows.Forms.CheckBox();
            this.c_StoredSearches = new System.Windows.Forms.Button();
            this.c_HH = new System.Windows.Forms.Button();
            this.c_Moadim = new System.Windows.Forms.Button();
            this.c_Parasha = new System.Windows.Forms.Button();
            this.c_SearchDafYomi = new System.Windows.Forms.Button();
            this.c_SearchTopic = new System.Windows.Forms.Button();
            this.c_SearchRav = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // c_Hebrew
            // 
            this.c_Hebrew.AutoSize = true;
            this.c_Hebrew.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Hebrew.Location = new System.Drawing.Point(29, 395);
            this.c_Hebrew.Name = "c_Hebrew";
            this.c_Hebrew.Size = new System.Drawing.Size(76, 24);
            this.c_Hebrew.TabIndex = 6;
            this.c_Hebrew.Text = "עברית";
            this.c_Hebrew.UseVisualStyleBackColor = true;
            // 
            // c_English
            // 
            this.c_English.AutoSize = true;
            this.c_English.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_English.Location = new System.Drawing.Point(29, 416);
            this.c_English.Name = "c_English";
            this.c_English.Size = new System.Drawing.Size(87, 24);
            this.c_English.TabIndex = 7;
            this.c_English.Text = "English";
            this.c_English.UseVisualStyleBackColor = true;
            // 
            // c_Yiddish
            // 
            this.c_Yiddish.AutoSize = true;
            this.c_Yiddish.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Yiddish.Location = new System.Drawing.Point(29, 437);
            this.c_Yiddish.Name = "c_Yiddish";
            this.c_Yiddish.Size = new System.Drawing.Size(73, 24);
            this.c_Yiddish.TabIndex = 8;
            this.c_Yiddish.Text = "אידיש";
            this.c_Yiddish.UseVisualStyleBackColor = true;
            // 
            // c_Franch
            // 
            this.c_Franch.AutoSize = true;
            this.c_Franch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Franch.Location = new System.Drawing.Point(29, 457);
            this.c_Franch.Name = "c_Franch";
            this.c_Franch.Size = new System.Drawing.Size(97, 24);
            this.c_Franch.TabIndex = 9;
            this.c_Franch.Text = "Francais";
            this.c_Franch.UseVisualStyleBackColor = true;
            // 
            // c_Spanish
            // 
            this.c_Spanish.AutoSize = true;
            this.c_Spanish.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Spanish.Location = new System.Drawing.Point(29, 478);
            this.c_Spanish.Name = "c_Spanish";
            this.c_Spanish.Size = new System.Drawing.Size(93, 24);
            this.c_Spanish.TabIndex = 10;
            this.c_Spanish.Text = "Espanol";
            this.c_Spanish.UseVisualStyleBackColor = true;
            // 
            // c_Other
            // 
            this.c_Other.AutoSize = true;
            this.c_Other.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Other.Location = new System.Drawing.Point(29, 499);
            this.c_Other.Name = "c_Other";
            this.c_Other.Size = new System.Drawing.Size(167, 24);
            this.c_Other.TabIndex = 11;
            this.c_Other.Text = "Other Languages";
            this.c_Other.UseVisualStyleBackColor = true;
            // 
            // c_StoredSearches
            // 
            this.c_StoredSearches.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_StoredSearches.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_StoredSearches.Image = global::BrimeFen.Properties.Resources.StoredSearches;
            this.c_StoredSearches.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_StoredSearches.Location = new System.Drawing.Point(298, 398);
            this.c_StoredSearches.Name = "c_StoredSearches";
            this.c_StoredSearches.Size = new System.Drawing.Size(248, 104);
            this.c_StoredSearches.TabIndex = 13;
            this.c_StoredSearches.Text = "Stored Searches";
            this.c_StoredSearches.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_StoredSearches.UseVisualStyleBackColor = true;
            this.c_StoredSearches.Click += new System.EventHandler(this.c_StoredSearches_Click);
            // 
            // c_HH
            // 
            this.c_HH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_HH.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_HH.Image = ((System.Drawing.Image)(resources.GetObject("c_HH.Image")));
            this.c_HH.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_HH.Location = new System.Drawing.Point(298, 269);
            this.c_HH.Name = "c_HH";
            this.c_HH.Size = new System.Drawing.Size(248, 104);
            this.c_HH.TabIndex = 5;
            this.c_HH.Text = "Hafetz Haim";
            this.c_HH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_HH.UseVisualStyleBackColor = true;
            this.c_HH.Click += new System.EventHandler(this.c_HH_Click);
            // 
            // c_Moadim
            // 
            this.c_Moadim.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Moadim.Image = global::BrimeFen.Properties.Resources.moadim;
            this.c_Moadim.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_Moadim.Location = new System.Drawing.Point(29, 269);
            this.c_Moadim.Name = "c_Moadim";
            this.c_Moadim.Size = new System.Drawing.Size(248, 100);
            this.c_Moadim.TabIndex = 4;
            this.c_Moadim.Text = "Moadim";
            this.c_Moadim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Moadim.UseVisualStyleBackColor = true;
            this.c_Moadim.Click += new System.EventHandler(this.c_Moadim_Click);
            // 
            // c_Parasha
            // 
            this.c_Parasha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_Parasha.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Parasha.Image = global::BrimeFen.Properties.Resources.Parasha;
            this.c_Parasha.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_Parasha.Location = new System.Drawing.Point(298, 139);
            this.c_Parasha.Name = "c_Parasha";
            this.c_Parasha.Size = new System.Drawing.Size(248, 102);
            this.c_Parasha.TabIndex = 3;
            this.c_Parasha.Text = "Parashat\r\nHaShavua";
            this.c_Parasha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Parasha.UseVisualStyleBackColor = true;
            this.c_Parasha.Click += new System.EventHandler(this.c_Parasha_Click);
            // 
            // c_SearchDafYomi
            // 
            this.c_SearchDafYomi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_SearchDafYomi.Image = global::BrimeFen.Properties.Resources.DafYomi;
            this.c_SearchDafYomi.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_SearchDafYomi.Location = new System.Drawing.Point(29, 139);
            this.c_SearchDafYomi.Name = "c_SearchDafYomi";
            this.c_SearchDafYomi.Size = new System.Drawing.Size(248, 100);
            this.c_SearchDafYomi.TabIndex = 2;
            this.c_SearchDafYomi.Text = "Daf HaYomi";
            this.c_SearchDafYomi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_SearchDafYomi.UseVisualStyleBackColor = true;
            this.c_SearchDafYomi.Click += new System.EventHandler(this.c_SearchDafYomi_Click);
            // 
            // c_SearchTopic
            // 
            this.c_SearchTopic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_SearchTopic.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_SearchTopic.Image = global::BrimeFen.Properties.Resources.SearchTopics;
            this.c_SearchTopic.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_SearchTopic.Location = new System.Drawing.Point(298, 23);
            this.c_SearchTopic.Name = "c_SearchTopic";
            this.c_SearchTopic.Size = new System.Drawing.Size(248, 100);
            this.c_SearchTopic.TabIndex = 1;
            this.c_SearchTopic.Text = "Search Topics";
            this.c_SearchTopic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_SearchTopic.UseVisualStyleBackColor = true;
            this.c_SearchTopic.Click += new System.EventHandler(this.c_SearchTopic_Click);
            // 
            // c_SearchRav
            // 
            this.c_SearchRav.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_SearchRav.Image = global::BrimeFen.Properties.Resources.SearchRavs;
            this.c_SearchRav.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.c_SearchRav.Location = new System.Drawing.Point(29, 23);
            this.c_SearchRav.Name = "c_SearchRav";
            this.c_SearchRav.Size = new System.Drawing.Size(248, 100);
            this.c_SearchRav.TabIndex = 0;
            this.c_SearchRav.Text = "Search Rav";
            this.c_SearchRav.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_SearchRav.UseVisualStyleBackColor = true;
            this.c_SearchRav.Click += new System.EventHandler(this.c_SearchRav_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(577, 542);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // SearchMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(577, 542);
            this.Controls.Add(this.c_StoredSearches);
            this.Controls.Add(this.c_Other);
            this.Controls.Add(this.c_Spanish);
            this.Controls.Add(this.c_Franch);
            this.Controls.Add(this.c_Yiddish);
            this.Controls.Add(this.c_English);
            this.Controls.Add(this.c_Hebrew);
            this.Controls.Add(this.c_HH);
            this.Controls.Add(this.c_Moadim);
            this.Controls.Add(this.c_Parasha);
            this.Controls.Add(this.c_SearchDafYomi);
            this.Controls.Add(this.c_SearchTopic);
            this.Controls.Add(this.c_SearchRav);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchMenu";
            this.Text = "Search Menu";
            this.Load += new System.EventHandler(this.SearchMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button c_SearchRav;
        private Button c_SearchTopic;
        private Button c_SearchDafYomi;
        private Button c_Parasha;
        private Button c_Moadim;
        private Button c_HH;
        private CheckBox c_Hebrew;
        private CheckBox c_English;
        private CheckBox c_Yiddish;
        private CheckBox c_Franch;
        private CheckBox c_Spanish;
        private CheckBox c_Other;
        private PictureBox pictureBox1;
        private Button c_StoredSearches;
    }
}
