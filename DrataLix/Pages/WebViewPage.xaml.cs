/*
 * Hosts a web view whose address is driven through the view model's Url, and changeUrl is the
 * entry point that RootPage uses. The title passed in selects extra behaviour. "shopPage" shows a
 * search bar and reacts to account sign-out and refresh events. "storeLocatePage" blanks itself
 * when hidden and restores its last real URL, kept in a static field, when shown again. Navigation
 * handlers drive the loading spinner, send social-media links to the external browser, repeatedly
 * inject an optional script, and remember the last ordinary URL for later return. Loading a
 * specific page on the web domain opens a scanner modal.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrataLix.Core;
using DrataLix.Core.ViewModels;
using DrataLix.Core.Models;
using System.Net;
using DrataLix.Core.Helpers;


namespace DrataLix.Pages
{
    public partial class WebViewPage : WebViewPageXaml
    {
        /// <summary>
        /// Script body that is wrapped in a function and re-run at several delays on every
        /// navigation. Blank means nothing is injected.
        /// </summary>
        string javaScriptInjectedString;

        /// <summary>
        /// Matches a term of 9 to 20 digits and nothing else. Only such purely numeric terms have
        /// their leading zeros stripped.
        /// </summary>
        Regex leadingZeroUpcRegex = new Regex(@"^\d{9,20}$");

        IGoogleTagManager _tagManager = DependencyService.Get<IGoogleTagManager>();
        /// <summary>
        /// Last URL reported by Navigated, which OnBackButtonPressed compares with the mobile home
        /// page.
        /// </summary>
        public String currentURL = "";


        /// <summary>
        /// Chaining to this(url) runs InitializeComponent and sets Url before the title is applied.
        /// </summary>
        public WebViewPage(string title, string url) : this (url)
        {
            ViewModel.Title = title;

            if (title == "shopPage") 
            {
                searchBar.IsVisible = true;

                // On sign-out, the shop page loads Constants.LogOffUrl.
                MessagingCenter.Subscribe<object>(this, DrataLix.Core.Constants.AccountSignedOutEvent, (object sender) => 
                    {
                        this.changeUrl(Constants.LogOffUrl);
                    });

                // On account refresh, the shop page re-reads the cart count and registry mode from
                // its page.
                MessagingCenter.Subscribe<object>(this, DrataLix.Core.Constants.AccountRefreshedEvent, (object sender) => 
                    {
                        this.ViewModel.EvalCartCountJS();

                        ViewModel.EvalRegistryMode();
                    });
            }
        }

        /// <summary>
        /// Chains through the two-argument constructor, so a "shopPage" built this way also gets
        /// the search bar and subscriptions.
        /// </summary>
        public WebViewPage(string title, string url, string javaScriptInjectedString) : this(title, url)
        {
			ViewModel.Title = title;

			if(ViewModel.Title == "storeLocatePage")
			{
				// The store locator parks its URL in the static field and clears its own URL, so
				// nothing loads until OnAppearing restores it.
				currentOnHoldUrl = url;
				this.changeUrl("");
			}

            this.javaScriptInjectedString = javaScriptInjectedString;
        }

        public WebViewPage(string url)
        {
            InitializeComponent();
            ViewModel.Url = url;
        }

        /// <summary>
        /// Skips InitializeComponent and the URL setup done by the other constructors.
        /// </summary>
        public WebViewPage()
        {
        }

		/// <summary>
		/// Runs in this order: Android search bar height, page tracking, base call, store locator
		/// restore, first-run help carousel, then a new search command. The command is rebuilt on
		/// every appearance and replaces the previous one.
		/// </summary>
		protected override void OnAppearing()
		{
			Device.OnPlatform(Android: () => 
            {
                searchBar.HeightRequest = 50;
            });

			Track_Page();

			base.OnAppearing();

			if(ViewModel.Title == "storeLocatePage")
			{
				// Falls back to Constants.YextUrl on the first visit, or when the held URL is
				// blank or about:blank.
				if(string.IsNullOrWhiteSpace(currentOnHoldUrl) || currentOnHoldUrl == Constants.AboutBlankUrl)
				{
					this.changeUrl(Constants.YextUrl);
				}
				else
				{
					this.changeUrl(currentOnHoldUrl);
				}
			}

			if(!Settings.AppInstructionsShown)
			{
				List<HelpPage> pages = new List<HelpPage>
					{
						new HelpPage("", "welcome1.png",false, "ID"),
						new HelpPage("", "welcome2.png",false, "ID"),
						new HelpPage("", "welcome3.png",false, "ID"),
						new HelpPage("", "welcome4.png",true,"INTRO"),
					};
				// The push is not awaited, and the flag is set right after it starts, so the
				// carousel shows once per install.
				Navigation.PushModalAsync (new HelpCarouselPage(pages));
				Settings.AppInstructionsShown = true;
			}

            searchBar.SearchCommand = new Command (() => 
            {
                // Null text becomes empty before it is lowercased and trimmed.
                String searchTerm = (searchBar.Text ?? "").ToLower().Trim();

                // For example, "000123456789" (12 digits) becomes "123456789", while an 8-digit
                // "00012345" is too short to match and keeps its zeros.
                if(leadingZeroUpcRegex.IsMatch(searchTerm))
                {
                    searchTerm = searchTerm.TrimStart('0');
                }

                // Each encode is followed by turning "+" back into a space, twice, and the final
                // encode happens inside the URL. For "red shoes", spaces end up as "+" once. For
                // "a&b", the ampersand is encoded three times: "%26", then "%2526", then
                // "%252526".
                searchTerm = WebUtility.UrlEncode(searchTerm);
                searchTerm = searchTerm.Replace("+", " ");
                searchTerm = WebUtility.UrlEncode(searchTerm);
                searchTerm = searchTerm.Replace("+", " ");

                this.changeUrl(Constants.ShopUrl + "/sc1/query/" + WebUtility.UrlEncode(searchTerm));
                searchBar.Text = "";
            });
		}

		/// <summary>
		/// Blanks the store locator when it leaves the screen. Navigated has already saved its last
		/// real URL in currentOnHoldUrl, and OnAppearing reloads that.
		/// </summary>
		protected override void OnDisappearing()
		{
			if(ViewModel.Title == "storeLocatePage")
			{
				this.changeUrl("");			
			}
			base.OnDisappearing();
		}

        /// <summary>
        /// Every load goes through the view model's Url rather than calling the web view directly.
        /// </summary>
        public void changeUrl(string url)
        {
            ViewModel.Url = url;
        }

        /// <summary>
        /// Static, so it is shared by all WebViewPage instances. Only a page titled
        /// "storeLocatePage" writes it.
        /// </summary>
        public static string currentOnHoldUrl ="";

        /// <summary>
        /// Rebuilds an absolute URL on Constants.ShopUrl, keeping only its path, query and
        /// fragment. A blank or relative input gives Constants.MobileHomePage. For example, path
        /// "/p/1" with query "?c=2" and fragment "#t" gives ShopUrl + "/p/1?c=2#t". With
        /// addMobileQueryString, the tracking string is joined with "&amp;" when a query exists and
        /// "?" when it does not, always before the fragment.
        /// </summary>
        public static String constructDeepLinkShopUrl(String pushInput, Boolean addMobileQueryString = false)
        {
            if (String.IsNullOrWhiteSpace(pushInput))
            {
                return Constants.MobileHomePage;
            }
            else
            {
                pushInput = pushInput.Trim();

                // Check if its absolute or relative
                if (Uri.IsWellFormedUriString(pushInput, UriKind.Absolute))
                {
                    Uri absoluteUri = new Uri(pushInput);

                    if (addMobileQueryString == true)
                    {
                        if (String.IsNullOrWhiteSpace(absoluteUri.Query))
                        {
                            return Constants.ShopUrl + absoluteUri.PathAndQuery + "?" + Constants.MobileTrackingQueryString + absoluteUri.Fragment;
                        }
                        else
                        {
                            return Constants.ShopUrl + absoluteUri.PathAndQuery + "&" + Constants.MobileTrackingQueryString + absoluteUri.Fragment;
                        }                        
                    }
                    else
                    {
                        return Constants.ShopUrl + absoluteUri.PathAndQuery + absoluteUri.Fragment;
                    }
                }

                else
                {
                    return Constants.MobileHomePage;
                }
            }
        }

        /// <summary>
        /// Maps the lowercased view model title to a tracked page name. Titles set from shop
        /// categories, such as "women", fall to "Shop Online".
        /// </summary>
        void Track_Page()
        {
			switch(this.ViewModel.Title.ToLower())
			{
                case "shop":
                case "shoppage":
                    {
					    _tagManager.Track_App_Page ("Home Page");
					    break;
					}
                case "storelocate":
                case "storelocatepage":
					{
						_tagManager.Track_App_Page ("Store Locator");
						break;
					}
				case "yourrewards":
                case "rewardspage":
					{
						_tagManager.Track_App_Page ("Your Rewards");
						break;
					}
                case "lovestyle":
                    {
                        _tagManager.Track_App_Page("LoveStyle Rewards");
                        break;
                    }
                case "account":
                case "accountpage":
					{
						_tagManager.Track_App_Page ("Customer Account");
						break;
					}
                case "contactus":
                    {
                        _tagManager.Track_App_Page("Customer Service");
                        break;
                    }
                case "applycredit":
                    {
                        _tagManager.Track_App_Page("Apply For Your Rewards");
                        break;
                    }
				default:
					{
						_tagManager.Track_App_Page ("Shop Online");
						break;
					}
			}
        }

        /// <summary>
        /// Shows the spinner only when a forward step actually happens. Navigated hides it again.
        /// </summary>
        void forwardClicked(object sender, EventArgs e) 
        {
            if (webViewContainer.CanGoForward) 
            {
                loading.IsRunning = true;
                loading.IsVisible = true;
                webViewContainer.GoForward();
            }
        }

        /// <summary>
        /// Records the URL in the view model first, including empty values, before any parsing.
        /// </summary>
        void Navigated(object sender, WebNavigatedEventArgs e)
		{
            ViewModel.CurrentUrl = e.Url;

            if (!String.IsNullOrWhiteSpace(e.Url)) 
            {
                try
                {
                    Uri myUri = new Uri(e.Url);

                    // about:blank and the scanner views are not pinned, so "back to pinned"
                    // returns to the last ordinary page.
                    if (!(e.Url == DrataLix.Core.Constants.AboutBlankUrl) &&
                        !(myUri.AbsolutePath.StartsWith("/ScannedDisplayView")) &&
                        !(myUri.AbsolutePath.StartsWith("/ScannedActionView"))) 
                    {

                        this.ViewModel.PinnedPreviousHistoryUrl = e.Url;
						if (Constants.YextUrl != ("https://" + myUri.Host)) 
						{
							ViewModel.EvalCartCountJS ();
							ViewModel.EvalRegistryMode ();
						}
                    }
                }
                catch (Exception) 
                {
                    // ignored
                }
            }

			// Remembers the store locator's last real page for restoration in OnAppearing.
			if(ViewModel.Title == "storeLocatePage" && e.Url != null && e.Url != Constants.AboutBlankUrl)
			{
				currentOnHoldUrl = e.Url;
			}

            currentURL = e.Url;
            loading.IsRunning = false;
            loading.IsVisible = false;

            if (!String.IsNullOrWhiteSpace(javaScriptInjectedString))
            {                       
                // Runs the script at once and again after 500 ms. The function is named
                // differently from the one in Navigating, so the two global definitions do not
                // overwrite each other.
                this.webViewContainer.Eval(@"var _mobileAppInjected2 = function(){" + javaScriptInjectedString + @"}; _mobileAppInjected2(); setTimeout(_mobileAppInjected2, 500);");
            }

            try 
            {
                Uri myUri = new Uri(e.Url);

                // Loading this specific result path on the web domain starts the scanner flow
                // below.
                if(myUri.Host == Constants.WebDomain && myUri.LocalPath == Constants.AddedToPdpBlankResultPagePath)
                {
                    trySendingToSecondaryScanner();
                }
            }
            catch (Exception)
            {
                // Failed to convert to URI
            }
		}

        /// <summary>
        /// Social-media links are opened outside the app and the in-app load is cancelled. The
        /// return skips the spinner, because no Navigated event follows to hide it.
        /// </summary>
        void Navigating(object sender, WebNavigatingEventArgs e)
        {
            if (!String.IsNullOrWhiteSpace(e.Url))
            {
                try
                {
                    Uri myUri = new Uri(e.Url);

                    if (SocialMediaUrlChecker.IsSocialMediaGoToExternalBrowser(myUri))
                    {
                        Device.OpenUri(myUri);
                        e.Cancel = true;
                        return;
                    }
                }
                catch (Exception)
                {
                    // Failed to convert to URI
                    // Do Nothing
                }
            }

            loading.IsRunning = true;
            loading.IsVisible = true;            

			if(!string.IsNullOrWhiteSpace(javaScriptInjectedString))
			{
                // Re-runs the script at 0, 50, 500, 1000 and 60000 ms after navigation starts.
                this.webViewContainer.Eval(@"var _mobileAppInjected = function(){" + javaScriptInjectedString + @"}; _mobileAppInjected(); setTimeout(_mobileAppInjected, 50); setTimeout(_mobileAppInjected, 500); setTimeout(_mobileAppInjected, 1000); setTimeout(_mobileAppInjected, 60000);");
			}
        }

        /// <summary>
        /// Reads the added-item result from the page, then blanks the web view. It opens
        /// SecondStageScannerPage when the item has a upc, imageurl and addedto, or when UPCFound
        /// is "no"; otherwise it opens ScannerPage. A null result always leads to ScannerPage.
        /// </summary>
        private async void trySendingToSecondaryScanner()
        {
            var itemAdded = await this.ViewModel.EvalPdpLightAddedToJS();

            // The web view is left blank behind the modal. Closing the modal sends
            // "shopToPreviousPinnedUrl" to restore the pinned page.
            this.ViewModel.Url = Constants.AboutBlankUrl;

            if ((itemAdded != null && !String.IsNullOrWhiteSpace(itemAdded.upc) && !String.IsNullOrWhiteSpace(itemAdded.imageurl) && !String.IsNullOrWhiteSpace(itemAdded.addedto)) ||
                (itemAdded != null && itemAdded.UPCFound == "no"))
            {
                var nextPage = new NavigationPage(new SecondStageScannerPage(itemAdded));
                nextPage.ToolbarItems.Add(new ToolbarItem()
                    {
                        Text = "Close",
                        Command = new Command (() => 
                            {
                                Device.BeginInvokeOnMainThread(() => 
                                    {
                                        // On iOS, RootPage handles "changeTab" by loading the
                                        // pinned URL. Other platforms send "changeMenu" with an
                                        // object sender instead.
                                        if(Device.OS == TargetPlatform.iOS)
                                        {
                                            var menuCommandParams = new Dictionary<string, string>();
                                            menuCommandParams.Add("menuName", "shopToPreviousPinnedUrl");
                                            MessagingCenter.Send<Page, Dictionary<string, string>>(this, "changeTab", menuCommandParams);

                                        }
                                        else
                                        {
                                            var menuCommandParams = new Dictionary<string, string>();
                                            menuCommandParams.Add("menuName", "shopToPreviousPinnedUrl");
                                            MessagingCenter.Send<object, Dictionary<string, string>>(this, "changeMenu", menuCommandParams);
                                        }
                                    });

                                // Runs immediately, while the message above is only queued on the
                                // main thread. The pop is not awaited.
                                Navigation.PopModalAsync();
                            })
					});
					await Navigation.PushModalAsync(nextPage);

            }
            else
            {
                var nextPage = new NavigationPage(new ScannerPage());
                nextPage.ToolbarItems.Add(new ToolbarItem()
                    {
                        Text = "Close",
                        Command = new Command (() => 
                            {
                                Device.BeginInvokeOnMainThread(() => 
                                    {
                                        if(Device.OS == TargetPlatform.iOS)
                                        {
                                            var menuCommandParams = new Dictionary<string, string>();
                                            menuCommandParams.Add("menuName", "shopToPreviousPinnedUrl");
                                            MessagingCenter.Send<Page, Dictionary<string, string>>(this, "changeTab", menuCommandParams);

                                        }
                                        else
                                        {
                                            var menuCommandParams = new Dictionary<string, string>();
                                            menuCommandParams.Add("menuName", "shopToPreviousPinnedUrl");
                                            MessagingCenter.Send<object, Dictionary<string, string>>(this, "changeMenu", menuCommandParams);
                                        }
                                    });

                                Navigation.PopModalAsync();
                            })
                    });
                await Navigation.PushModalAsync(nextPage);
            }
        }

        /// <summary>
        /// Reuses the back-button logic and ignores its handled result.
        /// </summary>
        public void goBackInHistory()
        {
            OnBackButtonPressed();
        }

        public void goBackToPinnedHistory() 
        {
            if (!string.IsNullOrWhiteSpace(ViewModel.PinnedPreviousHistoryUrl)) 
            {
                this.changeUrl(ViewModel.PinnedPreviousHistoryUrl);
            }
            else
            {
                this.changeUrl(Constants.MobileHomePage);
            }
        }

		/// <summary>
		/// Returning false at the home page leaves the back press to the platform. Otherwise the
		/// press is consumed: the web view goes back if it can, or else loads the home page.
		/// </summary>
		protected override bool OnBackButtonPressed ()
		{
			if (currentURL == Constants.MobileHomePage) 
			{
				return false;
			}
			else 
			{
				if (webViewContainer.CanGoBack) 
				{
					webViewContainer.GoBack ();
					return true;
				}
				else 
				{
					this.changeUrl (Constants.MobileHomePage);
					return true;
				}
			}
		}
    }
}
