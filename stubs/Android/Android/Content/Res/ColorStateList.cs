// Stand-in for Mono.Android (Android.Content.Res.ColorStateList): colours by view state, as a text view is given them.
namespace Android.Content.Res
{
    public class ColorStateList : Java.Lang.Object
    {
        private readonly int[][] _states;
        private readonly int[] _colors;

        public ColorStateList(int[][] states, int[] colors)
        {
            _states = states;
            _colors = colors;
        }
    }
}
