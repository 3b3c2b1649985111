namespace BrimeFen
{
    partial class Toast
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
            this.c_Label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // c_Label
            // 
            this.c_Label.BackColor = System.Drawing.Color.LightCyan;
            this.c_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Label.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.c_Label.Location = new System.Drawing.Point(0, 0);
            this.c_Label.Name = "c_Label";
            this.c_Label.Size = new System.Drawing.Size(323, 130);
            this.c_Label.TabIndex = 0;
            this.c_Label.Text = "label1";
            this.c_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Toast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 130);
            this.ControlBox = false;
            this.Controls.Add(this.c_Label);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Toast";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Toast_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label c_Label;
    }
}
