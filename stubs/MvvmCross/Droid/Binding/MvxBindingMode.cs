// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.MvxBindingMode): the direction(s) a binding copies values.
namespace Cirrious.MvvmCross.Binding
{
    public enum MvxBindingMode
    {
        Default,
        TwoWay,
        OneWay,
        OneTime,
        OneWayToSource
    }
}
