/*
 * Two-way MvvmCross binding between a string property and a SearchViewX query. Values from the
 * view model are written to SearchText, and each QueryTextChange event is sent back to the source
 * through FireValueChanged.
 */
using System;
using Android.Widget;
using Cirrious.MvvmCross.Binding;
using Cirrious.MvvmCross.Binding.Droid.Target;
using ALBEVAN.Common.Droid.UI.Controls;

namespace ALBEVAN.Common.Droid.UI.Bindings
{
    /// <summary>
    /// "SearchText": the query of a SearchViewX, both ways.
    /// </summary>
    public class SearchViewQueryBinding : MvxAndroidTargetBinding
    {
        /// <summary>
        /// Records whether SubscribeToEvents ran, so Dispose detaches the handler only if it was
        /// attached, and only once.
        /// </summary>
        private bool _subscribed;

        public SearchViewQueryBinding(SearchViewX searchView)
            : base(searchView)
        {
        }

        public override Type TargetType
        {
            get { return typeof(string); }
        }

        public override MvxBindingMode DefaultMode
        {
            get { return MvxBindingMode.TwoWay; }
        }

        public override void SubscribeToEvents()
        {
            var searchView = (SearchViewX)Target;
            searchView.QueryTextChange += OnQueryTextChange;
            _subscribed = true;
        }

        protected override void SetValueImpl(object target, object value)
        {
            ((SearchViewX)target).SearchText = (string)value;
        }

        private void OnQueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            FireValueChanged(e.NewText);
        }

        protected override void Dispose(bool isDisposing)
        {
            // Detaches only on explicit disposal. The Target may already be gone, hence the
            // as-cast and the null check before unsubscribing.
            if (isDisposing && _subscribed)
            {
                var searchView = Target as SearchViewX;
                if (searchView != null)
                {
                    searchView.QueryTextChange -= OnQueryTextChange;
                }
                _subscribed = false;
            }
            base.Dispose(isDisposing);
        }
    }
}
