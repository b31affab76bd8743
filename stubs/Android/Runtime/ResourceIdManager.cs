// Stand-in for Mono.Android's Android.Runtime.ResourceIdManager (not served here): the generated Resource
// class asks it to update library resource ids; here the ids are already final, so there is nothing to do.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// Empty, unlike Mono.Android, which calls the generated Resource class's UpdateIdValues.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
