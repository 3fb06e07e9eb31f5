/*
 * Builds a four-tab shell whose tabs host web-view pages for shop, store finder, rewards and
 * account, and routes requests to switch tabs or load URLs. Each tab page is wrapped in its own
 * NavigationPage, so pushes stay inside that tab. Requests arrive in three ways: through
 * MessagingCenter as "changeTab" from any Page, as "changeTabPush" from the App, or through the
 * public changeTab method. A dictionary message carries a "menuName" and sometimes a
 * "searchParam", and most shop cases also load a URL into the shop page. Tabs are addressed by
 * position 0 to 3, so that order must match the order in which Children is filled.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using XLabs.Forms.Mvvm;
using XLabs.Forms.Pages;
using XLabs.Forms.Services;
using XLabs.Ioc;
using XLabs.Ioc.SimpleInjector;
using XLabs.Platform.Device;
using XLabs.Platform.Services.IO;
using XLabs.Platform.Services.Media;
using XLabs.Forms.Controls;
using DrataLix.Core;
using Xamarin.Forms.Maps;
using DrataLix.Core.Models;
using DrataLix.Core.Helpers;

namespace DrataLix.Pages
{
	public class RootPage : ExtendedTabbedPage
	{
		/// <summary>
		/// Keyed by tab name; it is only used here to build Children, which follows the
		/// dictionary's enumeration order (shop, store, rewards, account).
		/// </summary>
		Dictionary<string,NavigationPage> tabMap;
		WebViewPage shopPage;
		WebViewPage storeLocationsPage;
		WebViewPage yourRewards;
		AccountWebViewPage accountsPage;

		/// <summary>
		/// Set at the end of each construction, so it refers to the most recently built root page.
		/// </summary>
		public static RootPage Instance { get; private set; }

		public RootPage(WebViewPage shopPage, WebViewPage storeLocationsPage, WebViewPage yourRewards, AccountWebViewPage accountsPage)
		{
			// Hides the navigation bar of this tabbed page itself, so only each tab's own
			// NavigationPage bar shows.
			NavigationPage.SetHasNavigationBar(this, false);
			this.shopPage = shopPage;
			this.storeLocationsPage = storeLocationsPage;
			this.yourRewards = yourRewards;
			this.accountsPage = accountsPage;


			tabMap = new Dictionary<string, NavigationPage>();

			tabMap.Add("shop", GetNavigationPage("Shop", this.shopPage, "shop.png"));
			tabMap.Add("storelocate", GetNavigationPage("Find a store", this.storeLocationsPage, "location.png"));
			tabMap.Add("yourrewards", GetNavigationPage("Your Rewards", this.yourRewards, "yr.png"));
			tabMap.Add("account", GetNavigationPage ("Account", this.accountsPage, "account.png"));

			// Children indexes 0 to 3 must stay in step with the index-based switches in
			// _changeTab and changeTab.
			foreach (var page in tabMap.Values)
			{
				Children.Add (page);
			}

			// One badge entry per tab, listed in the same order as Children.
			Badges.AddRange(new List<string>()
				{
					TabBarBadge.Shop,
					TabBarBadge.Stores,
					TabBarBadge.Rewards,
					TabBarBadge.Account
				});
				
			TintColor = Constants.DratalixRedColor;

			// Subscribes under this page as the subscriber, and accepts senders of any Page type.
			MessagingCenter.Unsubscribe<Page,Dictionary<string, string>>(this, "changeTab");
			MessagingCenter.Subscribe<Page,Dictionary<string, string>>(this, "changeTab", (page, argDictionary) =>
				{
					_changeTab(argDictionary);
				});

			// The subscriber key here is the App, which is shared by every RootPage. Unsubscribing
			// first replaces any handler an earlier RootPage left behind, so only this instance
			// reacts to "changeTabPush".
			MessagingCenter.Unsubscribe<App,Dictionary<string, string>>(Xamarin.Forms.Application.Current as App, "changeTabPush");
			MessagingCenter.Subscribe<App,Dictionary<string, string>>(Xamarin.Forms.Application.Current as App, "changeTabPush", (page, argDictionary) =>
				{
					_changeTab(argDictionary);
				});

			RootPage.Instance = this;
			RootPage.Instance.SelectedItem = this.SelectedItem;
		}

		/// <summary>
		/// Drops the "changeTab" subscription when the page is collected.
		/// </summary>
		~RootPage()
		{
			MessagingCenter.Unsubscribe<Page,Dictionary<string, string>>(this, "changeTab");
		}

		/// <summary>
		/// Wraps rootPage in a NavigationPage. If tabOptions is given and a category whose Name
		/// equals title is found (first match wins), that category's PageFn result is wrapped
		/// instead. Title and icon go on the wrapper because a tabbed page reads them from its
		/// children. The icon string is converted to a FileImageSource.
		/// </summary>
		NavigationPage GetNavigationPage(string title, Page rootPage, string icon = "", MenuPage tabOptions = null)
		{
			var navigationPage = new NavigationPage(rootPage);

            if (tabOptions != null)
            {
                MenuCategory menuCategory = null;
                foreach (MenuCategory mc in tabOptions.Categories)
                {
                    if (mc.Name == title)
                    {
                        menuCategory = mc;
                        break;
                    }
                }
                if (menuCategory != null)
                {
                    navigationPage = new NavigationPage(menuCategory.PageFn());
                }
            }

			navigationPage.Title = title;
			navigationPage.Icon = (FileImageSource) icon;

			return navigationPage;
		}

		/// <summary>
		/// Sets both shop page titles to the key, then loads the URL mapped to it, so "women" loads
		/// Constants.womenURL. Keys are matched case-sensitively. An unmatched key still retitles
		/// the page but leaves its URL unchanged.
		/// </summary>
		void updateShopUrl(string menuCategory)
		{
			shopPage.Title = menuCategory;
			shopPage.ViewModel.Title = menuCategory;
			switch(menuCategory)
			{
				case "brand":
					{
						shopPage.changeUrl(Constants.brandsURL);
						break;
					}
				case "women":
					{
						shopPage.changeUrl(Constants.womenURL);
						break;
					}
				case "shoes":
					{
						shopPage.changeUrl(Constants.shoesURL);
						break;
					}
				case "handbags":
					{
						shopPage.changeUrl(Constants.handbagURL);
						break;
					}
				case "jewelry":
					{
						shopPage.changeUrl(Constants.jewelryURL);
						break;
					}
				case "beauty":
					{
						shopPage.changeUrl(Constants.beautyURL);
						break;
					}
				case "junior":
					{
						shopPage.changeUrl(Constants.juniorsURL);
						break;
					}
				case "men":
					{
						shopPage.changeUrl(Constants.menURL);
						break;
					}
				case "kids":
					{
						shopPage.changeUrl(Constants.childrenURL);
						break;
					}
				case "bed":
					{
						shopPage.changeUrl(Constants.bedBathURL);
						break;
					}
				case "furniture":
					{
						shopPage.changeUrl(Constants.furnitureURL );
						break;
					}
				case "house":
					{
						shopPage.changeUrl(Constants.houseURL);
						break;
					}
				case "clearance":
					{
						shopPage.changeUrl(Constants.clearanceURL);
						break;
					}
                case "cartPage":
                    {
                        shopPage.changeUrl(Constants.ShoppingBagUrl);
                        break;
                    }
                case "contactus":
                    {
                        shopPage.changeUrl(Constants.contactUsUrl);
                        break;
                    }
                case "lovestyle":
                    {
                        shopPage.changeUrl(Constants.LoveStyleUrl);
                        break;
                    }
                case "giftCard":
                    {
                        shopPage.changeUrl(Constants.giftCardURL);
                        break;
                    }
                case "giftRegistry":
                    {
                        shopPage.changeUrl(Constants.giftRegistryURL);
                        break;
                    }
                case "orderstatus":
                    {
                        shopPage.changeUrl(Constants.OrderStatusUrl);
                        break;
                    }
                case "privacypolicy":
                    {
                        shopPage.changeUrl(Constants.privacyPolicy);
                        break;
                    }
                case "FAQs":
                    {
                        shopPage.changeUrl(Constants.FAQs);
                        break;
                    }
			}
		}

		/// <summary>
		/// A missing "menuName" leaves menuName null, so no branch runs. Some branches select a tab
		/// first, and others only act on the shop page without moving. A missing "searchParam" is
		/// null and concatenates as empty, so the base URL alone is loaded.
		/// </summary>
		void _changeTab(Dictionary<string, string> args)
		{
			string menuName = null, searchParam = null;
			args.TryGetValue("menuName", out menuName);

            if (menuName == "shopFromSearch") 
            {				
                // Shows the shop tab before the load, so the results appear in front of the user.
                // For example, a searchParam of "123" loads Constants.ScannerSearchUrl + "123".
                this.CurrentPage = this.Children [0];

				args.TryGetValue("searchParam", out searchParam);

				shopPage.changeUrl(Constants.ScannerSearchUrl + searchParam);
			}
            else if (menuName == "shopToBlank")
            {
                shopPage.changeUrl(Constants.AboutBlankUrl);
            }
            else if (menuName == "shopToPreviousOfBlankPage")
            {
                // Runs WebViewPage's back logic: web history back, or home if there is no history.
                shopPage.goBackInHistory();
            }
            else if (menuName == "shopToPreviousPinnedUrl")
            {
                // Loads the last pinned URL recorded in Navigated, or the mobile home page if none
                // is pinned.
                shopPage.goBackToPinnedHistory();
            }
			else if(menuName == "shopFromDeepLinkPush")
			{
				this.CurrentPage = this.Children [0];
				args.TryGetValue("searchParam", out searchParam);

				// Passing false adds no tracking query string. A blank or relative searchParam
				// resolves to the mobile home page.
				string deepLinkUrl = WebViewPage.constructDeepLinkShopUrl(searchParam, false);

				shopPage.changeUrl(deepLinkUrl);
			}
            else if (menuName == "findAStoreFromPush") 
            {				
                // Push-driven tab switches only change the selected tab and load nothing.
                this.CurrentPage = this.Children [1];
            }
            else if (menuName == "yourRewardsFromPush") 
            {				
                this.CurrentPage = this.Children [2];
            }
            else if (menuName == "accountFromPush") 
            {				
                this.CurrentPage = this.Children [3];
            }
			else if(menuName == "viewRegistryDashboard")
			{
                this.CurrentPage = this.Children [0];
				args.TryGetValue("searchParam", out searchParam);
                shopPage.changeUrl(Constants.giftRegistryDashboard + searchParam);
			}
			else if(menuName == "viewRegistryItem")
			{
                this.CurrentPage = this.Children [0];
				args.TryGetValue("searchParam", out searchParam);
				shopPage.changeUrl(Constants.giftRegistryItem + searchParam);
			}
            else if (menuName == "cartPage") 
            {
                this.CurrentPage = this.Children [0];
                shopPage.changeUrl(Constants.ShoppingBagUrl);
			}
		}

		/// <summary>
		/// The public string-based entry point. "shop"/"shopPage" and "account"/"accountPage" are
		/// aliases. Any unrecognised name selects the shop tab and becomes the shop page's title,
		/// without changing its URL.
		/// </summary>
		public void changeTab(string menuCategory)
		{
			switch(menuCategory)
			{
				case "shop":
				case "shopPage":
					{
						this.CurrentPage = this.Children[0];
						break;
					}
				case "storelocate":
					{
						this.CurrentPage = this.Children[1];
						break;
					}
				case "yourrewards":
					{
						this.CurrentPage = this.Children[2];
						break;
					}
                case "applyCredit":
                    {
					    // The rewards page is retitled first so that its page tracking, which
					    // reads the title, sees "applyCredit". Then it is shown and pointed at
					    // Constants.applyCreditCard.
					    yourRewards.Title = menuCategory;
					    yourRewards.ViewModel.Title = menuCategory;
					    this.CurrentPage = this.Children[2];
					    yourRewards.changeUrl (Constants.applyCreditCard);
                        break;
                    }
				case "account":
				case "accountPage":
					{
						this.CurrentPage = this.Children[3];
						break;
					}
				default:
					{
						this.CurrentPage = this.Children[0];
						shopPage.Title = menuCategory;
						shopPage.ViewModel.Title = menuCategory;
						break;
					}
			}
		}
	}
}
