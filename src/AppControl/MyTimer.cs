namespace AppControl
{
    /// <summary>
    /// A System.Timers.Timer that carries what the page that arms it wants sent when it fires.
    /// </summary>
    public class MyTimer : System.Timers.Timer
    {
        /// <summary>
        /// Channel the pending send is for.
        /// </summary>
        public string Channel { get; set; }

        /// <summary>
        /// EQ band the pending send is for.
        /// </summary>
        public int EqIndex { get; set; }

        /// <summary>
        /// Filter the pending send is for: "H" high-pass, "L" low-pass.
        /// </summary>
        public string HlpfType { get; set; }

        /// <summary>
        /// Any other data of the page.
        /// </summary>
        public object Tag { get; set; }
    }
}
