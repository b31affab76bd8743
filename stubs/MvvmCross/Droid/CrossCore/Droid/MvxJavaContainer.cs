// Working replacement for MvvmCross 3 (Cirrious.CrossCore.Droid): a Java object that carries a .NET object
// (what an MvxAdapter's GetItem hands to Android).
namespace Cirrious.CrossCore.Droid
{
    public class MvxJavaContainer<T> : Java.Lang.Object
    {
        public MvxJavaContainer(T theObject)
        {
            Object = theObject;
        }

        public T Object { get; private set; }
    }
}
