// Stand-in for Mono.Android (Android.Database.DataSetObserver): told when an adapter's data changes.
namespace Android.Database
{
    public abstract class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged()
        {
        }
    }
}
