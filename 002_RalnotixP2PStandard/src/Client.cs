using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ralnotix.P2P.Standard.NetSDK;

namespace Ralnotix.P2P.Standard
{
    /// <summary>
    /// The P2P service: it starts the SDK and keeps one Device per uid that it connected. One client
    /// is shared by every stream window.
    /// </summary>
    public class Client : IDisposable
    {
        private readonly Dictionary<string, Device> _devices = new Dictionary<string, Device>();
        private readonly int _connectTimeoutMs;
        private bool _connected;

        /// <param name="connectTimeoutMs">How long the SDK waits for a device login; null takes 5 seconds.</param>
        public Client(int? connectTimeoutMs)
        {
            _connectTimeoutMs = connectTimeoutMs ?? 5000;
        }

        public Task<bool> ConnectAsync() => Task.Run(() =>
        {
            lock (_devices)
            {
                if (!_connected)
                    _connected = NetSdk.Init(_connectTimeoutMs);
                return _connected;
            }
        });

        /// <summary>
        /// Returns the connected device, registered for GetDevice, or null when the login fails. The
        /// client connects first if it isn't, so it stays usable after a disconnect.
        /// </summary>
        public async Task<Device> ConnectToDeviceAsync(string uid, string token, int authType)
        {
            if (!await ConnectAsync())
                return null;

            var device = GetDevice(uid) ?? new Device(uid);
            if (!await device.ConnectAsync(token, authType))
                return null;

            lock (_devices)
                _devices[uid] = device;
            return device;
        }

        /// <summary>
        /// The device with that uid, or null for a null or unknown uid.
        /// </summary>
        public Device GetDevice(string uid)
        {
            lock (_devices)
                return uid != null && _devices.TryGetValue(uid, out var device) ? device : null;
        }

        /// <summary>
        /// Logs out every device of this client and forgets them.
        /// </summary>
        public Task DisconnectAsync() => Task.Run(() => Disconnect());

        public void Dispose() => Disconnect();

        private void Disconnect()
        {
            lock (_devices)
            {
                foreach (var device in _devices.Values)
                    device.Logout();
                _devices.Clear();
                _connected = false;
            }
        }
    }
}
