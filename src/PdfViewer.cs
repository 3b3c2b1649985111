/*
 * Shows one side of a printed page at a time in the Acrobat control, with two buttons that switch
 * between the first-side and second-side URLs. Setting PdfUrl loads the first side immediately, so
 * callers set PdfUrl and then PdfUrl2. A null PdfUrl2 hides both buttons, leaving only the first
 * side.
 */
using System;
using System.Windows.Forms;

namespace BrimeFen {
    public partial class PdfViewer : Form {
        public PdfViewer() {
            InitializeComponent();
            if ( Globals.UseHebrew ) {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                c_Page1.Text = "עמוד א";
                c_Page2.Text = "עמוד ב";
            }
        }

        string m_PdfUrlPage1;
        public string PdfUrl {
            get { return m_PdfUrlPage1; }
            set {
                m_PdfUrlPage1 = value;
                SetPage1();
            }
        }

        string m_PdfUrlPage2;
        public string PdfUrl2 {
            get { return m_PdfUrlPage2; }
            set {
                m_PdfUrlPage2 = value;
                if ( value == null ) {
                    c_Page1.Visible = false;
                    c_Page2.Visible = false;
                }
            }
        }

        public string FormTitle {
            get { return Text; }
            set { Text = value; }
        }

        private void c_Page1_Click( object sender, EventArgs e ) {
            SetPage1();
        }

        /// <summary>
        /// The button for the side on show is disabled, so each button is only usable when it would
        /// change the page.
        /// </summary>
        private void SetPage1() {
            c_PdfViewer.src = m_PdfUrlPage1;
            c_Page1.Enabled = false;
            c_Page2.Enabled = true;
        }

        private void c_Page2_Click( object sender, EventArgs e ) {
            c_PdfViewer.src = m_PdfUrlPage2;
            c_Page1.Enabled = true;
            c_Page2.Enabled = false;
        }
    }
}
