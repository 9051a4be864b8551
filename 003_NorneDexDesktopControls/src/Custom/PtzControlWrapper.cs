using System.Threading.Tasks;
using Ralnotix.P2P.Standard;
using Ralnotix.P2P.Standard.Entities;

namespace NorneDex.Desktop.Controls.Custom
{
    /// <summary>
    /// Drives the PTZ of one device channel from the actions of the PTZ pad.
    /// </summary>
    public class PtzControlWrapper
    {
        private readonly DevicePtz _ptz;
        private readonly int _channelId;

        public PtzControlWrapper(DevicePtz ptz, int channelId)
        {
            _ptz = ptz;
            _channelId = channelId;
        }

        /// <summary>
        /// Starts the action's move or zoom, or stops it; false for Unknown or when the device refuses.
        /// </summary>
        public Task<bool> Execute(PtzControls.PtzAction action, bool stop)
        {
            PtzCommand command;
            switch (action)
            {
                case PtzControls.PtzAction.MoveLeft: command = PtzCommand.Left; break;
                case PtzControls.PtzAction.MoveRight: command = PtzCommand.Right; break;
                case PtzControls.PtzAction.MoveUp: command = PtzCommand.Up; break;
                case PtzControls.PtzAction.MoveDown: command = PtzCommand.Down; break;
                case PtzControls.PtzAction.MoveLeftUp: command = PtzCommand.LeftUp; break;
                case PtzControls.PtzAction.MoveLeftDown: command = PtzCommand.LeftDown; break;
                case PtzControls.PtzAction.MoveRightUp: command = PtzCommand.RightUp; break;
                case PtzControls.PtzAction.MoveRightDown: command = PtzCommand.RightDown; break;
                case PtzControls.PtzAction.ZoomIn: command = PtzCommand.ZoomIn; break;
                case PtzControls.PtzAction.ZoomOut: command = PtzCommand.ZoomOut; break;
                default: return Task.FromResult(false);
            }
            return stop ? _ptz.StopAsync(command, _channelId) : _ptz.StartAsync(command, _channelId);
        }
    }
}
