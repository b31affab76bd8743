namespace ALBEVAN.Common.Droid
{
    /// <summary>
    /// The resources of this library are the app's: ALBEVAN.Yoga.Droid's generated Resource, whose nested classes (Layout, Id, Styleable...) are inherited.
    /// </summary>
    public class Resource : global::ALBEVAN.Yoga.Droid.Resource
    {
    }
}
