namespace AppControl
{
    /// <summary>
    /// Mouse state of a button or a graph handle.
    /// </summary>
    public enum ControlState
    {
        Normal,
        Hover,
        Pressed
    }
}
