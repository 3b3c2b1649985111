/*
 * STAND-IN for Adobe Reader's ActiveX PDF control (AxAcroPDFLib.AxAcroPDF, the AxInterop.AcroPDFLib
 * assembly), which needs COM and Adobe Reader and so cannot run here. It has only the members the
 * kiosk's PdfViewer uses, and instead of rendering the document it shows the address it was given.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Label, ISupportInitialize
    {
        private string m_Src;

        public AxAcroPDF()
        {
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// The address of the PDF document on show.
        /// </summary>
        public string src
        {
            get { return m_Src; }
            set { m_Src = value; Text = value; }
        }

        /// <summary>
        /// The saved state of the ActiveX control; kept and never read.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
