/*
 * A user control that asks for an email address and requests a password reset for it. The submit
 * button and the Enter key in the email box both run ForgotPasswordSubmit. That method validates
 * the trimmed address and shows a spinner over the submit button while the reset call is awaited.
 * A failure shows the error label; success shows a message dialog. After that message it sets
 * DialogBase.DialogResult to OK, while Cancel sets it to Cancel, so the control reports its
 * outcome only through DialogBase.
 */
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Helpers;
using RC.ApiClient.Entities;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using NorneDex.Desktop.Interfaces;

namespace NorneDex.Desktop.Controls.Dialogs
{
    public partial class ForgotPassword : UserControl, IDialogContent
    {
        /// <summary>
        /// Each instance gets its own DialogBase titled with the localized string, and result
        /// changes are raised through it.
        /// </summary>
        public DialogBase DialogBase { get; set; } = new DialogBase
        {
            Title = NorneDex.Desktop.Properties.Strings.Controls_Dialogs_ForgotPassword_Title,
        };

        private CircularProgressBar _circularProgress;
        /// <summary>
        /// Set to the email box in the constructor and readonly, so it cannot be reassigned
        /// afterwards.
        /// </summary>
        public readonly Control FocusControl;

        public ForgotPassword()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the designer's texts.
            InitializeTranslation();
            TextForgotPasswordEmail.EnterKeyPressed += TextForgotPasswordEmail_EnterKeyPressed;
            FocusControl = TextForgotPasswordEmail;
        }

        private void InitializeTranslation()
        {
            LabelForgotPasswordMessage.Text = NorneDex.Desktop.Properties.Strings.Controls_Dialogs_ForgotPassword_Message;
            LabelForgotPasswordEmail.Text = NorneDex.Desktop.Properties.Strings.Controls_Dialogs_ForgotPassword_EmailLabel;
            BtnForgotPasswordSubmit.Text = NorneDex.Desktop.Properties.Strings.Controls_Dialogs_ForgotPassword_SubmitButton;
            BtnForgotPasswordCancel.Text = NorneDex.Desktop.Properties.Strings.Controls_Dialogs_ForgotPassword_CancelButton;
        }

        private async void BtnForgotPasswordSubmit_Click(object sender, EventArgs e)
        {
            await ForgotPasswordSubmit();
        }

        private async void TextForgotPasswordEmail_EnterKeyPressed(object sender, EventArgs e)
        {
            await ForgotPasswordSubmit();
        }

        private async Task ForgotPasswordSubmit()
        {
            // A submit while a request is pending, shown by its spinner, is ignored.
            if (_circularProgress != null)
            {
                return;
            }
            // The trimmed value is both validated and sent, so leading or trailing spaces neither
            // fail the check nor reach the request.
            var email = TextForgotPasswordEmail.Text.Trim();
            if (!CommonValidators.IsValidEmail(email))
            {
                LabelError.Text = NorneDex.Desktop.Properties.Strings.Controls_Dialogs_ForgotPassword_InvalidEmailError;
                LabelError.Show();
                return;
            }
            ShowLoader(BtnForgotPasswordSubmit);
            // A null result and any RecoveryResult other than NoError both end in the same general
            // error message.
            var result = await Context.RalnotixApi.ResetPasswordAsync(email, Context.UserSettings.LanguageCode);
            // The spinner is removed before the result is inspected, so every returned outcome
            // clears the field that the guard checks.
            HideLoader();
            if (result == null)
            {
                LabelError.Text = NorneDex.Desktop.Properties.Strings.Controls_Dialogs_ForgotPassword_GeneralError;
                LabelError.Show();
                return; 
            }
            if (result.RecoveryResult != PasswordRecoveryResult.NoError)
            {
                LabelError.Text = NorneDex.Desktop.Properties.Strings.Controls_Dialogs_ForgotPassword_GeneralError;
                LabelError.Show();
                return;
            }
            // Successfully sent forgot password email
            var uxError = new Error(
                NorneDex.Desktop.Properties.Strings.Controls_Dialogs_ForgotPassword_Success_Body.Replace("[NewLine]", Environment.NewLine),
                NorneDex.Desktop.Properties.Strings.Controls_Dialogs_ForgotPassword_Success_Title,
                11.25f)
            {
                MessageBoxWidth = 520,
            };
            // The success text's "[NewLine]" markers become real line breaks, and the result is
            // set to OK only after this message dialog has finished.
            var dialog = new Dialog(this.ParentForm, uxError, null, 0);
            await dialog.ShowDialogAsync();
            // All done
            this.DialogBase.DialogResult = DialogResult.OK;
        }

        private void BtnForgotPasswordCancel_Click(object sender, EventArgs e)
        {
            this.DialogBase.DialogResult = DialogResult.Cancel;
        }

        private void TextForgotPasswordEmail_TextChanged(object sender, EventArgs e)
        {
            // Any edit hides the error, so an old message does not stay beside changed input.
            LabelError.Hide();
        }

        private void ShowLoader(GradientButton button)
        {
            // The spinner is 30×30, 8 px from the button's left and vertically centred. For the
            // submit button at top 216 with height 44, Y = 216 + 22 − 15 = 223. Its fill colours
            // follow the button's idle or disabled colour.
            _circularProgress = new CircularProgressBar
            {
                Size = new Size
                {
                    Width = 30,
                    Height = 30
                },
                OuterMargin = -4,
                OuterWidth = 4,
                ProgressWidth = 4,
                ProgressColor = button.Enabled ? button.ColorOff1 : button.ColorDisabled,
                OuterColor = Color.FromArgb(217,217,217),
                BackColor = button.Enabled ? button.ColorOff1 : button.ColorDisabled,
                InnerColor = button.Enabled ? button.ColorOff1 : button.ColorDisabled,
                Location = new Point(button.Left + 8, button.Top + button.Height / 2 - 15)
            };
            this.Controls.Add(_circularProgress);
            _circularProgress.BringToFront();
        }
        private void HideLoader()
        {
            // The spinner is removed and disposed, then the field is cleared, and only that lets
            // the next submit past the guard.
            this.Controls.Remove(_circularProgress);
            _circularProgress.Dispose();
            _circularProgress = null;
        }
    }
}
