namespace BrimeFen {
    partial class PdfViewer {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PdfViewer ) );
            this.c_PdfViewer = new AxAcroPDFLib.AxAcroPDF();
            this.c_Page1 = new System.Windows.Forms.Button();
            this.c_Page2 = new System.Windows.Forms.Button();

            ( (System.ComponentModel.ISupportInitialize)( this.c_PdfViewer ) ).BeginInit();
            this.SuspendLayout();
            // 
            // c_PdfViewer
            // 
            this.c_PdfViewer.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
            | System.Windows.Forms.AnchorStyles.Left ) 
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.c_PdfViewer.Enabled = true;
            this.c_PdfViewer.Location = new System.Drawing.Point( 1, 41 );
            this.c_PdfViewer.Name = "c_PdfViewer";
            this.c_PdfViewer.OcxState = ( (System.Windows.Forms.AxHost.State)( resources.GetObject( "c_PdfViewer.OcxState" ) ) );
            this.c_PdfViewer.Size = new System.Drawing.Size( 572, 626 );
            this.c_PdfViewer.TabIndex = 0;
            // 
            // c_Page1
            // 
            this.c_Page1.Enabled = false;
            this.c_Page1.Location = new System.Drawing.Point( 12, 12 );
            this.c_Page1.Name = "c_Page1";
            this.c_Page1.Size = new System.Drawing.Size( 75, 23 );
            this.c_Page1.TabIndex = 1;
            this.c_Page1.Text = "Page 1";
            this.c_Page1.UseVisualStyleBackColor = true;
            this.c_Page1.Click += new System.EventHandler( this.c_Page1_Click );
            // 
            // c_Page2
            // 
            this.c_Page2.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.c_Page2.Location = new System.Drawing.Point( 487, 12 );
            this.c_Page2.Name = "c_Page2";
            this.c_Page2.Size = new System.Drawing.Size( 75, 23 );
            this.c_Page2.TabIndex = 2;
            this.c_Page2.Text = "Page 2";
            this.c_Page2.UseVisualStyleBackColor = true;
            this.c_Page2.Click += new System.EventHandler( this.c_Page2_Click );
            // 
            // PdfViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 574, 667 );
            this.Controls.Add( this.c_Page2 );
            this.Controls.Add( this.c_Page1 );
            this.Controls.Add( this.c_PdfViewer );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "PdfViewer";
            this.Text = "PdfViewer";
            ( (System.ComponentModel.ISupportInitialize)( this.c_PdfViewer ) ).EndInit();
            this.ResumeLayout( false );
        }
        #endregion
        private AxAcroPDFLib.AxAcroPDF c_PdfViewer;
        private System.Windows.Forms.Button c_Page1;
        private System.Windows.Forms.Button c_Page2;
    }
}
