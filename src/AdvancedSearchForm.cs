/*
 * A form that, when Globals.UseHebrew is set, switches to right-to-left layout with a Hebrew
 * caption, and creates a WelririoAjaxSrv.AjaxServices client on Load, which it only stores in
 * m_WebSrv.
 */
using System;
using System.Windows.Forms;

namespace BrimeFen
{
    public partial class AdvancedSearchForm : Form
    {
        WelririoAjaxSrv.AjaxServices m_WebSrv;

        public AdvancedSearchForm()
        {
            InitializeComponent();
            if (Globals.UseHebrew)
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                this.Text = "חיפוש מתקדם";
            }
        }

        private void AdvancedSearchForm_Load(object sender, EventArgs e)
        {
            m_WebSrv = new WelririoAjaxSrv.AjaxServices();
        }
    }
}
