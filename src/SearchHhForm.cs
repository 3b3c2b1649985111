/*
 * Lets the user pick a Hafetz Haim daily lesson number from 1 to 150, lists that lesson's files in
 * a grid and, on request, shows the matching book pages in a PdfViewer. Loading preselects today's
 * lesson. Each selection change fetches the files through a modal GetDataSet dialog and refreshes
 * the PDF viewer if one is already open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrimeFen
{
    public class SearchHhForm : Form
    {
        private PdfViewer m_PdfViewer = null;
        private ParashotInfo m_Parashot = new ParashotInfo();
        /// <summary>
        /// Today's lesson number; it stays -1 until the form loads.
        /// </summary>
        private int m_TodayShiurNo = -1;

        /// <summary>
        /// Sent with every file lookup to select the language of the results.
        /// </summary>
        public string m_LanguageString = "HEBREW";
        private ShiurimGridCustomizer m_Sgc = new ShiurimGridCustomizer();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox c_ShiurNo;
        private System.Windows.Forms.Label c_ShiurNoLabel;
        private System.Windows.Forms.ImageList c_ImageList;
        private System.Windows.Forms.DataGridView c_GridFiles;
        private System.Windows.Forms.Button c_ShowDaf;

        public SearchHhForm()
        {
            InitializeComponent();
            if (Globals.UseHebrew)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                Text = "לימוד ספר החפץ חיים";
                c_ShiurNoLabel.Text = "מספר השיעור";
                c_ShowDaf.Text = "הצג את הספר";
            }
            else c_ShowDaf.Text = "Show\nDaf";
            m_Sgc.SetGrid = c_GridFiles;
        }

        private void SearchHH_Load(object sender, EventArgs e)
        {
            m_TodayShiurNo = Utils.CalculateDailyHafezHaim();
            // Item index is the lesson number minus one, so lesson 37 is index 36. Setting
            // SelectedIndex raises SelectedIndexChanged, which loads that lesson's files. A daily
            // number outside 1 to 150 makes the assignment throw.
            for (int cntr = 1; cntr <= 150; cntr ++ ) c_ShiurNo.Items.Add(cntr.ToString());
            c_ShiurNo.SelectedIndex = m_TodayShiurNo - 1;
        }
        
        private void c_ShiurNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_ShiurNo.SelectedIndex < 0) return;
            c_GridFiles.Visible = true;
            // The PDF is refreshed only if a viewer was opened before; changing the selection
            // never opens one.
            if (m_PdfViewer != null) ShowPdf();
            FillFilesGrid();
        }

        private void FillFilesGrid()
        {
            GetDataSet gds = new GetDataSet();
            gds.WebSrvMethod = WevSrvType.GetHhFiles;
            gds.m_HhShiurNumber = c_ShiurNo.SelectedIndex + 1;
            gds.m_LanguageString = m_LanguageString;
            // ShowDialog is modal, so the grid is filled only after the dialog has closed.
            gds.ShowDialog();
            
            m_Sgc.DisplayGrid(gds.ResultDS);
        }
        
        private void c_ShowDaf_Click(object sender, EventArgs e)
        {
            ShowPdf();
        }

        private void ShowPdf()
        {
            try
            {
                // The viewer is created on first use and reused afterwards; any exception clears
                // the reference, so the next call creates a new viewer.
                if (m_PdfViewer == null)
                {
                    m_PdfViewer = new PdfViewer();
                    m_PdfViewer.Show();
                }
                if (c_ShiurNo.SelectedIndex < 0) return;
                m_PdfViewer.FormTitle = (Globals.UseHebrew ? "החפץ חיים, שיעור מספר " : "The Hafetz Haim, Shiur number ")
                                        + (c_ShiurNo.SelectedIndex + 1).ToString();
                // The lesson number is padded to three digits, so lesson 7 gives 007.pdf; the
                // second URL is cleared.
                m_PdfViewer.PdfUrl = "http://www.media-library.example/imgs/Uploads/HH/" + (c_ShiurNo.SelectedIndex + 1).ToString().PadLeft(3, '0') + ".pdf";
                m_PdfViewer.PdfUrl2 = null;
            }
            catch { m_PdfViewer = null; }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchHhForm));
            this.c_ShiurNo = new System.Windows.Forms.ComboBox();
            this.c_ShiurNoLabel = new System.Windows.Forms.Label();
            this.c_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.c_GridFiles = new System.Windows.Forms.DataGridView();
            this.c_ShowDaf = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.c_GridFiles)).BeginInit();
            this.SuspendLayout();
            this.c_ShiurNo.FormattingEnabled = true;
            this.c_ShiurNo.Location = new System.Drawing.Point(92, 18);
            this.c_ShiurNo.Name = "c_ShiurNo";
            this.c_ShiurNo.Size = new System.Drawing.Size(84, 21);
            this.c_ShiurNo.TabIndex = 0;
            this.c_ShiurNo.SelectedIndexChanged += new System.EventHandler(this.c_ShiurNo_SelectedIndexChanged);
            this.c_ShiurNoLabel.AutoSize = true;
            this.c_ShiurNoLabel.Location = new System.Drawing.Point(12, 21);
            this.c_ShiurNoLabel.Name = "c_SederLabel";
            this.c_ShiurNoLabel.Size = new System.Drawing.Size(74, 13);
            this.c_ShiurNoLabel.TabIndex = 1;
            this.c_ShiurNoLabel.Text = "Shiur Number:";
            this.c_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("c_ImageList.ImageStream")));
            this.c_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.c_ImageList.Images.SetKeyName(0, "folder.png");
            this.c_ImageList.Images.SetKeyName(1, "Cancel.png");
            this.c_GridFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c_GridFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.c_GridFiles.Location = new System.Drawing.Point(12, 69);
            this.c_GridFiles.Name = "c_GridFiles";
            this.c_GridFiles.Size = new System.Drawing.Size(810, 497);
            this.c_GridFiles.TabIndex = 20;
            this.c_GridFiles.Visible = false;
            this.c_ShowDaf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.c_ShowDaf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.c_ShowDaf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_ShowDaf.Image = ((System.Drawing.Image)(resources.GetObject("c_ShowDaf.Image")));
            this.c_ShowDaf.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_ShowDaf.Location = new System.Drawing.Point(685, 12);
            this.c_ShowDaf.Name = "c_ShowDaf";
            this.c_ShowDaf.Size = new System.Drawing.Size(137, 44);
            this.c_ShowDaf.TabIndex = 21;
            this.c_ShowDaf.Text = "Show Book";
            this.c_ShowDaf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_ShowDaf.UseVisualStyleBackColor = true;
            this.c_ShowDaf.Click += new System.EventHandler(this.c_ShowDaf_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(834, 578);
            this.Controls.Add(this.c_ShowDaf);
            this.Controls.Add(this.c_GridFiles);
            this.Controls.Add(this.c_ShiurNoLabel);
            this.Controls.Add(this.c_ShiurNo);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchHH";
            this.Text = "Search Hafetz Haim";
            this.Load += new System.EventHandler(this.SearchHH_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c_GridFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
