/*
 * Lets the user pick an order, tractate and page from three cascading lists, starting on today's
 * daf yomi, and loads each chosen page's lectures into the grid through a modal GetDataSet dialog.
 * Each list's handler refills the next list with a placeholder at index 0, so a selected index
 * below 1 means nothing is chosen yet. A single PdfViewer is created on demand and, once open,
 * follows every page change.
 */
using System;
using System.Windows.Forms;

namespace BrimeFen {
    public partial class SearchDafForm : Form {
        private DafYomiInfo m_DafInfo;
        private ParashotInfo m_Parashot = new ParashotInfo();
        public string m_LanguageString = "HEBREW";
        public SearchDafForm() {
            InitializeComponent();
            if ( Globals.UseHebrew ) {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                Text = "ש\"ס ודף היומי";
                c_SederLabel.Text = "סדר:";
                c_MasechetLabel.Text = "מסכת:";
                c_DafLabel.Text = "דף";
                c_ShowDaf.Text = "הצג\nהדף";
            } else {
                c_ShowDaf.Text = "Show\nDaf";
            }
            // Field initializers run before this body, so m_Sgc, declared below, already exists
            // here; it later fills this grid from each result DataSet.
            m_Sgc.SetGrid = c_GridFiles;
        }
        private ShiurimGridCustomizer m_Sgc = new ShiurimGridCustomizer();

        private void SearchDaf_Load( object sender, EventArgs e ) {
            int seder = -1;
            int ix = 0;
            m_DafInfo = Utils.CalculateDafYomi();
            foreach ( SederInfo si in DafYomiCalculator.Sdarim ) {
                c_Seder.Items.Add( si );
                if ( si.SederName == m_DafInfo.Seder.SederName ) seder = ix;
                ix++;
            }
            // Setting the index fires c_Seder_SelectedIndexChanged, which fills c_Masechet; if no
            // order matched, -1 selects nothing and that handler returns early.
            c_Seder.SelectedIndex = seder;
            // The search starts at 1 to skip the placeholder, and selecting the match fires the
            // tractate handler, which fills c_Daf.
            for ( ix = 1 ; ix < c_Masechet.Items.Count ; ix++ ) {
                if ( ( (MasechetInfo)c_Masechet.Items[ix] ).Masechet == m_DafInfo.Masechet.Masechet ) {
                    c_Masechet.SelectedIndex = ix;
                    break;
                } else if ( c_Masechet.SelectedIndex < 0 ) c_Masechet.SelectedIndex = 0;
            }
            // Dafs are added from 2 at index 1, so daf N sits at index N-1 (daf 10 at index 9);
            // selecting it fires c_Daf_SelectedIndexChanged, which loads the lectures.
            c_Daf.SelectedIndex = m_DafInfo.DafNo - 1;
        }
        private void c_Seder_SelectedIndexChanged( object sender, EventArgs e ) {
            if ( c_Seder.SelectedIndex < 0 ) return;
            c_Masechet.Items.Clear();
            c_Daf.Items.Clear();
            c_Daf.Text = "-";
            c_Masechet.Items.Add( ( Globals.UseHebrew ? "-בחר מסכת-" : "-Select Masechet-" ) );
            SederInfo cd = (SederInfo)c_Seder.SelectedItem;
            foreach ( MasechetInfo mi in DafYomiCalculator.Masechtot ) { 
                if ( mi.Seder.SederName == cd.SederName ) c_Masechet.Items.Add( mi );
            }
            c_Masechet.SelectedIndex = 0;
        }
        private void c_Masechet_SelectedIndexChanged( object sender, EventArgs e ) {
            if ( c_Masechet.SelectedIndex < 1 ) return;
            MasechetInfo mi = (MasechetInfo)c_Masechet.SelectedItem;
            c_Daf.Items.Clear();
            c_Daf.Items.Add( ( Globals.UseHebrew ? "-בחר דף-" : "-Select Daf-" ) );
            // Pages run from 2 to DafNo + 1, so DafNo counts the pages and the first is 2; DafNo
            // 10 gives dafs 2 to 11.
            for ( int i = 2 ; i <= mi.DafNo + 1 ; i++ ) {
                c_Daf.Items.Add( new DafYomiInfo( i, mi.Seder, mi ) );
            }
            c_Daf.SelectedIndex = 0;
        }
        private void c_Daf_SelectedIndexChanged( object sender , EventArgs e ) {
            if ( c_Daf.SelectedIndex < 1 ) return;
            // An open viewer follows the new page, then the lookup below blocks in a modal dialog
            // until the service answers or the user cancels.
            if ( m_PdfViewer != null ) ShowDaf();
            c_GridFiles.Visible = true;
            FillFilesGrid();
        }
        private void FillFilesGrid() {
            DafYomiInfo di = (DafYomiInfo)c_Daf.SelectedItem;
            GetDataSet gds = new GetDataSet();
            gds.WebSrvMethod = WevSrvType.GetDafFiles;
            gds.m_Di = di;
            // Tells the service whether the chosen tractate is the same as the daf yomi's
            // tractate.
            gds.m_UseCurrent = m_DafInfo.Masechet.Masechet == di.Masechet.Masechet;
            gds.m_LanguageString = m_LanguageString;
            gds.ShowDialog();
            // ResultDS is null when the lookup was cancelled, and DisplayGrid receives it as is.
            m_Sgc.DisplayGrid( gds.ResultDS );
        }

        private PdfViewer m_PdfViewer;
        private void c_ShowDaf_Click( object sender , EventArgs e ) {
            ShowDaf();
        }
        /// <summary>
        /// The viewer is created and shown even when no page is chosen, so the button can open an
        /// empty window first.
        /// </summary>
        private void ShowDaf() {
            try {
                if ( m_PdfViewer == null ) {
                    m_PdfViewer = new PdfViewer();
                    m_PdfViewer.Show();
                }
                if ( c_Daf.SelectedIndex < 1 ) return;
                DafYomiInfo di = (DafYomiInfo)c_Daf.SelectedItem;
                m_PdfViewer.FormTitle = di.Seder.SederDesc + ", " + di.Masechet.MasechetDesc + ", דף " + di.DafHeb;
                // Each daf's two sides are numbered consecutively from 1: daf N gives 2(N-2)+1 and
                // 2(N-1), padded to three digits, so daf 2 gives 001 and 002 and daf 10 gives 017
                // and 018.
                string p1 = ( ( di.DafNo - 2 ) * 2 + 1 ).ToString().PadLeft( 3, '0' );
                string p2 = ( ( di.DafNo - 1 ) * 2 ).ToString().PadLeft( 3, '0' );
                // PdfUrl is set first because its setter loads the first side; PdfUrl2 is only
                // stored for the second button.
                m_PdfViewer.PdfUrl = "http://www.talmud-pages.example/imgs/Vilna/" + di.Masechet.Masechet + "/" + di.Masechet.Masechet + "_Amud_" + p1 + ".pdf";
                m_PdfViewer.PdfUrl2 = "http://www.talmud-pages.example/imgs/Vilna/" + di.Masechet.Masechet + "/" + di.Masechet.Masechet + "_Amud_" + p2 + ".pdf";
            } catch {
                // Any failure drops the viewer reference, so the next call builds a new one.
                m_PdfViewer = null;
            }
        }
    }
}
