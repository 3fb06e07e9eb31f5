/*
 * Base page that builds a view model of type T on first use, makes it the binding context and
 * calls its InitAsync. Each instance subscribes to a global alert message but shows the alert only
 * while between OnAppearing and OnDisappearing. The constructor also builds a platform-specific
 * toolbar. Its buttons either open a modal scanner page or post a changeMenu message through
 * toolbarSend, and closing the scanner posts a navigation message and pops the modal.
 */
using DrataLix.Core;
using DrataLix.Core.Models;
using DrataLix.Core.ViewModels;
using DrataLix.Pages;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DrataLix
{
    public class BaseContentPage<T> : DrataLixContentPage where T : BaseViewModel, new()
    {

        ~BaseContentPage()
        { 
            _viewModel = null;
            

        }

        private T _viewModel;
        /// <summary>
        /// True only between OnAppearing and OnDisappearing, so pages that subscribed but are not
        /// showing ignore alert messages.
        /// </summary>
        private bool isTopView = false;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.isTopView = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            this.isTopView = false;
        }

        public BaseContentPage(bool hasNavigationBar = false)
        {
            // Device.OnPlatform runs the first action on iOS and the second on Android.
            Device.OnPlatform(InitializeiOSToolbar, InitializeAndroidToolbar);
            NavigationPage.SetHasNavigationBar(this, hasNavigationBar);

            // Every instance subscribes with itself as subscriber, so one alert message reaches
            // all live pages of this type and isTopView decides which of them display it.
            MessagingCenter.Subscribe<object, AlertModel>(this, Constants.DisplayAlertMessageKey, (senderObj, alertModel) =>
            {
                if (alertModel != null && this.isTopView)
                {
                    // DisplayAlert touches the UI, so the call is queued onto the main thread
                    // whatever thread the message arrived on.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // A null acceptText selects the one-button overload with cancelText as its
                        // only button; accept "OK" with cancel "No" gives a two-button dialog.
                        if (alertModel.acceptText == null)
                            DisplayAlert(alertModel.title, alertModel.message, alertModel.cancelText);
                        else
                            DisplayAlert(alertModel.title, alertModel.message, alertModel.acceptText, alertModel.cancelText);
                    });
                }
            });

            // BindingContext is assigned before InitAsync runs, and reading ViewModel here is what
            // creates the instance.
            BindingContext = this.ViewModel;
            this.ViewModel.InitAsync();
        }

        public T ViewModel {
            get {
                // Creates T through the new() constraint on first read and caches it, so later
                // reads return the same instance.
                return _viewModel ?? (_viewModel = new T());
            }
        }

        void InitializeiOSToolbar()
        {

            // Images and actions are inserted at matching indices 0 and 1, putting the bag before
            // the barcode and ahead of any items already in those lists.
            RightToolbarItems.Insert(0, "shoppingbag.png");
            RightToolbarActions.Insert(0, () =>
            {
                toolbarSend("cartPage");
            });

            RightToolbarItems.Insert(1, "barcode.png");
            RightToolbarActions.Insert(1, async () =>
            {
                var scannerNavCustom = new NavigationPage(new ScannerPage());
                scannerNavCustom.ToolbarItems.Add(new ToolbarItem()
                {
                    Text = "Close",
                    Command = new Command(() =>
                    {
                        // The message is queued, so when the command runs on the UI thread,
                        // PopModalAsync below starts before the message is sent.
                        Device.BeginInvokeOnMainThread(() =>
                        {


                            // Android posts changeTab with a Page sender and other platforms post
                            // changeMenu with an Object sender, so subscribers must match that
                            // sender type and key.
                            if (Device.OS == TargetPlatform.Android)
                            {
                                var newMenu = new Dictionary<string, string>();
                                newMenu.Add("menuName", "shopToPreviousPinnedUrl");
                                MessagingCenter.Send(this as Page, "changeTab", newMenu);
                            }
                            else
                            {
                                var newMenu = new Dictionary<string, string>();
                                newMenu.Add("menuName", "shopToPreviousPinnedUrl");
                                MessagingCenter.Send(this as Object, "changeMenu", newMenu);
                            }
                        });

                        Navigation.PopModalAsync();
                    })
                });

                await Navigation.PushModalAsync(scannerNavCustom);
            });

            this.TitleViewImage = Constants.StoreLogo;
            this.TitleViewAction = () =>
            {
                toolbarSend("shopPage");
            };
        }

        void InitializeAndroidToolbar()
        {
            this.TitleViewImage = Constants.StoreLogo;
            this.TitleViewAction = () =>
            {
                toolbarSend("shopPage");
            };

            // Android adds the barcode first and the shopping bag second, the reverse of the iOS
            // order.
            this.ToolbarItems.Add(new ToolbarItem(
                                   "",
                                   "barcode.png",
                                   async () =>
            {
                var scannerNavCustom = new NavigationPage(new ScannerPage());
                scannerNavCustom.ToolbarItems.Add(new ToolbarItem()
                {
                    Text = "Close",
                    Command = new Command(() =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {


                            if (Device.OS == TargetPlatform.Android)
                            {
                                var newMenu = new Dictionary<string, string>();
                                newMenu.Add("menuName", "shopToPreviousPinnedUrl");
                                MessagingCenter.Send(this as Page, "changeTab", newMenu);
                            }
                            else
                            {
                                var newMenu = new Dictionary<string, string>();
                                newMenu.Add("menuName", "shopToPreviousPinnedUrl");
                                MessagingCenter.Send(this as Object, "changeMenu", newMenu);
                            }
                        });

                        Navigation.PopModalAsync();
                    })
                });

                await Navigation.PushModalAsync(scannerNavCustom);
            }
            ));

            this.ToolbarItems.Add(
                new ToolbarItem()
                {
                    Icon = "shoppingbag.png",
                    Command = new Command(() =>
                    {
                        toolbarSend("cartPage");
                    })
                }
            );


        }

        bool toolbarSend(string menuName)
        {
            // Null, empty or whitespace names post nothing and return false.
            if (String.IsNullOrWhiteSpace(menuName))
                return false;

            // Returns true once the send is queued, not when it is delivered; "cartPage" reaches
            // subscribers as a dictionary mapping menuName to cartPage.
            Device.BeginInvokeOnMainThread(() =>
            {
                var newMenu = new Dictionary<string, string>();
                newMenu.Add("menuName", menuName);
                MessagingCenter.Send(this as Object, "changeMenu", newMenu);
            });
            return true;
        }
    }

}
