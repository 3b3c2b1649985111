/*
 * A TreeView that clears its selection whenever it is scrolled by the scrollbar or the mouse
 * wheel, before passing the message on to the base handler.
 */
namespace BrimeFen
{
    using System.Windows.Forms;

    public class TreeViewWithScrollEvent : TreeView
    {
        /// <summary>
        /// This is the same value as User32.WM_VSCROLL, 277.
        /// </summary>
        const int WM_VSCROLL = 0x0115;

        protected override void WndProc(ref Message m)
        {

            if (m.Msg == WM_VSCROLL || m.Msg == User32.WM_MOUSEWHEEL) 
            // Scroll happened or Mouse wheel event
            {
                SelectedNode = null;
                // Handlers of AfterSelect get a null TreeViewEventArgs here and must allow for it.
                OnAfterSelect(null);
            }
            base.WndProc(ref m);
        }
    }
}
