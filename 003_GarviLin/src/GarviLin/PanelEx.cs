/*
 * A panel that discards the background-erase message, so Windows never clears its background
 * before painting.
 */
using System.Windows.Forms;
namespace GarviLin
{
    public class PanelEx : Panel
    {
        private const int WM_ERASEBKGND = 0x0014;
        protected override void WndProc(ref Message m)
        {
            int num = m.Msg;
            if (num == WM_ERASEBKGND)
            {
                return;
            }

            base.WndProc(ref m);
        }
    }
}
