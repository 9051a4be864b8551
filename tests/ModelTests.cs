/*
 * Checks four parts of the desktop model without a server: saving, renaming and deleting a named
 * layout through the save dialog and `Context.Db`; `Cipher` round trips; `UserSettings`
 * persistence; and filtering of the sites tree. The tests share static `Context` state, so each
 * test sets the fields it relies on before building any control.
 */
using NorneDex.Desktop;
using NorneDex.Desktop.Controls.Common;
using NorneDex.Desktop.Controls.Custom;
using NorneDex.Desktop.Controls.Dialogs;
using NorneDex.Desktop.Entities;
using NorneDex.Desktop.Entities.Enums;
using NorneDex.Desktop.Helpers;
using Newtonsoft.Json;
using RC.ApiClient.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ModelTests
    {
        private const string Email = "anna@example.com";

        [Fact]
        public void ASavedLayoutIsFoundRenamedAndDeleted()
        {
            // The stream sits in grid slot 2 and belongs to site 10, while the only session is
            // keyed by site 11. The asserts below can then tell the slot, the stream and the
            // session apart.
            var streams = new List<Tuple<int, StreamConnectionInfo>> { Tuple.Create(2, new StreamConnectionInfo { Uid = "IPC-ENTRANCE-01", ChannelId = 0, SiteId = 10 }) };
            var sessions = new Dictionary<int, SiteSession> { [11] = new SiteSession { SiteId = 11, SessionId = "s" } };
            Context.UserInformation = new UserInfo { Email = Email };
            // `Context.UserInformation` must be set before the dialog saves, because the layouts
            // are then read back by that email.
            var save = Ui.Run(() => new SaveEnvironment(SplitView.Six, streams, sessions));
            Ui.Run(() =>
            {
                Ui.Find<RoundTextbox>(save, "txtName").Text = "Morning";
                Ui.Click(Ui.Find<GradientButton>(save, "BtnSave"));
            });
            Ui.WaitFor(() => save.DialogBase.DialogResult == DialogResult.OK);

            // The saved layouts come back as a dictionary keyed by name. Indexing "Morning" fails
            // the test if the save stored nothing.
            var saved = Ui.Run(() => Context.Db.GetUserEnvironments(Email))["Morning"];
            Assert.Equal(SplitView.Six, saved.SplitView);
            Assert.Equal("IPC-ENTRANCE-01", saved.LiveStreams.Single().Item2.Uid);
            Assert.Equal(2, saved.LiveStreams.Single().Item1);
            Assert.Equal("s", saved.SiteSessions[11].SessionId);

            // A second save under the same name is refused: the error label shows instead. The
            // split view differs from the first save.
            var again = Ui.Run(() => new SaveEnvironment(SplitView.One, streams, sessions));
            Ui.Run(() =>
            {
                Ui.Find<RoundTextbox>(again, "txtName").Text = "Morning";
                Ui.Click(Ui.Find<GradientButton>(again, "BtnSave"));
            });
            Ui.WaitFor(() => Ui.Find<Label>(again, "lblError").Visible);

            Ui.Run(() => Context.Db.EditEnvironmentName(Email, "Morning", "Evening"));
            // After the rename the email holds exactly one layout. This assumes no other layout
            // was stored for this email before the test.
            Assert.Equal(new[] { "Evening" }, Ui.Run(() => Context.Db.GetUserEnvironments(Email)).Keys);
            Ui.Run(() => Context.Db.DeleteEnvironment(Email, "Evening"));
            Assert.Empty(Ui.Run(() => Context.Db.GetUserEnvironments(Email)));
        }

        [Fact]
        public void TheCipherRoundTripsAndAWrongKeyFails()
        {
            var cipher = new Cipher();
            var encrypted = cipher.Encrypt("refresh-token", "fingerprint");
            // Two encryptions of the same text under the same key differ, so each call adds
            // something random to its output.
            Assert.NotEqual(encrypted, cipher.Encrypt("refresh-token", "fingerprint"));
            Assert.Equal("refresh-token", cipher.Decrypt(encrypted, "fingerprint"));
            // Decrypting with any fingerprint other than the one used to encrypt must throw, not
            // return garbage text.
            Assert.Throws<CryptographicException>(() => cipher.Decrypt(encrypted, "other"));
        }

        [Fact]
        public void SettingsAreSavedAndLoaded()
        {
            var settings = new UserSettings { Fingerprint = "fp", HideEmptySites = true, SplitViewSelection = SplitView.Eight, InitialScreen = Tab.Playback };
            UserSettings.SaveSettings(settings).Wait();
            var loaded = UserSettings.LoadSettings();
            // Comparing the JSON of both objects checks every serialized property in one assert.
            Assert.Equal(JsonConvert.SerializeObject(settings), JsonConvert.SerializeObject(loaded));
            File.Delete(UserSettings.SettingsFile);
            // With the file deleted, loading gives default settings, whose split view is
            // `TwoByTwo`.
            Assert.Equal(SplitView.TwoByTwo, UserSettings.LoadSettings().SplitViewSelection);
        }

        [Fact]
        public void TheSitesTreeListsSitesRecordersChannelsAndCamerasAndFiltersThem()
        {
            // The control reads these `Context` fields while it builds the tree, so they are set
            // first.
            Context.UserSettings = new UserSettings();
            Context.ActiveTab = Tab.LiveView;
            Context.Environments = new Dictionary<string, NorneDexEnvironment>();
            Context.Sites = TestServer.Sites();
            var list = Ui.Run(() => new SitesListControl());
            var tree = Ui.Find<TreeView>(list, "sitesTree");
            // Flattens the tree to text, for example "Site(Device/Channel/Channel,Device)". Sites
            // are joined by ";", a site's devices by ",", and each channel is prefixed with "/".
            string Shape() => Ui.Run(() => string.Join(";", tree.Nodes.Cast<TreeNode>().Select(site =>
                site.Text + "(" + string.Join(",", site.Nodes.Cast<TreeNode>().Select(d => d.Text + string.Concat(d.Nodes.Cast<TreeNode>().Select(c => "/" + c.Text)))) + ")")));

            Ui.Run(() => list.PopulateSitesTree());
            Assert.Equal("Head Office(Office NVR/Entrance/Lobby/Corridor/Parking);Warehouse(Warehouse NVR/Gate PTZ);Empty Kiosk()", Shape());

            // The filter ignores case: "LOBBY" keeps only the matching channel, together with the
            // device and site above it.
            Ui.Run(() => list.PopulateSitesTree("LOBBY"));
            Assert.Equal("Head Office(Office NVR/Lobby)", Shape());
            // A match on a site name keeps all of that site's devices and channels.
            Ui.Run(() => list.PopulateSitesTree("office"));
            Assert.Equal("Head Office(Office NVR/Entrance/Lobby/Corridor/Parking)", Shape());
            // A site with no devices is still listed when its name matches.
            Ui.Run(() => list.PopulateSitesTree("kiosk"));
            Assert.Equal("Empty Kiosk()", Shape());

            Context.UserSettings.HideEmptySites = true;
            Context.UserSettings.ShowIpcInSitesList = true;
            // With empty sites hidden, the only match is dropped and the tree is empty.
            Ui.Run(() => list.PopulateSitesTree("kiosk"));
            Assert.Equal("", Shape());
            Ui.Run(() => list.PopulateSitesTree("gate"));
            // With IPC shown, the camera appears a second time, as a direct child of the site with
            // no channels under it.
            Assert.Equal("Warehouse(Warehouse NVR/Gate PTZ,Gate PTZ)", Shape());
        }
    }
}
