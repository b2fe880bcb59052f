namespace AppClient
{
    /// <summary>
    /// Frame command codes used by the pages.
    /// </summary>
    public enum Cmd : ushort
    {
        /// <summary>Write a parameter.</summary>
        DevGain = 5,
        /// <summary>Delete a saved preset.</summary>
        PresetDel = 0x0B
    }
}
