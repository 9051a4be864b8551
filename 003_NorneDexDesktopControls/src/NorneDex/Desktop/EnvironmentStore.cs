using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using NorneDex.Desktop.Entities;

namespace NorneDex.Desktop
{
    /// <summary>
    /// The saved layouts of each user e-mail, by layout name, each stored as the JSON of a
    /// NorneDexEnvironment in one file of the application data folder.
    /// </summary>
    public class EnvironmentStore
    {
        private readonly object _fileLock = new object();

        public static string StoreFile => Path.Combine(Context.AppDataFolder, "environments.json");

        /// <summary>
        /// The stored JSON of the layout, or null when the user has no layout of that name.
        /// </summary>
        public Task<string> GetEnvironment(string user, string envName) =>
            Change(store => Layouts(store, user).TryGetValue(envName, out var payload) ? payload : null, false);

        public Task AddUserEnvironment(string envName, string user, string payload) =>
            Change(store => Layouts(store, user)[envName] = payload);

        /// <summary>
        /// The user's layouts by name; empty when there are none.
        /// </summary>
        public Task<Dictionary<string, NorneDexEnvironment>> GetUserEnvironments(string user) =>
            Change(store => Layouts(store, user).ToDictionary(l => l.Key, l => JsonConvert.DeserializeObject<NorneDexEnvironment>(l.Value)), false);

        public Task DeleteEnvironment(string user, string envName) =>
            Change(store => Layouts(store, user).Remove(envName));

        public Task EditEnvironmentName(string user, string oldEnvName, string newEnvName) => Change(store =>
        {
            var layouts = Layouts(store, user);
            if (layouts.TryGetValue(oldEnvName, out var payload) && layouts.Remove(oldEnvName))
                layouts[newEnvName] = payload;
            return true;
        });

        private static Dictionary<string, string> Layouts(Dictionary<string, Dictionary<string, string>> store, string user)
        {
            if (!store.TryGetValue(user, out var layouts))
                store[user] = layouts = new Dictionary<string, string>();
            return layouts;
        }

        /// <summary>
        /// Reads the store, applies the change and, when asked, writes it back, one call at a time.
        /// </summary>
        private Task<T> Change<T>(Func<Dictionary<string, Dictionary<string, string>>, T> change, bool save = true) => Task.Run(() =>
        {
            lock (_fileLock)
            {
                var store = File.Exists(StoreFile)
                    ? JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(StoreFile))
                    : new Dictionary<string, Dictionary<string, string>>();
                var result = change(store);
                if (save)
                {
                    Directory.CreateDirectory(Context.AppDataFolder);
                    File.WriteAllText(StoreFile, JsonConvert.SerializeObject(store, Formatting.Indented));
                }
                return result;
            }
        });
    }
}
