using System;
using System.Threading.Tasks;
using Ralnotix.P2P.Standard.Entities;
using Ralnotix.P2P.Standard.NetSDK;

namespace Ralnotix.P2P.Standard
{
    /// <summary>
    /// Pan, tilt and zoom of a device that has them. A command moves until its stop is sent.
    /// </summary>
    public class DevicePtz
    {
        private readonly IntPtr _login;

        internal DevicePtz(IntPtr login)
        {
            _login = login;
        }

        public Task<bool> StartAsync(PtzCommand command, int channelId) =>
            Task.Run(() => NetSdk.PtzControl(_login, channelId, (int)command, false));

        public Task<bool> StopAsync(PtzCommand command, int channelId) =>
            Task.Run(() => NetSdk.PtzControl(_login, channelId, (int)command, true));
    }
}
