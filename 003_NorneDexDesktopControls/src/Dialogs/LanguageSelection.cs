using System;
using System.Drawing;
using System.Windows.Forms;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Helpers;
using NorneDex.Desktop.Interfaces;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Dialogs
{
    /// <summary>
    /// Lists the program's languages, the current one highlighted. A click closes the dialog, then
    /// raises LanguageSelected.
    /// </summary>
    public class LanguageSelection : UserControl, IDialogContent
    {
        public DialogBase DialogBase { get; set; } = new DialogBase { Title = Strings.Controls_Dialogs_LanguageSelection_Title };

        public event Action<Language> LanguageSelected;

        public LanguageSelection()
        {
            Name = "LanguageSelection";
            Size = new Size(352, 30 + Language.All.Count * 44);
            var top = 20;
            foreach (var language in Language.All)
            {
                var current = language.LanguageCode == Context.UserSettings.LanguageCode;
                var color = current ? Color.FromArgb(12, 160, 198) : Color.FromArgb(40, 54, 68);
                var button = new GradientButton
                {
                    Name = language.LanguageCode,
                    Text = language.LanguageName,
                    ColorOff1 = color,
                    ColorOff2 = color,
                    ColorOn1 = color,
                    ColorOn2 = color,
                    ForeColor = Color.White,
                    Radius = 3,
                    Location = new Point(76, top),
                    Size = new Size(200, 38)
                };
                button.Click += (sender, e) =>
                {
                    DialogBase.DialogResult = DialogResult.OK;
                    LanguageSelected?.Invoke(language);
                };
                Controls.Add(button);
                top += 44;
            }
        }
    }
}
