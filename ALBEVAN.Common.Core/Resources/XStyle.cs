namespace ALBEVAN.Common.Core.Resources
{
    /// <summary>
    /// Text and background style of a control.
    /// </summary>
    public class XStyle
    {
        public XColor Text { get; set; }

        /// <summary>
        /// Colours that are not set stay null.
        /// </summary>
        public XColor Text_Pressed { get; set; }

        public XColor Text_Disabled { get; set; }

        public XColor Background { get; set; }

        public XColor Background_Pressed { get; set; }

        public XColor Background_Disabled { get; set; }

        public XColor BorderColor { get; set; }

        public XColor BorderColor_Pressed { get; set; }

        /// <summary>
        /// Drawable name used as background instead of the colours; "none" removes the background.
        /// </summary>
        public string BackgroundDrawable { get; set; }

        /// <summary>
        /// Font is an enum, so an unset Font is Swiss, the first member.
        /// </summary>
        public FontType Font { get; set; }

        /// <summary>
        /// Size defaults to 0 when not set.
        /// </summary>
        public float Size { get; set; }
    }
}
