// Stand-in for the Android support library (Android.Support.V4.App.FragmentTransaction): a list of add/replace/remove
// operations that its FragmentManager runs after Commit, optionally recorded on the back stack under a name.
using System.Collections.Generic;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentTransaction : Java.Lang.Object
    {
        internal enum Command
        {
            Add,
            Replace,
            Remove,
        }

        internal class Op
        {
            public Command Command;
            public int ContainerId;
            public ViewGroup Container;
            public Fragment Fragment;
            public string Tag;
            public List<Fragment> Removed = new List<Fragment>();
        }

        private readonly FragmentManager _manager;
        private bool _committed;

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
            Ops = new List<Op>();
            Index = -1;
        }

        internal List<Op> Ops { get; private set; }

        internal bool AddedToBackStack { get; private set; }

        internal string Name { get; private set; }

        internal int Index { get; set; }

        public FragmentTransaction Add(Fragment fragment, string tag)
        {
            return AddOp(Command.Add, 0, null, fragment, tag);
        }

        /// <summary>Adds into a given container view (the pager adapters' pages).</summary>
        internal FragmentTransaction Add(ViewGroup container, Fragment fragment, string tag)
        {
            return AddOp(Command.Add, container.Id, container, fragment, tag);
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            return AddOp(Command.Replace, containerViewId, null, fragment, null);
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            return AddOp(Command.Replace, containerViewId, null, fragment, tag);
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            return AddOp(Command.Remove, 0, null, fragment, null);
        }

        public FragmentTransaction AddToBackStack(string name)
        {
            AddedToBackStack = true;
            Name = name;
            return this;
        }

        public int Commit()
        {
            if (_committed)
            {
                // Android throws Java.Lang.IllegalStateException for a second commit, not
                // InvalidOperationException.
                throw new System.InvalidOperationException("commit already called");
            }
            _committed = true;
            return _manager.Enqueue(this);
        }

        public int CommitAllowingStateLoss()
        {
            // Android skips its saved-state check only in this call; the stub's Commit has no such
            // check, so both calls behave alike.
            return Commit();
        }

        private FragmentTransaction AddOp(Command command, int containerId, ViewGroup container, Fragment fragment, string tag)
        {
            Ops.Add(new Op { Command = command, ContainerId = containerId, Container = container, Fragment = fragment, Tag = tag });
            return this;
        }
    }
}
