// Stand-in for Microsoft.Bcl.Async's System.Threading.Tasks.TaskEx: forwards to Task.
using System;

namespace System.Threading.Tasks
{
    /// <summary>
    /// Microsoft.Bcl.Async's TaskEx also has WhenAll, WhenAny, FromResult and Yield.
    /// </summary>
    public static class TaskEx
    {
        public static Task Delay(int millisecondsDelay)
        {
            return Task.Delay(millisecondsDelay);
        }

        public static Task<TResult> Run<TResult>(Func<TResult> function)
        {
            return Task.Run(function);
        }
    }
}
