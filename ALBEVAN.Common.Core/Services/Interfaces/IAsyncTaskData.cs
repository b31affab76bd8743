namespace ALBEVAN.Common.Core.Services.Interfaces
{
    /// <summary>
    /// Marks the result objects of asynchronous tasks.
    /// </summary>
    public interface IAsyncTaskData
    {
    }
}
