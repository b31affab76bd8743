// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Core): an object that tells when it is disposed.
namespace Cirrious.CrossCore.Core
{
    public interface IMvxDisposeSource
    {
    }
}
