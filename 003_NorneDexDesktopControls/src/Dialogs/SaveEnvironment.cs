/*
 * Dialog content that asks for a layout name and either hands it back as a rename or stores the
 * current environment under it. The constructor picks the mode: the string overload edits an
 * existing name, and the other builds an environment from a split view, live streams and site
 * sessions. The Save button and the Enter key both reach DoSaveEnvironment, which rejects names
 * the user already has and sets DialogBase.DialogResult to OK on success; Cancel sets it to
 * Cancel.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Interfaces;
using NorneDex.Desktop.Properties;

namespace NorneDex.Desktop.Controls.Dialogs {
    public partial class SaveEnvironment : UserControl, IDialogContent {
        /// <summary>
        /// True only from the string constructor; in that mode _environment stays null and is never
        /// serialized.
        /// </summary>
        private readonly bool _editNameOnly;
        private readonly string _envName;
        private readonly NorneDexEnvironment _environment;
        public readonly Control FocusControl;

        public string NewName { get; set; }

        public DialogBase DialogBase { get; set; } = new DialogBase { Title = Strings.Controls_Dialogs_SaveEnvironment_Title };

        public SaveEnvironment(string envName) {
            _editNameOnly = true;
            _envName = envName;
            InitializeComponent();
            InitializeTranslation();
            FocusControl = txtName;
        }

        public SaveEnvironment(SplitView splitView, List<Tuple<int, StreamConnectionInfo>> liveStreams, Dictionary<int, SiteSession> siteSessions) {
            _environment = new NorneDexEnvironment { SplitView = splitView, LiveStreams = liveStreams, SiteSessions = siteSessions };

            InitializeComponent();
            InitializeTranslation();
            FocusControl = txtName;
        }

        private void InitializeTranslation() {
            lblName.Text = Strings.Controls_Dialogs_SaveEnvironment_Message;
            txtName.HintText = Strings.Controls_Dialogs_SaveEnvironment_LayoutName;
            lblError.Text = Strings.Controls_Dialogs_SaveEnvironment_NameAlreadyUsedError;
            BtnSave.Text = Strings.Controls_Dialogs_SaveEnvironment_SaveButton;
            BtnCancel.Text = Strings.Controls_Dialogs_SaveEnvironment_CancelButton;
        }

        private void SaveEnvironment_Load(object sender, EventArgs e) {
            if (_editNameOnly) {
                txtName.Focus();
                txtName.Text = _envName;
            }
        }

        private async void BtnSave_Click(object sender, EventArgs e) {
            await DoSaveEnvironment();
        }

        private void BtnCancel_Click(object sender, EventArgs e) {
            DialogBase.DialogResult = DialogResult.Cancel;
        }

        private void TxtName_TextChanged(object sender, EventArgs e) {
            lblError.Hide();
            // Trimming means an all-space name such as "   " gives length 0 and disables Save; the
            // hint comparison also rejects the hint text itself.
            BtnSave.Enabled = txtName.Text.Trim().Length > 0 && txtName.Text != txtName.HintText;
        }

        private async void TxtName_EnterKeyPressed(object sender, EventArgs e) {
            // Enter saves only when Save is enabled, so it follows the same text rules as the
            // button.
            if (BtnSave.Enabled) {
                await DoSaveEnvironment();
            }
        }

        private async Task DoSaveEnvironment() {
            string name = txtName.Text.Trim();
            if (string.IsNullOrEmpty(name))
                return;

            // A non-empty stored payload means the name is taken for this user, even if it is the
            // current name in rename mode; the error shows and the dialog stays open.
            if (!string.IsNullOrEmpty(await Context.Db.GetEnvironment(Context.UserInformation.Email, name))) {
                lblError.Show();
                return;
            }

            // Rename mode writes nothing to the database; the caller reads NewName after OK.
            if (_editNameOnly)
                NewName = name;
            else {
                string payload = JsonConvert.SerializeObject(_environment);
                await Context.Db.AddUserEnvironment(name, Context.UserInformation.Email, payload);
            }

            DialogBase.DialogResult = DialogResult.OK;
        }
    }
}
