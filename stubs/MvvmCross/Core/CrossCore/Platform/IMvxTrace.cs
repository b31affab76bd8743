// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Platform): the trace sink a setup provides.
namespace Cirrious.CrossCore.Platform
{
    /// <summary>
    /// Has no Diagnostic level, unlike MvvmCross, where it comes first, so Warning and Error are
    /// one lower here.
    /// </summary>
    public enum MvxTraceLevel
    {
        Warning,
        Error
    }

    public interface IMvxTrace
    {
        void Trace(MvxTraceLevel level, string tag, string message, params object[] args);
    }
}
