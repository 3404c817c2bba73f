/*
 * Platform hook giving the app's version and build number as text.
 */
namespace futbolparaguayo
{
    public interface IAppVersionAndBuild
    {
        string GetVersionNumber();
        string GetBuildNumber();
    }
}
