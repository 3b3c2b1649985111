namespace BrimeFen
{
    using System.Windows.Forms;

    public class TreeViewWithScrollEvent : TreeView
    {
        const int WM_VSCROLL = 0x0115;

        protected override void WndProc(ref Message m)
        {

            if (m.Msg == WM_VSCROLL || m.Msg == 522) 
            // Scroll happened or Mouse wheel event - 522 comes here because I don't want to bother with WM_SCROLL declarations 
            {
                SelectedNode = null;
                OnAfterSelect(null);
            }
            base.WndProc(ref m);
        }
    }
}
