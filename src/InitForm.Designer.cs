namespace BrimeFen {
    partial class InitForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.c_Message = new System.Windows.Forms.Label();
            this.c_Progress = new System.Windows.Forms.ProgressBar();
            this.c_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // c_Message
            // 
            this.c_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Message.Location = new System.Drawing.Point(41, 32);
            this.c_Message.Name = "c_Message";
            this.c_Message.Size = new System.Drawing.Size(452, 46);
            this.c_Message.TabIndex = 3;
            this.c_Message.Text = "fff";
            this.c_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.c_Message.UseWaitCursor = true;
            // 
            // c_Progress
            // 
            this.c_Progress.Location = new System.Drawing.Point(37, 115);
            this.c_Progress.Name = "c_Progress";
            this.c_Progress.Size = new System.Drawing.Size(456, 23);
            this.c_Progress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.c_Progress.TabIndex = 4;
            this.c_Progress.UseWaitCursor = true;
            // 
            // c_Cancel
            // 
            this.c_Cancel.Image = global::BrimeFen.Properties.Resources.Cancel;
            this.c_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Cancel.Location = new System.Drawing.Point(213, 159);
            this.c_Cancel.Name = "c_Cancel";
            this.c_Cancel.Size = new System.Drawing.Size(97, 47);
            this.c_Cancel.TabIndex = 5;
            this.c_Cancel.Text = "button1";
            this.c_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_Cancel.UseVisualStyleBackColor = true;
            this.c_Cancel.UseWaitCursor = true;
            this.c_Cancel.Visible = false;
            this.c_Cancel.Click += new System.EventHandler(this.c_Cancel_Click);
            // 
            // InitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 233);
            this.ControlBox = false;
            this.Controls.Add(this.c_Cancel);
            this.Controls.Add(this.c_Progress);
            this.Controls.Add(this.c_Message);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InitForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.UseWaitCursor = true;
            this.Load += new System.EventHandler(this.InitForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label c_Message;
        private System.Windows.Forms.ProgressBar c_Progress;
        private System.Windows.Forms.Button c_Cancel;
    }
}
