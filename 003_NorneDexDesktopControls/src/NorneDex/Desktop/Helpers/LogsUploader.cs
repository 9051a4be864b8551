using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using NLog;

namespace NorneDex.Desktop.Helpers
{
    public static class LogsUploader
    {
        /// <summary>
        /// The folder the log files are written to (see NLog.config); the Settings dialog measures
        /// and clears the same folder.
        /// </summary>
        public static string LogsFolder => Context.AppDataFolder + @"\Logs";

        /// <summary>
        /// Uploads every file of the logs folder to the logs-upload URL of the settings, each under
        /// the fingerprint and its name. True when all were taken; false on any failure.
        /// </summary>
        public static async Task<bool> UploadLogsToDropbox()
        {
            try
            {
                if (!Directory.Exists(LogsFolder))
                    return true;

                LogManager.Flush();
                using (var client = new HttpClient())
                {
                    foreach (var file in Directory.GetFiles(LogsFolder))
                    {
                        byte[] content;
                        // The current log file is still open for writing.
                        using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                        using (var memory = new MemoryStream())
                        {
                            await stream.CopyToAsync(memory);
                            content = memory.ToArray();
                        }

                        var url = Context.UserSettings.LogsUploadUrl.TrimEnd('/') + "/" + Uri.EscapeDataString($"{Context.UserSettings.Fingerprint}_{Path.GetFileName(file)}");
                        var response = await client.PostAsync(url, new ByteArrayContent(content));
                        if (!response.IsSuccessStatusCode)
                            return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
