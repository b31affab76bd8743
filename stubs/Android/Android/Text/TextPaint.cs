// Stand-in for Mono.Android (Android.Text.TextPaint): the paint a span draws its text with.
namespace Android.Text
{
    public class TextPaint : Android.Graphics.Paint
    {
    }
}
