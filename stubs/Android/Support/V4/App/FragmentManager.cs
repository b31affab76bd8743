// Stand-in for the Android support library (Android.Support.V4.App.FragmentManager): the fragments of an activity
// (or of a parent fragment), moved with their host's state, their views put into their container views, and a real
// back stack of committed transactions that pops by reversing them.
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity _activity;
        private readonly Fragment _parent;
        private readonly List<Fragment> _added = new List<Fragment>();
        private readonly List<FragmentTransaction> _backStack = new List<FragmentTransaction>();
        private readonly List<FragmentTransaction> _pending = new List<FragmentTransaction>();
        private Fragment.FragmentState _state;
        private bool _executing;

        public interface IBackStackEntry
        {
            int Id { get; }

            string Name { get; }
        }

        internal FragmentManager(FragmentActivity activity, Fragment parent)
        {
            _activity = activity;
            _parent = parent;
        }

        public IList<Fragment> Fragments
        {
            get { return _added.ToList(); }
        }

        public int BackStackEntryCount
        {
            get { return _backStack.Count; }
        }

        public IBackStackEntry GetBackStackEntryAt(int index)
        {
            return new BackStackEntry(_backStack[index]);
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        public FragmentTransaction OpenTransaction()
        {
            return BeginTransaction();
        }

        public Fragment FindFragmentByTag(string tag)
        {
            // This searches only added fragments; the support library also finds fragments that
            // were removed but kept on the back stack.
            return _added.LastOrDefault(f => f.Tag == tag);
        }

        public bool ExecutePendingTransactions()
        {
            // A nested call returns false here; the support library throws IllegalStateException
            // when transactions are executed while it is already executing them.
            if (_executing || Activity == null || _state == Fragment.FragmentState.Initializing)
            {
                return false;
            }
            var didSomething = false;
            _executing = true;
            try
            {
                while (_pending.Count > 0)
                {
                    var transaction = _pending[0];
                    _pending.RemoveAt(0);
                    Run(transaction);
                    didSomething = true;
                }
            }
            finally
            {
                _executing = false;
            }
            return didSomething;
        }

        public bool PopBackStackImmediate()
        {
            return PopBackStackImmediate(null, 0);
        }

        public bool PopBackStackImmediate(string name, int flags)
        {
            ExecutePendingTransactions();
            var inclusive = (flags & (int)Android.App.PopBackStackFlags.Inclusive) != 0;
            int keep;
            if (name == null && !inclusive)
            {
                keep = _backStack.Count - 1;
                if (keep < 0)
                {
                    return false;
                }
            }
            else if (name == null)
            {
                keep = 0;
            }
            else
            {
                keep = _backStack.FindLastIndex(t => t.Name == name);
                if (keep < 0)
                {
                    return false;
                }
                if (inclusive)
                {
                    while (keep > 0 && _backStack[keep - 1].Name == name)
                    {
                        keep--;
                    }
                }
                else
                {
                    keep++;
                }
            }
            if (keep >= _backStack.Count)
            {
                return false;
            }
            _executing = true;
            try
            {
                while (_backStack.Count > keep)
                {
                    var transaction = _backStack[_backStack.Count - 1];
                    _backStack.RemoveAt(_backStack.Count - 1);
                    Reverse(transaction);
                }
            }
            finally
            {
                _executing = false;
            }
            return true;
        }

        #region Host side

        private FragmentActivity Activity
        {
            get { return _parent != null ? _parent.Activity : _activity; }
        }

        internal int Enqueue(FragmentTransaction transaction)
        {
            _pending.Add(transaction);
            if (transaction.AddedToBackStack)
            {
                transaction.Index = _backStack.Count + _pending.Count(t => t.AddedToBackStack) - 1;
            }
            new Handler(Looper.MainLooper).Post(() => ExecutePendingTransactions());
            return transaction.Index;
        }

        /// <summary>Moves every added fragment (and their children) to the host's new state.</summary>
        internal void MoveToState(Fragment.FragmentState state)
        {
            _state = state;
            foreach (var fragment in _added.ToList())
            {
                MoveFragment(fragment, state);
            }
            if (state == Fragment.FragmentState.Initializing)
            {
                _pending.Clear();
                foreach (var transaction in _backStack)
                {
                    foreach (var op in transaction.Ops)
                    {
                        foreach (var removed in op.Removed)
                        {
                            MoveFragment(removed, Fragment.FragmentState.Initializing);
                        }
                    }
                }
            }
        }

        private void Run(FragmentTransaction transaction)
        {
            foreach (var op in transaction.Ops)
            {
                switch (op.Command)
                {
                    case FragmentTransaction.Command.Add:
                        AddFragment(op.Fragment, op.ContainerId, op.Container, op.Tag);
                        break;
                    case FragmentTransaction.Command.Replace:
                        op.Removed = _added.Where(f => f.ContainerId == op.ContainerId && f != op.Fragment).ToList();
                        foreach (var old in op.Removed)
                        {
                            RemoveFragment(old, transaction.AddedToBackStack);
                        }
                        AddFragment(op.Fragment, op.ContainerId, op.Container, op.Tag);
                        break;
                    case FragmentTransaction.Command.Remove:
                        RemoveFragment(op.Fragment, transaction.AddedToBackStack);
                        break;
                }
            }
            if (transaction.AddedToBackStack)
            {
                _backStack.Add(transaction);
            }
        }

        private void Reverse(FragmentTransaction transaction)
        {
            for (var i = transaction.Ops.Count - 1; i >= 0; i--)
            {
                var op = transaction.Ops[i];
                switch (op.Command)
                {
                    case FragmentTransaction.Command.Add:
                        RemoveFragment(op.Fragment, false);
                        break;
                    case FragmentTransaction.Command.Replace:
                        RemoveFragment(op.Fragment, false);
                        foreach (var old in op.Removed)
                        {
                            AddFragment(old, old.ContainerId, old.Container, old.Tag);
                        }
                        break;
                    case FragmentTransaction.Command.Remove:
                        AddFragment(op.Fragment, op.Fragment.ContainerId, op.Fragment.Container, op.Fragment.Tag);
                        break;
                }
            }
        }

        private void AddFragment(Fragment fragment, int containerId, ViewGroup container, string tag)
        {
            if (_added.Contains(fragment))
            {
                return;
            }
            fragment.ContainerId = containerId;
            fragment.Container = container;
            if (tag != null)
            {
                fragment.Tag = tag;
            }
            fragment.Added = true;
            _added.Add(fragment);
            MoveFragment(fragment, _state);
        }

        private void RemoveFragment(Fragment fragment, bool keptOnBackStack)
        {
            _added.Remove(fragment);
            fragment.Added = false;
            MoveFragment(fragment, keptOnBackStack ? Fragment.FragmentState.Created : Fragment.FragmentState.Initializing);
        }

        private void MoveFragment(Fragment fragment, Fragment.FragmentState target)
        {
            if (fragment.State < target)
            {
                if (fragment.State == Fragment.FragmentState.Initializing)
                {
                    fragment.Activity = Activity;
                    fragment.FragmentManager = this;
                    fragment.ParentFragment = _parent;
                    // Overrides are not checked for calling their base; the support library throws
                    // SuperNotCalledException when a lifecycle override skips it.
                    fragment.OnAttach(Activity);
                    // A null bundle is always passed, since no fragment state is saved or restored
                    // here; the support library passes the state saved for a fragment being
                    // recreated.
                    fragment.OnCreate(null);
                    fragment.State = Fragment.FragmentState.Created;
                    MoveChildren(fragment, Fragment.FragmentState.Created);
                }
                if (target > Fragment.FragmentState.Created && fragment.State == Fragment.FragmentState.Created)
                {
                    CreateView(fragment);
                    fragment.OnActivityCreated(null);
                    fragment.State = Fragment.FragmentState.ActivityCreated;
                    MoveChildren(fragment, Fragment.FragmentState.ActivityCreated);
                }
                if (target > Fragment.FragmentState.ActivityCreated && fragment.State == Fragment.FragmentState.ActivityCreated)
                {
                    fragment.OnStart();
                    fragment.State = Fragment.FragmentState.Started;
                    MoveChildren(fragment, Fragment.FragmentState.Started);
                }
                if (target > Fragment.FragmentState.Started && fragment.State == Fragment.FragmentState.Started)
                {
                    fragment.OnResume();
                    fragment.State = Fragment.FragmentState.Resumed;
                    MoveChildren(fragment, Fragment.FragmentState.Resumed);
                }
            }
            else if (fragment.State > target)
            {
                if (target < Fragment.FragmentState.Resumed && fragment.State == Fragment.FragmentState.Resumed)
                {
                    MoveChildren(fragment, Fragment.FragmentState.Started);
                    fragment.OnPause();
                    fragment.State = Fragment.FragmentState.Started;
                }
                if (target < Fragment.FragmentState.Started && fragment.State == Fragment.FragmentState.Started)
                {
                    MoveChildren(fragment, Fragment.FragmentState.ActivityCreated);
                    fragment.OnStop();
                    fragment.State = Fragment.FragmentState.ActivityCreated;
                }
                if (target < Fragment.FragmentState.ActivityCreated && fragment.State == Fragment.FragmentState.ActivityCreated)
                {
                    MoveChildren(fragment, Fragment.FragmentState.Created);
                    fragment.OnDestroyView();
                    if (fragment.View != null && fragment.View.Parent is ViewGroup)
                    {
                        ((ViewGroup)fragment.View.Parent).RemoveView(fragment.View);
                    }
                    fragment.View = null;
                    fragment.State = Fragment.FragmentState.Created;
                }
                if (target < Fragment.FragmentState.Created && fragment.State == Fragment.FragmentState.Created)
                {
                    MoveChildren(fragment, Fragment.FragmentState.Initializing);
                    fragment.OnDestroy();
                    fragment.OnDetach();
                    fragment.State = Fragment.FragmentState.Initializing;
                }
            }
        }

        private void CreateView(Fragment fragment)
        {
            var container = fragment.Container;
            if (container == null && fragment.ContainerId != 0)
            {
                var found = _parent != null ? (_parent.View == null ? null : _parent.View.FindViewById(fragment.ContainerId)) : Activity.FindViewById(fragment.ContainerId);
                // A container id with no matching view leaves the view unattached; the support
                // library throws IllegalArgumentException saying no view was found for the id.
                container = found as ViewGroup;
            }
            var inflater = fragment.GetLayoutInflaterInternal(null);
            var view = fragment.OnCreateView(inflater, container, null);
            fragment.View = view;
            if (view != null)
            {
                if (container != null)
                {
                    container.AddView(view);
                }
                fragment.OnViewCreated(view, null);
            }
        }

        private static void MoveChildren(Fragment fragment, Fragment.FragmentState state)
        {
            var children = fragment.ChildFragmentManagerOrNull;
            if (children != null)
            {
                children.MoveToState(state);
                children.ExecutePendingTransactions();
            }
        }

        #endregion

        private class BackStackEntry : IBackStackEntry
        {
            private readonly FragmentTransaction _transaction;

            public BackStackEntry(FragmentTransaction transaction)
            {
                _transaction = transaction;
            }

            public int Id
            {
                get { return _transaction.Index; }
            }

            public string Name
            {
                get { return _transaction.Name; }
            }
        }
    }
}
