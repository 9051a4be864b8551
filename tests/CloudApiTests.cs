/*
 * Runs the cloud API client and the update service against a TestServer that each test starts,
 * sometimes with edited data, and disposes at the end. Most tests log in with the fixed account
 * and "fp" as fingerprint, then check the returned status codes or entities. Calls made against
 * TestServer.DownUrl check the results when no server answers.
 */
using NorneDex.Desktop;
using RC.ApiClient;
using RC.ApiClient.Entities;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    public class CloudApiTests
    {
        private const string Email = "anna@example.com";
        private const string Password = "Camera#2026";

        [Fact]
        public async Task PasswordLoginAcceptsTheRightPasswordAndTellsWrongFromLocked()
        {
            // With two attempts allowed, the calls go like this: the right password gets 200, the
            // first wrong one 401, and the second wrong one 403. After that even the right
            // password gets 403.
            using var server = TestServer.Start(data => data["maxLoginAttempts"] = 2);
            var api = new RalnotixCloudApi(server.BaseUrl);

            var ok = await api.Login(Email, Password, "fp");
            Assert.Equal(200, ok.Status);
            Assert.False(string.IsNullOrEmpty(ok.Response.RefreshToken));

            Assert.Equal(401, (await api.Login(Email, "wrong", "fp")).Status);
            // The test expects a failed login to leave the client without a usable session, though
            // the earlier login had succeeded, so user information comes back null.
            Assert.Null(await api.GetUserInformation());
            Assert.Equal(403, (await api.Login(Email, "wrong", "fp")).Status);
            Assert.Equal(403, (await api.Login(Email, Password, "fp")).Status);
            // The second account of the data is refused with 403 as well.
            Assert.Equal(403, (await api.Login("bob@example.com", "Bob#2026", "fp")).Status);
        }

        [Fact]
        public async Task RefreshTokenLoginOpensASessionAndAnUnknownTokenIsRefused()
        {
            using var server = TestServer.Start();
            // The refresh token comes from a separate client instance, so the second client's
            // session rests on the token alone.
            var refreshToken = (await new RalnotixCloudApi(server.BaseUrl).Login(Email, Password, "fp")).Response.RefreshToken;

            var api = new RalnotixCloudApi(server.BaseUrl);
            Assert.Equal(200, (await api.Login(refreshToken, "fp")).Status);
            Assert.Equal(Email, (await api.GetUserInformation()).Email);
            // A token the server never issued gets 401.
            Assert.Equal(401, (await api.Login("unknown", "fp")).Status);
        }

        [Fact]
        public async Task AnExpiredAccessTokenIsRenewedBeforeTheNextCall()
        {
            using var server = TestServer.Start(data => data["accessTokenSeconds"] = 1);
            var api = new RalnotixCloudApi(server.BaseUrl);
            await api.Login(Email, Password, "fp");
            // The 1.5 s pause outlasts the 1 s access-token lifetime by half a second, so the next
            // call only succeeds if the client renews the token first.
            Thread.Sleep(1500);
            Assert.Equal(7, (await api.GetUserInformation()).UserId);
        }

        [Fact]
        public async Task UserInformationAndSitesWithTheirDevices()
        {
            using var server = TestServer.Start();
            var api = new RalnotixCloudApi(server.BaseUrl);
            await api.Login(Email, Password, "fp");

            var user = await api.GetUserInformation();
            Assert.Equal("Anna Berg", user.Name);
            // The photo address is built on the server's own base URL.
            Assert.StartsWith(server.BaseUrl, user.ProfilePhotoUri);

            var sites = await api.GetSitesWithP2P();
            var office = sites.Single(s => s.Name == "Head Office");
            Assert.Equal("NVR-OFFICE-0001", office.Nvrs.Single().P2pUid);
            Assert.Equal((short)2, office.Cameras.Single(c => c.Name == "Corridor").NvrChannelNo);
            // Warehouse is the site that requires a PIN.
            Assert.True(sites.Single(s => s.Name == "Warehouse").RequirePin);
        }

        [Fact]
        public async Task SitePinLoginAndP2PSessionsOfCamerasAndRecorders()
        {
            using var server = TestServer.Start();
            var api = new RalnotixCloudApi(server.BaseUrl);
            await api.Login(Email, Password, "fp");

            // Site 11 requires a PIN. A wrong PIN gives no site session, and a camera session
            // asked for without a site session id is refused with null.
            Assert.Null(await api.LoginToSite(11, "0000"));
            Assert.Null(await api.GetIpcP2PSession(11, 1100, null));
            var siteSession = await api.LoginToSite(11, "4321");
            var gate = await api.GetIpcP2PSession(11, 1100, siteSession.SessionId);
            Assert.Equal("IPC-GATE-01", gate.P2pUid);
            Assert.False(string.IsNullOrEmpty(gate.AuthenticationToken));

            // Site 10 needs no PIN, so a null session id is accepted. The auth type 19 equals the
            // value the device tests pass when connecting.
            var nvr = await api.GetNvrP2PSession(10, 100, null);
            Assert.Equal("NVR-OFFICE-0001", nvr.P2pUid);
            Assert.Equal(19, nvr.AuthType);
        }

        [Fact]
        public async Task PasswordResetMapsEachReply()
        {
            using var server = TestServer.Start();
            var api = new RalnotixCloudApi(server.BaseUrl);
            // Each reply maps to its own result: a known address gives NoError, a malformed one
            // InvalidModelState, an unknown one Error, and an unreachable server InternalError.
            Assert.Equal(PasswordRecoveryResult.NoError, (await api.ResetPasswordAsync(Email, "en-US")).RecoveryResult);
            Assert.Equal(PasswordRecoveryResult.InvalidModelState, (await api.ResetPasswordAsync("not-an-email", "en-US")).RecoveryResult);
            Assert.Equal(PasswordRecoveryResult.Error, (await api.ResetPasswordAsync("nobody@example.com", "en-US")).RecoveryResult);
            Assert.Equal(PasswordRecoveryResult.InternalError,
                (await new RalnotixCloudApi(TestServer.DownUrl).ResetPasswordAsync(Email, "en-US")).RecoveryResult);
        }

        [Fact]
        public async Task UpdateCheckTellsNewerFromSameVersionAndNullWhenDown()
        {
            using var server = TestServer.Start();
            var service = new RalnotixAutoUpdateService(server.BaseUrl);

            // Version 1.0.0 is behind, so LatestVersion is false and the download URL points at
            // the server's files path. At 2.0.0 LatestVersion is true, and an unreachable server
            // gives null instead of a result.
            var newer = await service.CheckForUpdates("NorneDex Desktop", "Windows 64-bit", "1.0.0");
            Assert.False(newer.LatestVersion);
            Assert.Equal(server.BaseUrl + "files/NorneDexDesktop-2.0.0.msi", newer.UpdateInfo.DownloadURL);
            Assert.True((await service.CheckForUpdates("NorneDex Desktop", "Windows 64-bit", "2.0.0")).LatestVersion);
            Assert.Null(await new RalnotixAutoUpdateService(TestServer.DownUrl).CheckForUpdates("NorneDex Desktop", "Windows 64-bit", "1.0.0"));
        }
    }
}
