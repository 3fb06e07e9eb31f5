/*
 * Two pages of the scan flow. ScannerPage runs the camera scanner while it is visible and shows a
 * help carousel when the stored setting says it has not been shown. On a result it stops scanning,
 * sends a "changeMenu" message carrying the scanned text as a search term, and pops the modal
 * stack. SecondStageScannerPage shows a scan outcome and can push a new ScannerPage.
 */
using System.Collections.Generic;
using DrataLix.Core.Helpers;
using DrataLix.Core.Models;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace DrataLix.Pages
{
    /// <summary>
    /// Scans a product code and opens the shop's search for it. The scanner instructions are shown
    /// the first time only.
    /// </summary>
    public class ScannerPage : ContentPage
    {
        public ZXingScannerView Scanner { get; } = new ZXingScannerView { VerticalOptions = LayoutOptions.FillAndExpand };

        public ScannerPage()
        {
            Title = "Scan";
            // The scanner raises results off the UI thread, so the UI and navigation work is
            // queued onto the main thread.
            Scanner.OnScanResult += result => Device.BeginInvokeOnMainThread(() =>
            {
                // Scanning is turned off before the message is sent and the modal page is popped.
                Scanner.IsScanning = false;
                // Example: a scan reading "012345" sends menuName "shopFromSearch" with
                // searchParam "012345"; the text goes through unchanged.
                var newMenu = new Dictionary<string, string> { { "menuName", "shopFromSearch" }, { "searchParam", result.Text } };
                MessagingCenter.Send<object, Dictionary<string, string>>(this, "changeMenu", newMenu);
                Navigation.PopModalAsync();
            });
            Content = Scanner;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Scanner.IsScanning = true;
            // The flag is set right after the push, not when the help closes, so the help shows
            // only on the first appearance.
            if (!Settings.ScannerInstructionsShown)
            {
                Navigation.PushModalAsync(new HelpCarouselPage(new List<HelpPage>
                {
                    new HelpPage("", "scan1.png", false, "SCAN"),
                    new HelpPage("", "scan2.png", true, "SCAN"),
                }));
                Settings.ScannerInstructionsShown = true;
            }
        }

        protected override void OnDisappearing()
        {
            // Scanning stops before the base handler runs, so the camera is not left reading while
            // the page is hidden.
            Scanner.IsScanning = false;
            base.OnDisappearing();
        }
    }

    /// <summary>Shows the item a scan added, or that the code was not found, and offers another scan.</summary>
    public class SecondStageScannerPage : ContentPage
    {
        public SecondStageScannerPage(ItemAdded itemAdded)
        {
            Title = "Scan";
            var scanAgain = new Button { Text = "Scan another item" };
            scanAgain.Clicked += (sender, e) => Navigation.PushAsync(new ScannerPage());
            Content = new StackLayout
            {
                Children =
                {
                    new Image { Source = itemAdded.imageurl },
                    new Label { Text = itemAdded.UPCFound == "no" ? "Item not found." : "Item added to your " + itemAdded.addedto + "." },
                    scanAgain
                }
            };
        }
    }
}
