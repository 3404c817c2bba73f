// Stand-in for the Android classes the head uses: an activity with its display, the saved-state bundle,
// and the resource id manager (nothing to update here).
namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Util
{
    // The stand-in phone's display: 1080 pixels wide at 2.625 pixels per dp (411 dp).
    public class DisplayMetrics
    {
        public int WidthPixels { get; } = 1080;
        public float Density { get; } = 2.625f;
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }
}

namespace Android.App
{
    public class Activity
    {
        public Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();

        /// <summary>
        /// Empty here; Android throws if overrides skip base OnCreate.
        /// </summary>
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }
    }
}
