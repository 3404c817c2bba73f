// Stand-in for Rg.Plugins.Popup: a popup page, the stack of open popups, and the PushPopupAsync extension.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
    }
}

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        readonly List<PopupPage> popupStack = new List<PopupPage>();

        public static PopupNavigation Instance { get; } = new PopupNavigation();

        public IReadOnlyList<PopupPage> PopupStack => popupStack;

        public Task PushAsync(PopupPage page)
        {
            // Only records the page and completes at once; unlike the plugin, nothing is shown on
            // screen.
            popupStack.Add(page);
            return Task.CompletedTask;
        }

        public Task PopAsync()
        {
            popupStack.RemoveAt(popupStack.Count - 1);
            return Task.CompletedTask;
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation sender, PopupPage page)
        {
            return PopupNavigation.Instance.PushAsync(page);
        }
    }
}

namespace Rg.Plugins.Popup.Events
{
    // ScorersPage imports this namespace; nothing here is called.
    public class BackgroundClickedEventArgs
    {
    }
}
