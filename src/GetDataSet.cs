/*
 * Runs one web-service lookup on a background thread behind a modal wait dialog that closes itself
 * when the lookup finishes. The caller sets WebSrvMethod and the matching input fields, calls
 * ShowDialog, then reads ResultDS. Load starts the worker, and the worker runs the selected fetch
 * and then marshals Terminate back to the UI thread to close the form. Cancel closes at once with
 * a null result. The three GetFolder methods are called directly and synchronously, outside this
 * flow.
 */
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace BrimeFen {
    public partial class GetDataSet : Form {
        public WevSrvType WebSrvMethod;
        public string FolderPath;
        public string m_FilterText;
        public string m_LanguageString;
        public ParashaInfo m_Pi;
        public DafYomiInfo m_Di;
        public MoedInfo m_Mi;
        public bool m_UseCurrent;
        /// <summary>
        /// Starts at -1, and only GetHhFiles reads it.
        /// </summary>
        public int m_HhShiurNumber = -1;
        /// <summary>
        /// Written by the worker before Terminate runs; it is null after a failed fetch or a
        /// cancel.
        /// </summary>
        public DataSet ResultDS;
        public GetDataSet() {
            InitializeComponent();
            if ( Globals.UseHebrew ) {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                c_Message.Text = "אנא המתן...";
                c_Cancel.Text = "בטל";
            } else {
                c_Message.Text = "Please Wait...";
                c_Cancel.Text = "Cancel";
            }
        }

        delegate void TermFunc();
        TermFunc TermFuncDel;

        Thread WorkThread;
        private void GetDataSet_Load( object sender , System.EventArgs e ) {
            // The delegate is built on the UI thread before the worker starts, so it exists when
            // the worker invokes it; starting in Load means the window handle exists, which Invoke
            // needs.
            TermFuncDel = new TermFunc( Terminate );
            WorkThread = new Thread( GetDataSetByWebSrv );
            WorkThread.Start();
        }

        public void GetDataSetByWebSrv() {
            // Exactly one fetch runs, chosen by WebSrvMethod; an unmatched value goes straight to
            // closing and leaves ResultDS as it was. A failed fetch is shown to the user and
            // leaves a null result, as GetFilesForPath does.
            try {
                if ( WebSrvMethod == WevSrvType.GetFilesForPath ) GetFilesForPath();
                else if ( WebSrvMethod == WevSrvType.GetNewFilePathsData ) GetNewFilePathsData();
                else if ( WebSrvMethod == WevSrvType.GetParashaFiles ) GetParashaFiles();
                else if ( WebSrvMethod == WevSrvType.GetDafFiles ) GetDafFiles();
                else if ( WebSrvMethod == WevSrvType.GetHhFiles ) GetHhFiles();
                else if ( WebSrvMethod == WevSrvType.GetMoedFiles ) GetMoedFiles();
            } catch ( System.Exception ex ) when ( !( ex is ThreadAbortException ) ) {
                MessageBox.Show( ex.Message , "ERROR" , MessageBoxButtons.OK , MessageBoxIcon.Error );
                ResultDS = null;
            }
            // Close must run on the UI thread, so the worker hands it over with Invoke, which
            // blocks until Terminate returns.
            Invoke( TermFuncDel );
        }
        private void GetFilesForPath() {
            try {
                welririo_srv.iPhoneServices srv = new welririo_srv.iPhoneServices();
                ResultDS = srv.GetFilesForPath( FolderPath );
            } catch ( System.Exception ex ) {
                // The error message is shown to the user and the caller gets a null result.
                MessageBox.Show( ex.Message , "ERROR" , MessageBoxButtons.OK , MessageBoxIcon.Error );
                ResultDS = null;
            }
        }
        private void GetNewFilePathsData() {
            WelririoAjaxSrv.AjaxServices srv = new WelririoAjaxSrv.AjaxServices();
            ResultDS = srv.FilterFiles( m_FilterText , m_LanguageString );
        }
        private void GetParashaFiles() {
            WelririoAjaxSrv.AjaxServices srv = new WelririoAjaxSrv.AjaxServices();
            ResultDS = srv.GetParashaFiles( m_Pi.Humash , m_Pi.ParashaName , m_Pi.ParashaDescHeb , m_Pi.ParashaDescEng , m_LanguageString );
        }
        private void GetDafFiles() {
            WelririoAjaxSrv.AjaxServices srv = new WelririoAjaxSrv.AjaxServices();
            // Passes the tractate and daf from m_Di together with the m_UseCurrent flag set by the
            // caller.
            ResultDS = srv.GetDafFiles( m_Di.Masechet.Masechet , m_Di.Daf , m_UseCurrent , m_LanguageString );
        }
        private void GetHhFiles() {
            WelririoAjaxSrv.AjaxServices srv = new WelririoAjaxSrv.AjaxServices();
            ResultDS = srv.GetHhFiles( m_HhShiurNumber , m_LanguageString );
        }
        private void GetMoedFiles() {
            WelririoAjaxSrv.AjaxServices srv = new WelririoAjaxSrv.AjaxServices();
            ResultDS = srv.GetMoedFiles( m_Mi.MoedName , m_Mi.MoedDescHebrew , m_Mi.MoedDescEnglish , m_LanguageString );
        }

        public DataRow[] GetFolderChildren( string ParentID , bool VideoOnly ) {
            WelririoAjaxSrv.AjaxServices srv = new WelririoAjaxSrv.AjaxServices();
            // Each folder lookup returns the rows of the result's FolderTree table as an array.
            return srv.GetFolderChildren( ParentID , VideoOnly ).Tables["FolderTree"].Select();
        }
        public DataRow[] GetFolderRowFromPath( string FolderPath ) {
            WelririoAjaxSrv.AjaxServices srv = new WelririoAjaxSrv.AjaxServices();
            return srv.GetFolderRowFromPath( FolderPath ).Tables["FolderTree"].Select();
        }
        public DataRow[] GetFolderRowsFromPartialPath( string FolderPath, bool UseLinks ) {
            WelririoAjaxSrv.AjaxServices srv = new WelririoAjaxSrv.AjaxServices();
            // The service takes the link flag as 1 or 0.
            return srv.GetFolderRowsFromPartialPath( FolderPath, UseLinks ? 1 : 0 ).Tables["FolderTree"].Select();
        }
        public void Terminate() {
            Close();
        }
        private void c_Cancel_Click( object sender, System.EventArgs e ) {
            // Stops the worker and discards any result, so the caller sees null.
            if ( WorkThread != null ) WorkThread.Abort();
            ResultDS = null;
            Close();
        }
    }
}
