namespace ALBEVAN.Common.Core.Enums
{
    /// <summary> The class format sent to the API as format_id </summary>
    public enum Format
    {
        GroupX = 7
    }
}
