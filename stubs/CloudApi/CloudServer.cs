// Stand-in for the cloud API server that NorneDex Desktop signs in to (a sign-in and data service
// that can't be had here). A small HTTP server on 127.0.0.1 whose answers are computed from a JSON
// data file: users and passwords, their sites with cameras, NVRs and PINs, the latest versions and
// the files it serves. It checks passwords and login attempts, the tokens it issued, site PINs and
// the e-mail of a password reset, and stores uploaded log files in a folder.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace CloudApi
{
    public class CloudServer : IDisposable
    {
        private class Grant
        {
            public JObject User;
            public int SiteId;
            public DateTime Expires;
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly JObject _data;
        private readonly string _filesFolder;
        private readonly Dictionary<string, Grant> _accessTokens = new Dictionary<string, Grant>();
        private readonly Dictionary<string, Grant> _refreshTokens = new Dictionary<string, Grant>();
        private readonly Dictionary<string, Grant> _siteSessions = new Dictionary<string, Grant>();
        private readonly Dictionary<string, int> _failedLogins = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        /// <param name="data">The parsed data file.</param>
        /// <param name="filesFolder">The folder of the files served under /files/.</param>
        public CloudServer(int port, JObject data, string filesFolder, string uploadsFolder)
        {
            _data = data;
            _filesFolder = filesFolder;
            UploadsFolder = uploadsFolder;
            BaseUrl = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(BaseUrl);
        }

        public string BaseUrl { get; }

        public string UploadsFolder { get; }

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            var dataFile = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            var uploads = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uploads");
            var files = Path.Combine(Path.GetDirectoryName(dataFile), "files");
            using (var server = new CloudServer(port, JObject.Parse(File.ReadAllText(dataFile)), files, uploads))
            {
                server.Start();
                Console.WriteLine("Cloud API stand-in listening on " + server.BaseUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await _listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    _ = Task.Run(() => Handle(context));
                }
            });
        }

        public void Dispose() => _listener.Close();

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                var path = request.Url.AbsolutePath.Trim('/');
                byte[] body;
                using (var memory = new MemoryStream())
                {
                    request.InputStream.CopyTo(memory);
                    body = memory.ToArray();
                }

                if (path.StartsWith("files/", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "GET")
                {
                    var file = Path.Combine(_filesFolder, Path.GetFileName(path));
                    if (File.Exists(file))
                        Reply(response, 200, File.ReadAllBytes(file), "application/octet-stream");
                    else
                        Reply(response, 404, new JObject { ["status"] = 404 });
                    return;
                }
                if (path.StartsWith("logs/", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "POST")
                {
                    Directory.CreateDirectory(UploadsFolder);
                    File.WriteAllBytes(Path.Combine(UploadsFolder, Path.GetFileName(path)), body);
                    Reply(response, 200, new JObject { ["status"] = 200 });
                    return;
                }

                var json = body.Length > 0 ? JObject.Parse(Encoding.UTF8.GetString(body)) : new JObject();
                JObject reply;
                lock (_data)
                    reply = Route(request, path, json);
                Reply(response, (int)reply["httpStatus"], reply);
            }
            catch (Exception ex)
            {
                Reply(response, 500, new JObject { ["status"] = 500, ["errorText"] = ex.Message });
            }
        }

        private JObject Route(HttpListenerRequest request, string path, JObject body)
        {
            var verb = request.HttpMethod;
            if (verb == "POST" && path.Equals("auth/login", StringComparison.OrdinalIgnoreCase))
                return PasswordLogin(Text(body, "username"), Text(body, "password"));
            if (verb == "POST" && path.Equals("auth/tokenrefresh", StringComparison.OrdinalIgnoreCase))
                return RefreshLogin(request.QueryString["refreshToken"]);
            if (verb == "PUT" && path.Equals("ic/user/PasswordReset", StringComparison.OrdinalIgnoreCase))
                return PasswordReset(body);
            if (verb == "POST" && path.Equals("AutoUpdate/QueryLatestVersion", StringComparison.OrdinalIgnoreCase))
                return LatestVersion(body);

            // Every other ic/ and wuws/ call needs a bearer token this server issued.
            var user = Bearer(request);
            if (user == null)
                return Status(401, "Unauthorized");
            if (verb == "GET" && path.Equals("ic/user/info", StringComparison.OrdinalIgnoreCase))
                return Ok(UserInfo(user));
            if (verb == "GET" && path.Equals("wuws/camera/GetAll", StringComparison.OrdinalIgnoreCase))
                return Ok(new JArray(Sites(user).Select(PublicSite)));

            var match = Regex.Match(path, @"^wuws/site/(\d+)/(Login|camera/(\d+)/NewP2PSession|nvr/(\d+)/p2pSession)$", RegexOptions.IgnoreCase);
            if (verb != "POST" || !match.Success)
                return Status(404, "Not found");
            var site = Sites(user).FirstOrDefault(s => (int)s["id"] == int.Parse(match.Groups[1].Value));
            if (site == null)
                return Status(404, "Unknown site");
            if (match.Groups[2].Value.Equals("Login", StringComparison.OrdinalIgnoreCase))
                return SiteLogin(user, site, Text(body, "PinCode"));

            if ((bool?)site["requirePin"] == true && !(Valid(_siteSessions, Text(body, "siteSessionToken"), out var session) && session.SiteId == (int)site["id"]))
                return Status(401, "Site session required");
            var isCamera = match.Groups[3].Success;
            var device = ((site[isCamera ? "cameras" : "nvrs"] as JArray) ?? new JArray()).FirstOrDefault(d => (int)d["id"] == int.Parse(match.Groups[isCamera ? 3 : 4].Value));
            if (device == null)
                return Status(404, "Unknown device");
            return Ok(new JObject
            {
                ["p2pUid"] = device["p2pUid"],
                ["authenticationToken"] = NewToken(),
                ["p2pSessionTimeOut"] = (int)_data["p2pSessionSeconds"],
                ["authType"] = 19,
                // A camera's own session shows its only channel; a recorder's leaves the channel to the caller.
                ["channelNo"] = isCamera ? (JToken)0 : null
            });
        }

        private JObject PasswordLogin(string email, string password)
        {
            var user = Users().FirstOrDefault(u => string.Equals((string)u["email"], email, StringComparison.OrdinalIgnoreCase));
            var maxAttempts = (int)_data["maxLoginAttempts"];
            _failedLogins.TryGetValue(email ?? "", out var failed);
            if ((bool?)user?["locked"] == true || failed >= maxAttempts)
                return Status(403, "Account locked");
            if (user == null || (string)user["password"] != password)
            {
                _failedLogins[email ?? ""] = ++failed;
                if (failed >= maxAttempts)
                    return Status(403, "Account locked");
                var reply = Status(401, "Wrong user name or password");
                reply["currentLoginAttempt"] = failed;
                reply["maxLoginAttempts"] = maxAttempts;
                return reply;
            }
            _failedLogins.Remove(email);

            var refreshToken = NewToken();
            _refreshTokens[refreshToken] = new Grant { User = user, Expires = DateTime.UtcNow.AddSeconds((int)_data["refreshTokenSeconds"]) };
            return Tokens(user, refreshToken);
        }

        private JObject RefreshLogin(string refreshToken)
        {
            if (!Valid(_refreshTokens, refreshToken, out var grant))
                return Status(401, "Session expired");
            return Tokens(grant.User, refreshToken);
        }

        private JObject Tokens(JObject user, string refreshToken)
        {
            var accessToken = NewToken();
            var expires = DateTime.UtcNow.AddSeconds((int)_data["accessTokenSeconds"]);
            _accessTokens[accessToken] = new Grant { User = user, Expires = expires };
            return Ok(new JObject
            {
                ["accessToken"] = accessToken,
                ["expiresAt"] = expires,
                ["tokenType"] = "Bearer",
                ["refreshToken"] = refreshToken
            });
        }

        private JObject SiteLogin(JObject user, JObject site, string pin)
        {
            if ((string)site["pin"] != null && (string)site["pin"] != pin)
                return Status(401, "Wrong PIN code");
            var sessionId = NewToken();
            var expires = DateTime.UtcNow.AddSeconds((int)_data["siteSessionSeconds"]);
            _siteSessions[sessionId] = new Grant { User = user, SiteId = (int)site["id"], Expires = expires };
            return Ok(new JObject { ["sessionId"] = sessionId, ["expiresAt"] = expires, ["cpId"] = site["id"].ToString() });
        }

        private JObject PasswordReset(JObject body)
        {
            var email = Text(body, "email") ?? "";
            if (Text(body, "appId") != (string)_data["appId"])
                return Detailed(422, "36", "Unknown application");
            if (!Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            {
                var reply = Detailed(422, "0", "Invalid model state");
                reply["validationErrors"] = new JArray(new JObject { ["field"] = "Email", ["validationFailed"] = 2, ["errorText"] = "Not an e-mail address" });
                return reply;
            }
            if (!Users().Any(u => string.Equals((string)u["email"], email, StringComparison.OrdinalIgnoreCase)))
                return Detailed(422, "14", "User not found");
            return Detailed(200, null, null);
        }

        private JObject LatestVersion(JObject body)
        {
            var version = (_data["latestVersions"] as JArray)?.FirstOrDefault(v =>
                string.Equals((string)v["productName"], Text(body, "productName"), StringComparison.OrdinalIgnoreCase));
            if (version == null)
                return new JObject { ["httpStatus"] = 404 };
            var reply = (JObject)version.DeepClone();
            reply["downloadURL"] = BaseUrl + (string)version["downloadURL"];
            reply["httpStatus"] = 200;
            return reply;
        }

        private JObject UserInfo(JObject user)
        {
            var info = (JObject)user["info"].DeepClone();
            info["email"] = user["email"];
            if (info["profilePhotoUri"] != null)
                info["profilePhotoUri"] = BaseUrl + (string)info["profilePhotoUri"];
            return info;
        }

        /// <summary>A site as the API lists it: without its PIN and without the cameras' P2P uids.</summary>
        private static JObject PublicSite(JObject site)
        {
            var copy = (JObject)site.DeepClone();
            copy.Remove("pin");
            foreach (var camera in copy["cameras"] ?? new JArray())
                ((JObject)camera).Remove("p2pUid");
            return copy;
        }

        /// <summary>A field of a request body, whatever the case of its name.</summary>
        private static string Text(JObject body, string name) => (string)body.GetValue(name, StringComparison.OrdinalIgnoreCase);

        private IEnumerable<JObject> Users() => _data["users"].Cast<JObject>();

        private static IEnumerable<JObject> Sites(JObject user) => (user["sites"] ?? new JArray()).Cast<JObject>();

        private JObject Bearer(HttpListenerRequest request)
        {
            var header = request.Headers["Authorization"] ?? "";
            return header.StartsWith("Bearer ") && Valid(_accessTokens, header.Substring(7), out var grant) ? grant.User : null;
        }

        private static bool Valid(Dictionary<string, Grant> grants, string token, out Grant grant) =>
            grants.TryGetValue(token ?? "", out grant) && grant.Expires > DateTime.UtcNow;

        private static string NewToken() => Guid.NewGuid().ToString("N");

        private static JObject Ok(JToken response) => new JObject { ["httpStatus"] = 200, ["status"] = 200, ["response"] = response };

        private static JObject Status(int status, string errorText) =>
            new JObject { ["httpStatus"] = status, ["status"] = status, ["errorText"] = errorText, ["response"] = null };

        /// <summary>A reply whose status travels in the body, with HTTP 200.</summary>
        private static JObject Detailed(int status, string code, string errorText) =>
            new JObject { ["httpStatus"] = 200, ["status"] = status, ["errorTextCodeID"] = code, ["errorText"] = errorText };

        private static void Reply(HttpListenerResponse response, int status, JObject json)
        {
            json.Remove("httpStatus");
            Reply(response, status, Encoding.UTF8.GetBytes(json.ToString(Formatting.None)), "application/json");
        }

        private static void Reply(HttpListenerResponse response, int status, byte[] content, string contentType)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
            response.Close();
        }
    }
}
