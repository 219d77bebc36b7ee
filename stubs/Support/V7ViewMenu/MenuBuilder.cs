// Stand-in for Android.Support.V7.View.Menu (appcompat): the menu class behind action bars.
namespace Android.Support.V7.View.Menu
{
    public class MenuBuilder : Android.Views.Menu { }
}
