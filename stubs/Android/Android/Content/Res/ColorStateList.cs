// Stand-in for Mono.Android (Android.Content.Res.ColorStateList): colours chosen by view state.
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

        public int DefaultColor
        {
            get { return GetColorForState(new int[0], _colors.Length > 0 ? _colors[0] : 0); }
        }

        public int GetColorForState(int[] stateSet, int defaultColor)
        {
            for (var i = 0; i < _states.Length && i < _colors.Length; i++)
            {
                if (Matches(_states[i], stateSet))
                {
                    return _colors[i];
                }
            }
            return defaultColor;
        }

        private static bool Matches(int[] spec, int[] stateSet)
        {
            foreach (var state in spec)
            {
                var present = System.Array.IndexOf(stateSet, state < 0 ? -state : state) >= 0;
                if (present == (state < 0))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
