using System.Drawing;
using System.Windows.Forms;

namespace NorneDex.Desktop.Helpers
{
    /// <summary>
    /// Lets the user move a borderless form by dragging its handles. The move is done here, not by
    /// the window manager, so the handles still get their clicks and double-clicks.
    /// </summary>
    public class FormDragableHelper
    {
        private readonly Form _form;
        private Point _cursorStart;
        private Point _formStart;
        private bool _dragging;

        public FormDragableHelper(Form form, params Control[] dragHandles)
        {
            _form = form;
            foreach (var handle in dragHandles)
            {
                handle.MouseDown += Handle_MouseDown;
                handle.MouseMove += Handle_MouseMove;
                handle.MouseUp += (sender, e) => _dragging = false;
            }
        }

        private void Handle_MouseDown(object sender, MouseEventArgs e)
        {
            // A maximized window stays where it is.
            _dragging = e.Button == MouseButtons.Left && _form.WindowState == FormWindowState.Normal;
            _cursorStart = Cursor.Position;
            _formStart = _form.Location;
        }

        private void Handle_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_dragging || e.Button != MouseButtons.Left)
                return;

            var cursor = Cursor.Position;
            _form.Location = new Point(_formStart.X + cursor.X - _cursorStart.X, _formStart.Y + cursor.Y - _cursorStart.Y);
        }
    }
}
