namespace BrimeFen
{
    partial class AdvancedSearchForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSearchForm));
            this.c_RavName = new System.Windows.Forms.TextBox();
            this.c_RavList = new System.Windows.Forms.ListBox();
            this.c_RavGroup = new System.Windows.Forms.GroupBox();
            this.c_RavGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_RavName
            // 
            this.c_RavName.Location = new System.Drawing.Point(24, 33);
            this.c_RavName.Name = "c_RavName";
            this.c_RavName.Size = new System.Drawing.Size(192, 20);
            this.c_RavName.TabIndex = 1;
            // 
            // c_RavList
            // 
            this.c_RavList.FormattingEnabled = true;
            this.c_RavList.Location = new System.Drawing.Point(24, 59);
            this.c_RavList.Name = "c_RavList";
            this.c_RavList.Size = new System.Drawing.Size(192, 173);
            this.c_RavList.TabIndex = 2;
            // 
            // c_RavGroup
            // 
            this.c_RavGroup.Controls.Add(this.c_RavList);
            this.c_RavGroup.Controls.Add(this.c_RavName);
            this.c_RavGroup.Location = new System.Drawing.Point(37, 27);
            this.c_RavGroup.Name = "c_RavGroup";
            this.c_RavGroup.Size = new System.Drawing.Size(239, 249);
            this.c_RavGroup.TabIndex = 3;
            this.c_RavGroup.TabStop = false;
            this.c_RavGroup.Text = "Rav Name";
            // 
            // AdvancedSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 654);
            this.Controls.Add(this.c_RavGroup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdvancedSearchForm";
            this.Text = "Advanced Search";
            this.Load += new System.EventHandler(this.AdvancedSearchForm_Load);
            this.c_RavGroup.ResumeLayout(false);
            this.c_RavGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox c_RavName;
        private System.Windows.Forms.ListBox c_RavList;
        private System.Windows.Forms.GroupBox c_RavGroup;
    }
}
