// Working replacement for LightMock: how many times Assert expects a call.
namespace LightMock
{
    public class Invoked
    {
        private readonly int _min;
        private readonly int _max;

        private Invoked(int min, int max)
        {
            _min = min;
            _max = max;
        }

        public static Invoked Once
        {
            get { return new Invoked(1, 1); }
        }

        public static Invoked Never
        {
            get { return new Invoked(0, 0); }
        }

        public static Invoked AtLeastOnce
        {
            get { return new Invoked(1, int.MaxValue); }
        }

        public static Invoked Exactly(int times)
        {
            return new Invoked(times, times);
        }

        internal bool Matches(int count)
        {
            return count >= _min && count <= _max;
        }

        public override string ToString()
        {
            return _max == int.MaxValue ? "at least " + _min : _min == _max ? "exactly " + _min : _min + " to " + _max;
        }
    }
}
