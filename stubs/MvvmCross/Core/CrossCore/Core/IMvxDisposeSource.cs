// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Core): an object that tells when it is disposed.
using System;

namespace Cirrious.CrossCore.Core
{
    public interface IMvxDisposeSource
    {
        event EventHandler DisposeCalled;
    }
}
