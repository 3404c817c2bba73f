/*
 * Base page that, on Android only, adds a burger-icon toolbar button; a click broadcasts
 * "OpenCloseMenu" through MessagingCenter so another listener can toggle a menu.
 */
using System;
using Xamarin.Forms;

namespace futbolparaguayo.Pages
{
    public class ToolbarPage : ContentPage
    {
        public ToolbarItem toolbarItem;
        public static int item = 0;

        public ToolbarPage()
        {
            // On other platforms no button is created, so toolbarItem stays null there.
            if (Device.RuntimePlatform == Device.Android)
            {
                toolbarItem = new ToolbarItem
                {
                    IconImageSource = "burger.png",
                    Order = ToolbarItemOrder.Primary,
                    Priority = 1
                };

                toolbarItem.Clicked += ToolbarItem_Clicked;

                this.ToolbarItems.Add(toolbarItem);
            }
        }

        private void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            // Subscribers get this message only if they register for the name "OpenCloseMenu" with
            // EventArgs as the sender type.
            MessagingCenter.Send(EventArgs.Empty, "OpenCloseMenu");
        }
    }
}
