// Stand-in for Android.Content.Res (Resources, Configuration, AssetManager): the app's resources
// come from its Resource class and Resources/ folder; the platform's own resources do not exist here.
using Android.Views;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        public Android.Util.DisplayMetrics DisplayMetrics => Android.Util.DisplayMetrics.Screen;
        public Configuration Configuration { get; } = new Configuration();

        public string GetString(int id) =>
            AppResources.Name("string", id) is string name ? AppResources.Text("@string/" + name) : throw new NotFoundException($"String resource ID #0x{id:x}");

        // Only the app's own resources can be named; the platform's ("android") have none here.
        public int GetIdentifier(string name, string defType, string defPackage) =>
            defPackage == "android" ? 0 : AppResources.Id(defType, name);

        public int GetDimensionPixelSize(int id) => throw new NotFoundException($"Dimension resource ID #0x{id:x}");

        public class NotFoundException : Java.Lang.RuntimeException { public NotFoundException(string m) : base(m) { } }
    }

    public class Configuration : Java.Lang.Object
    {
        public int SmallestScreenWidthDp { get; set; } = 360;
    }

    public sealed class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();
    }
}
