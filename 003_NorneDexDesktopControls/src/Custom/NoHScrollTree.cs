/*
 * A tree view that adds the TVS_NOHSCROLL window style to its creation parameters, so the native
 * control is created without horizontal scrolling.
 */
using System.Windows.Forms;

namespace NorneDex.Desktop.Controls.Custom
{
    public class NoHScrollTree : TreeView
    {
        const int TVS_NOHSCROLL = 0x8000;  // comctl32.h

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= TVS_NOHSCROLL;
                return cp;
            }
        }
    }
}
