using Newtonsoft.Json;
using RC.ApiClient.Entities;
using Rest.Net;
using Rest.Net.Interfaces;
using System;
using System.Threading.Tasks;

namespace RC.ApiClient
{
    /// <summary>
    /// Asks the update server for the newest version available for a product and device type.
    /// </summary>
    public class RalnotixAutoUpdateService
    {
        private readonly RestClient _restClient;

        public RalnotixAutoUpdateService(string url)
        {
            _restClient = new RestClient(url);
        }

        /// <summary>
        /// Service that queries whether there is a new version for the product we manage update for,
        /// and returns the most updated version for the current device
        /// </summary>
        /// <param name="productName">The name of the product/software</param>
        /// <param name="deviceType">Type of device</param>
        /// <param name="currentVersionName">The current version of this version/software that runs now</param>
        /// <returns>NULL is case of error, else response that symbols if there is a new critical/optional version and more info about the updated version</returns>
        public async Task<VersionUpdateResponse> CheckForUpdates(string productName, string deviceType, string currentVersionName)
        {
            try
            {
                // true asks for authentication, but this client never has one set here, so the
                // request goes out anonymously.
                var response = await _restClient.PostAsync<VersionUpdateInfo>("AutoUpdate/QueryLatestVersion", new
                {
                    productName = productName,
                    deviceType = deviceType,
                    versionName = currentVersionName
                }, true);

                // Add extra layer of abstraction in order to enable easy extend in the future
                var result = new VersionUpdateResponse
                {
                    UpdateInfo = response.Data
                };

                // This is an exact string match with the current version. If the server returns no
                // version, LatestVersion stays at its default of true, meaning "no update".
                if (response.Data != null && response.Data.VersionName != null)
                    result.LatestVersion = response.Data.VersionName == currentVersionName;

                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}
