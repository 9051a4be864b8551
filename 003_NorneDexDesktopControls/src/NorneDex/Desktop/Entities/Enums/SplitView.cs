namespace NorneDex.Desktop.Entities.Enums
{
    /// <summary>
    /// Grid layouts in ascending slot count with consecutive values: the split view steps to a
    /// bigger layout with ++. None is 0, the unset value.
    /// </summary>
    public enum SplitView
    {
        None = 0,
        One,
        TwoByTwo,
        Six,
        Eight,
        ThreeByThree,
        FourByFour
    }
}
