// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Platform): an action a setup finds and runs at start.
namespace Cirrious.CrossCore.Platform
{
    public interface IMvxBootstrapAction
    {
        void Run();
    }
}
