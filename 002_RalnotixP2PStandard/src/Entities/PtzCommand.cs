namespace Ralnotix.P2P.Standard.Entities
{
    /// <summary>
    /// The eight pan and tilt directions, then zoom. Values 0 to 9 are the SDK's command codes.
    /// </summary>
    public enum PtzCommand
    {
        Up,
        Down,
        Left,
        Right,
        LeftUp,
        RightUp,
        LeftDown,
        RightDown,
        ZoomIn,
        ZoomOut,
    }
}
