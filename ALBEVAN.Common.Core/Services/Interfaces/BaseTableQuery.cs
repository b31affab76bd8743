/*
 * Base for table queries; it gives subclasses a type that holds a column name and a sort
 * direction.
 */
namespace ALBEVAN.Common.Core.Services.Interfaces
{
	public abstract class BaseTableQuery
	{
		protected class Ordering
		{
			public string ColumnName { get; set; }
			public bool Ascending { get; set; }
		}
	}
}
