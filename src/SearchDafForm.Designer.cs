using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrimeFen {
    partial class SearchDafForm {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SearchDafForm ) );
            this.c_Seder = new System.Windows.Forms.ComboBox();
            this.c_SederLabel = new System.Windows.Forms.Label();
            this.c_MasechetLabel = new System.Windows.Forms.Label();
            this.c_Masechet = new System.Windows.Forms.ComboBox();
            this.c_ImageList = new System.Windows.Forms.ImageList( this.components );
            this.c_DafLabel = new System.Windows.Forms.Label();
            this.c_Daf = new System.Windows.Forms.ComboBox();
            this.c_GridFiles = new System.Windows.Forms.DataGridView();
            this.c_ShowDaf = new System.Windows.Forms.Button();
            ( (System.ComponentModel.ISupportInitialize)( this.c_GridFiles ) ).BeginInit();
            this.SuspendLayout();
            // 
            // c_Seder
            // 
            this.c_Seder.FormattingEnabled = true;
            this.c_Seder.Location = new System.Drawing.Point( 56, 18 );
            this.c_Seder.Name = "c_Seder";
            this.c_Seder.Size = new System.Drawing.Size( 121, 21 );
            this.c_Seder.TabIndex = 0;
            this.c_Seder.SelectedIndexChanged += new System.EventHandler( this.c_Seder_SelectedIndexChanged );
            // 
            // c_SederLabel
            // 
            this.c_SederLabel.AutoSize = true;
            this.c_SederLabel.Location = new System.Drawing.Point( 12, 21 );
            this.c_SederLabel.Name = "c_SederLabel";
            this.c_SederLabel.Size = new System.Drawing.Size( 38, 13 );
            this.c_SederLabel.TabIndex = 1;
            this.c_SederLabel.Text = "Seder:";
            // 
            // c_MasechetLabel
            // 
            this.c_MasechetLabel.AutoSize = true;
            this.c_MasechetLabel.Location = new System.Drawing.Point( 222, 21 );
            this.c_MasechetLabel.Name = "c_MasechetLabel";
            this.c_MasechetLabel.Size = new System.Drawing.Size( 57, 13 );
            this.c_MasechetLabel.TabIndex = 3;
            this.c_MasechetLabel.Text = "Masechet:";
            // 
            // c_Masechet
            // 
            this.c_Masechet.FormattingEnabled = true;
            this.c_Masechet.Location = new System.Drawing.Point( 276, 18 );
            this.c_Masechet.Name = "c_Masechet";
            this.c_Masechet.Size = new System.Drawing.Size( 143, 21 );
            this.c_Masechet.TabIndex = 2;
            this.c_Masechet.SelectedIndexChanged += new System.EventHandler( this.c_Masechet_SelectedIndexChanged );
            // 
            // c_ImageList
            // 
            this.c_ImageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "c_ImageList.ImageStream" ) ) );
            this.c_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.c_ImageList.Images.SetKeyName( 0, "folder.png" );
            this.c_ImageList.Images.SetKeyName( 1, "Cancel.png" );
            // 
            // c_DafLabel
            // 
            this.c_DafLabel.AutoSize = true;
            this.c_DafLabel.Location = new System.Drawing.Point( 469, 21 );
            this.c_DafLabel.Name = "c_DafLabel";
            this.c_DafLabel.Size = new System.Drawing.Size( 27, 13 );
            this.c_DafLabel.TabIndex = 19;
            this.c_DafLabel.Text = "Daf:";
            // 
            // c_Daf
            // 
            this.c_Daf.FormattingEnabled = true;
            this.c_Daf.Location = new System.Drawing.Point( 493, 18 );
            this.c_Daf.Name = "c_Daf";
            this.c_Daf.Size = new System.Drawing.Size( 78, 21 );
            this.c_Daf.TabIndex = 18;
            this.c_Daf.SelectedIndexChanged += new System.EventHandler( this.c_Daf_SelectedIndexChanged );
            // 
            // c_GridFiles
            // 
            this.c_GridFiles.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
            | System.Windows.Forms.AnchorStyles.Left ) 
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.c_GridFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.c_GridFiles.Location = new System.Drawing.Point( 12, 69 );
            this.c_GridFiles.Name = "c_GridFiles";
            this.c_GridFiles.Size = new System.Drawing.Size( 810, 497 );
            this.c_GridFiles.TabIndex = 20;
            this.c_GridFiles.Visible = false;
            // 
            // c_ShowDaf
            // 
            this.c_ShowDaf.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.c_ShowDaf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_ShowDaf.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 177 ) ) );
            this.c_ShowDaf.Image = ( (System.Drawing.Image)( resources.GetObject( "c_ShowDaf.Image" ) ) );
            this.c_ShowDaf.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.c_ShowDaf.Location = new System.Drawing.Point( 634, 12 );
            this.c_ShowDaf.Name = "c_ShowDaf";
            this.c_ShowDaf.Size = new System.Drawing.Size( 188, 44 );
            this.c_ShowDaf.TabIndex = 21;
            this.c_ShowDaf.Text = "Show Daf";
            this.c_ShowDaf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_ShowDaf.UseVisualStyleBackColor = true;
            this.c_ShowDaf.Click += new System.EventHandler( this.c_ShowDaf_Click );
            // 
            // SearchDafForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size( 834, 578 );
            this.Controls.Add( this.c_ShowDaf );
            this.Controls.Add( this.c_GridFiles );
            this.Controls.Add( this.c_DafLabel );
            this.Controls.Add( this.c_Daf );
            this.Controls.Add( this.c_MasechetLabel );
            this.Controls.Add( this.c_Masechet );
            this.Controls.Add( this.c_SederLabel );
            this.Controls.Add( this.c_Seder );
            this.DoubleBuffered = true;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "SearchDafForm";
            this.Text = "Search Shas Daf";
            this.Load += new System.EventHandler( this.SearchDaf_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.c_GridFiles ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox c_Seder;
        private Label c_SederLabel;
        private Label c_MasechetLabel;
        private System.Windows.Forms.ComboBox c_Masechet;
        private ImageList c_ImageList;
        private Label c_DafLabel;
        private System.Windows.Forms.ComboBox c_Daf;
        private DataGridView c_GridFiles;
        private Button c_ShowDaf;
    }
}
