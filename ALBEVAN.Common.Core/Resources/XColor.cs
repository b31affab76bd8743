/*
 * Immutable RGBA colour whose four integer channels are fixed by a constructor; the three-argument
 * constructor makes the colour opaque by passing 255 as alpha.
 */
namespace ALBEVAN.Common.Core.Resources
{
    /// <summary>
    /// Platform-neutral RGBA colour.
    /// </summary>
    public class XColor
    {
        public XColor(int r, int g, int b)
            : this(r, g, b, 255)
        {
        }

        public XColor(int r, int g, int b, int a)
        {
            Red = r;
            Green = g;
            Blue = b;
            Alpha = a;
        }

        public int Red { get; }

        public int Green { get; }

        public int Blue { get; }

        public int Alpha { get; }
    }
}
