/*
 * Table change kinds: Insert (0), Update (1) and Delete (2).
 */
namespace ALBEVAN.Common.Core.Services.Interfaces
{
    public enum NotifyTableChangedAction {
        Insert,
        Update,
        Delete,
    }
}
