/*
 * Holds a dialog's title and result and announces result changes. Setting DialogResult to a new
 * value stores it, raises PropertyChanged with the name "DialogResult" and then raises
 * DialogResultChanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NorneDex.Desktop.Controls.Dialogs
{
    public class DialogBase : System.ComponentModel.INotifyPropertyChanged
    {
        public string Title { get; set; }

        private DialogResult dialogResult;
        public DialogResult DialogResult
        {
            get { return dialogResult; }
            set
            {
                // Assigning the current value again changes nothing and raises no events, so
                // listeners see each change of result once.
                if (value != dialogResult)
                {
                    dialogResult = value;
                    OnPropertyChanged();
                    OnDialogResultChanged(EventArgs.Empty);
                }
            }
        }

        protected void OnDialogResultChanged(EventArgs e)
        {
            DialogResultChanged?.Invoke(this, e);
        }

        public event EventHandler DialogResultChanged; // Event notifies that dialog result has changed


        /// <summary>
        /// CallerMemberName fills in the calling member's name, so the DialogResult setter's call
        /// reports "DialogResult" without passing it.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
