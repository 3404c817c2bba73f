using Android.OS;

namespace futbolparaguayo.Droid
{
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        // Android creates the activity and runs its loop; this Main stands in for that.
        public static void Main()
        {
            var activity = new MainActivity();
            activity.OnCreate(null);
            activity.Run();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must run before LoadApplication, since App's pages fetch platform services through
            // DependencyService.
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            // Width in dp, not pixels: 1080 pixels at density 2.625 gives about 411.
            App.ScreenWidth = Resources.DisplayMetrics.WidthPixels / Resources.DisplayMetrics.Density;
            LoadApplication(new App());
        }
    }
}
