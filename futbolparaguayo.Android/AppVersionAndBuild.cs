[assembly: Xamarin.Forms.Dependency(typeof(futbolparaguayo.Droid.AppVersionAndBuild))]

namespace futbolparaguayo.Droid
{
    // The app's version name and build number: the head's assembly version (major.minor, then build).
    public class AppVersionAndBuild : IAppVersionAndBuild
    {
        public string GetVersionNumber()
        {
            var version = typeof(AppVersionAndBuild).Assembly.GetName().Version;
            return version.Major + "." + version.Minor;
        }

        public string GetBuildNumber()
        {
            return typeof(AppVersionAndBuild).Assembly.GetName().Version.Build.ToString();
        }
    }
}
