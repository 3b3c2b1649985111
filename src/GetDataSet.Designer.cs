using System.ComponentModel;
using System.Drawing;

namespace BrimeFen {
    partial class GetDataSet {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.c_Progress = new System.Windows.Forms.ProgressBar();
            this.c_Message = new System.Windows.Forms.Label();
            this.c_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // c_Progress
            // 
            this.c_Progress.Location = new System.Drawing.Point( 12, 80 );
            this.c_Progress.Name = "c_Progress";
            this.c_Progress.Size = new System.Drawing.Size( 456, 23 );
            this.c_Progress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.c_Progress.TabIndex = 1;
            this.c_Progress.UseWaitCursor = true;
            // 
            // c_Message
            // 
            this.c_Message.Location = new System.Drawing.Point( 13, 13 );
            this.c_Message.Name = "c_Message";
            this.c_Message.Size = new System.Drawing.Size( 452, 46 );
            this.c_Message.TabIndex = 2;
            this.c_Message.Text = "fff";
            this.c_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.c_Message.UseWaitCursor = true;
            // 
            // c_Cancel
            // 
            this.c_Cancel.Image = BrimeFen.Properties.Resources.Cancel;
            this.c_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Cancel.Location = new System.Drawing.Point( 188, 126 );
            this.c_Cancel.Name = "c_Cancel";
            this.c_Cancel.Size = new System.Drawing.Size( 97, 47 );
            this.c_Cancel.TabIndex = 3;
            this.c_Cancel.Text = "button1";
            this.c_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_Cancel.UseVisualStyleBackColor = true;
            this.c_Cancel.UseWaitCursor = true;
            this.c_Cancel.Click += new System.EventHandler( this.c_Cancel_Click );
            // 
            // GetDataSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 477, 185 );
            this.ControlBox = false;
            this.Controls.Add( this.c_Cancel );
            this.Controls.Add( this.c_Message );
            this.Controls.Add( this.c_Progress );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetDataSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.Load += new System.EventHandler( this.GetDataSet_Load );
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.ProgressBar c_Progress;
        private System.Windows.Forms.Label c_Message;
        private System.Windows.Forms.Button c_Cancel;
    }
}
