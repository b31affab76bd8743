/*
 * Defines presentation hints that each carry a view model type for the presenter to act on.
 * LogoutHint and PopRootPresentationHint expose the type as a settable property taken from an
 * instance, or from a type for LogoutHint. The Replace and PopTo hints keep it private behind
 * GetViewModelType. Their generic forms pass typeof(TViewModel) to the base and accept only
 * IMvxViewModel types.
 */
using System;
using Cirrious.MvvmCross.ViewModels;

namespace ALBEVAN.Common.Core.ViewModels
{
    public class LogoutHint : MvxPresentationHint
    {
        public LogoutHint(MvxViewModel viewModel)
        {
            ViewModelType = viewModel.GetType();
        }

        public LogoutHint(Type type)
        {
            ViewModelType = type;
        }

        public Type ViewModelType { get; set; }
    }

    public class PopRootPresentationHint : MvxPresentationHint
    {
        public PopRootPresentationHint(MvxViewModel viewModel)
        {
            ViewModelType = viewModel.GetType();
        }

        public Type ViewModelType { get; set; }
    }

    public class ReplacePresentationHint : MvxPresentationHint
    {
        private Type _type;

        public ReplacePresentationHint(Type type)
        {
            _type = type;
        }

        public Type GetViewModelType()
        {
            return _type;
        }
    }

    public class ReplacePresentationHint<TViewModel> : ReplacePresentationHint where TViewModel : IMvxViewModel
    {
        public ReplacePresentationHint() : base(typeof(TViewModel))
        {

        }
    }

    public class PopToPresentationHint<TViewModel> : PopToPresentationHint where TViewModel : IMvxViewModel
    {
        public PopToPresentationHint() : base(typeof(TViewModel))
        {

        }

        /// <summary>
        /// Hides the base method without the new keyword. Both return the same type, because the
        /// base was given typeof(TViewModel).
        /// </summary>
        public Type GetViewModelType()
        {
            return typeof(TViewModel);
        }
    }

    public class PopToPresentationHint : MvxPresentationHint
    {
        private Type _type;

        public PopToPresentationHint(Type type)
        {
            _type = type;
        }

        public Type GetViewModelType()
        {
            return _type;
        }
    }
}
