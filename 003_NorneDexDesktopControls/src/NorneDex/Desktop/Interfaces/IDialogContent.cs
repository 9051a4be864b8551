/*
 * Gives implementers a read-write DialogBase property.
 */
using NorneDex.Desktop.Controls.Dialogs;

namespace NorneDex.Desktop.Interfaces
{
    interface IDialogContent
    {
        DialogBase DialogBase { get; set; }
    }
}
