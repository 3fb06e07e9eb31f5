/*
 * Builds the app's side menu: a list of shop, account, rewards, store-finder and help entries, a
 * log-out button and a version label. Most entries point the single shared shop web view at a
 * different URL and hand back its one navigation wrapper, so selecting a category reuses that page
 * instead of creating a new one. Taps go to the host through OnMenuSelect with a navigation page
 * on Android, or through OnMenuSelectIos with a string on iOS. Drill-down pages are pushed
 * directly instead. Messages received through MessagingCenter ("changeMenu", "changeMenuIntent",
 * account refresh and registry display) rebuild the toolbar, add or remove menu rows, or redirect
 * the shop page, all through the shared Categories collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using DrataLix;
using DrataLix.Pages;
using DrataLix.Core;
using DrataLix.Core.Services;


namespace DrataLix
{	
	public class MenuPage : DrataLixContentPage
	{
        /// <summary>
        /// Each web view page below is wrapped in exactly one ShadowNavigationPage in the
        /// constructor, and these wrappers, not the pages themselves, are what selections pass to
        /// OnMenuSelect.
        /// </summary>
        public ShadowNavigationPage shopPageNavigation;
        public WebViewPage shopPage;

        public ShadowNavigationPage accountsPageNavigation;
        public AccountWebViewPage accountsPage;
		/// <summary>
		/// Field initializers run before the constructor body, so these pages already exist when
		/// their navigation wrappers are built.
		/// </summary>
		public WebViewPage storeLocationsPage = new WebViewPage("storeLocatePage", Constants.YextUrl, Constants.jQuerySuppressYextDratalixLogo);
		public ShadowNavigationPage storeLocationsPageNavigation;
		public WebViewPage rewardsPage = new WebViewPage("rewardsPage", Constants.YourRewardsUrl, Constants.jQuerySuppressComenityDratalixLogo);
		public ShadowNavigationPage rewardsPageNavigation;
        private WebViewPage applyCreditCardPage = new WebViewPage("applyCredit", Constants.applyCreditCard,Constants.jQuerySuppressComenityDratalixLogo);
        public ShadowNavigationPage applyCreditCardPageNavigation;
		

		public static MenuPage Instance { get; private set; }	

		/// <summary>
		/// Host-supplied callbacks: the Android path receives the navigation page to show, and the
		/// iOS path receives a category ID or menu name string instead.
		/// </summary>
		public Action<ShadowNavigationPage> OnMenuSelect { get; set;}
        public Action<string> OnMenuSelectIos { get; set; } //added for iOS
        /// <summary>
        /// Invoked with false right after log-out completes, so it must be assigned before the
        /// log-out button can be clicked.
        /// </summary>
        public Action<bool> IsPresentedToggle { get; set; }
		public ObservableCollection<MenuCategory> Categories { get; private set; }

		public MenuPage()
		{
			// A pending deep link is honoured only if this page is built within two seconds of the
			// link being stored. For example, a link stamped at 10:00:00.0 is used at 10:00:01.5
			// but ignored at 10:00:02.1, and then the page falls back to the mobile home page. The
			// stored setting is read here but not cleared.
			if (!String.IsNullOrWhiteSpace(DrataLix.Core.Helpers.Settings.PendingUrlForShopDeepLink))
			{
				DateTime createdTimeStamp = DateTime.UtcNow;
				if (createdTimeStamp.CompareTo(DrataLix.Core.Helpers.Settings.PendingUrlForShopDeepLinkCreateTimeStamp.AddSeconds(2)) <= 0)
				{
					string pendingDeepLinkToOpen = WebViewPage.constructDeepLinkShopUrl(DrataLix.Core.Helpers.Settings.PendingUrlForShopDeepLink, true);

					shopPage = new WebViewPage("shopPage", pendingDeepLinkToOpen);
				}
				else
					shopPage = new WebViewPage("shopPage", Constants.MobileHomePage);
			}
			else
            	shopPage = new WebViewPage("shopPage", Constants.MobileHomePage);

			// Android always preloads the account URL, iOS only when already signed in; any other
			// case, including other platforms, starts the account page with an empty URL until
			// "Sign In / My Account" sets one.
			if ((Device.RuntimePlatform == "Android")||(Device.RuntimePlatform == "iOS" && AccountService.Instance.getIsLoggedIn()))
			{                
                accountsPage = new AccountWebViewPage ("accountPage", Constants.AccountUrl, Constants.jQuerySuppressEspot1);
            }
			else
			{
                accountsPage = new AccountWebViewPage("accountPage", "", Constants.jQuerySuppressEspot1);
			}
			// The wrappers are created only after shopPage and accountsPage have been assigned
			// above, because each wrapper takes its page as its root.
			shopPageNavigation = new ShadowNavigationPage (shopPage);
			accountsPageNavigation = new ShadowNavigationPage (accountsPage);
			storeLocationsPageNavigation = new ShadowNavigationPage (storeLocationsPage);
			rewardsPageNavigation = new ShadowNavigationPage (rewardsPage);
            applyCreditCardPageNavigation = new ShadowNavigationPage(applyCreditCardPage);

			Padding = new Thickness (0, 0, 0, 0);

			// Set this here so it can be picked up by the MenuDrillDownPage;
			LeftToolbarItems.Insert(0, "home.png");
			// The home button goes through toolbarSend, so it follows the same "changeMenu"
			// message path as external requests and ends in _changeMenu resetting the shop page to
			// the mobile home page.
			LeftToolbarActions.Insert(0, () => {
				toolbarSend("shopPage");
			});

            // The greeting toolbar item is added only when a first name is known; the account
            // refresh handler rebuilds it later when the name changes.
            if (Constants.userFirstName != null && Constants.userFirstName!="")
			{
                constructRightToolBarItems();
			}

			NavigationPage contactUsNavigator = new NavigationPage (new ContactUsPage ());
			// The Close item pops a modal from this page's Navigation, not from the contact
			// navigator's own stack.
			contactUsNavigator.ToolbarItems.Add (new ToolbarItem { Text = "Close", Command = new Command (() => {
				Navigation.PopModalAsync();
			})});

			// Customer Service sub-menu, shown through a MenuDrillDownPage. Apart from Contact Us,
			// each entry retargets the shared shop page and clears its title before returning the
			// shop wrapper.
			List<MenuCategory> contactusSubMenuList = new List<MenuCategory>{
				new MenuCategory {Title = "Contact Us", PageFn = ()=>{
                        // This entry carries IsModal and the prepared contact navigator as
                        // PageInstance, while its PageFn returns the shop wrapper.
                        return shopPageNavigation;
					}, ImageUrl = "women",IsModal=true, PageInstance = contactUsNavigator},
                new MenuCategory { Title = "Privacy Policy", PageFn = ()=>{
                    shopPage.changeUrl(Constants.privacyPolicy);
                    shopPage.ViewModel.Title = "";
                    return shopPageNavigation;
                    }, ImageUrl = "privacypolicy"},
                new MenuCategory { Title = "FAQs", PageFn = ()=>{
                    shopPage.changeUrl(Constants.FAQs);
                    shopPage.ViewModel.Title = "";
                    return shopPageNavigation;
                    }, ImageUrl = "FAQs"},
                new MenuCategory { Title = "Resources", PageFn = ()=>{
                    shopPage.changeUrl(Constants.contactUsUrl);
                    shopPage.ViewModel.Title = "";
                    return shopPageNavigation;
                    }, ImageUrl = "contactus"}
			};

			MenuDrillDownPage contactUsMenuPage = new MenuDrillDownPage (this, "Categories", contactusSubMenuList);

			// Category sub-menu: every PageFn has a side effect on the shared shopPage (URL and
			// title) and then returns the same shopPageNavigation, so the last tapped category
			// decides what that page shows.
			List<MenuCategory> categoriesSubMenuList = new List<MenuCategory>{
				new MenuCategory { Title = "Women", PageFn = ()=>{
						shopPage.changeUrl(Constants.womenURL);
                        shopPage.ViewModel.Title = "women";
                        return shopPageNavigation;
					}, ImageUrl = "women"},
				new MenuCategory { Title = "Shoes", PageFn = ()=>{
						shopPage.changeUrl(Constants.shoesURL);
                        shopPage.ViewModel.Title = "shoes";
                        return shopPageNavigation;
                    }, ImageUrl = "shoes"},
                new MenuCategory { Title = "Handbags & Accessories", PageFn = ()=>{
						shopPage.changeUrl(Constants.handbagURL);
                        shopPage.ViewModel.Title = "handbags";
                        return shopPageNavigation;
                    }, ImageUrl = "handbags"},
                new MenuCategory { Title = "Jewelry & Watches", PageFn = ()=>{
						shopPage.changeUrl(Constants.jewelryURL);
                        shopPage.ViewModel.Title = "jewlry";
                        return shopPageNavigation;
                    }, ImageUrl = "jewelry"},
                new MenuCategory { Title = "Beauty & Fragrance", PageFn = ()=>{
						shopPage.changeUrl(Constants.beautyURL);
                        shopPage.ViewModel.Title = "beauty";
                        return shopPageNavigation;
                    }, ImageUrl = "beauty"},
                new MenuCategory { Title = "Juniors", PageFn = ()=>{
						shopPage.changeUrl(Constants.juniorsURL);
						shopPage.ViewModel.Title = "juniors";
                        return shopPageNavigation;
                    }, ImageUrl = "junior"},
				new MenuCategory { Title = "Men", PageFn = ()=>{
						shopPage.changeUrl(Constants.menURL);
						shopPage.ViewModel.Title = "men";
                        return shopPageNavigation;
					}, ImageUrl = "men"},
                new MenuCategory { Title = "Baby & Kids", PageFn = ()=>{
						shopPage.changeUrl(Constants.childrenURL);
						shopPage.ViewModel.Title = "kids";
                        return shopPageNavigation;
                    }, ImageUrl = "kids"},
				new MenuCategory { Title = "Bed & Bath", PageFn = ()=>{
						shopPage.changeUrl(Constants.bedBathURL);
						shopPage.ViewModel.Title = "bed";
                        return shopPageNavigation;
					}, ImageUrl = "bed"},
				new MenuCategory { Title = "Furniture", PageFn = ()=>{
						shopPage.changeUrl(Constants.furnitureURL);
						shopPage.ViewModel.Title = "furniture";
                        return shopPageNavigation;
					}, ImageUrl = "furniture"},
                new MenuCategory { Title = "Home", PageFn = ()=>{
						shopPage.changeUrl(Constants.houseURL);
						shopPage.ViewModel.Title = "house";
                        return shopPageNavigation;
					}, ImageUrl = "house"},
				new MenuCategory { Title = "Clearance", PageFn = ()=>{
                        shopPage.changeUrl(Constants.clearanceURL);
						shopPage.ViewModel.Title = "clearance";
                        return shopPageNavigation;
					}, ImageUrl = "clearance"},
			};

            MenuDrillDownPage searchCategoryPage = new MenuDrillDownPage(this, "Categories", categoriesSubMenuList);

			// Top-level entries. "Shop by Category" and "Customer Service" return
			// MenuDrillDownPage instances, which the tap handler pushes onto this page's stack;
			// all the others return ShadowNavigationPage wrappers for the host callbacks.
			ObservableCollection<MenuCategory> categories = new ObservableCollection<MenuCategory>
			{
                new MenuCategory { Title = "Shop by Category", PageFn = ()=>{
                        return searchCategoryPage;
                    }, ImageUrl = "category",FontBold = FontAttributes.Bold},
                new MenuCategory { Title = "Shop by Brand", PageFn = ()=>{
                        shopPage.changeUrl(Constants.brandsURL);
                        shopPage.ViewModel.Title = "brand";
                        return shopPageNavigation;
                    }, ImageUrl = "brand",FontBold = FontAttributes.Bold},
                new MenuCategory { Title = "Sign In / My Account", PageFn = ()=>{
                        accountsPage.changeUrl(Constants.AccountUrl);
                        return accountsPageNavigation;
					}, ImageUrl = "account"},
				new MenuCategory { Title = "Your Rewards", PageFn = ()=>{
                        return rewardsPageNavigation;
					}, ImageSource = ImageSource.FromFile ("mobileapp_unselected_yr_black"), 
					ID = "yourrewards"},
				new MenuCategory { Title = "Gift Card", PageFn = ()=>{
						shopPage.changeUrl(Constants.giftCardURL);
						shopPage.ViewModel.Title = "giftcard";
                        return shopPageNavigation;
					}, ImageUrl = "giftCard"},
				new MenuCategory { Title = "Find a Store", PageFn = ()=>{
                        return storeLocationsPageNavigation;
					}, ImageUrl = "storelocate"},
				new MenuCategory { Title = "Customer Service", PageFn = ()=>{
                        return contactUsMenuPage;
					}, ImageUrl = "contactus"}
			};

			// Categories must be assigned before addAndroidHomeItem, which inserts into it; on
			// Android the home row then sits at index 0 and the rows below shift down by one.
			Categories = categories;
            addAndroidHomeItem();

			// Each row is a two-column grid of image then label, both sized to content. Colours
			// and boldness come from bindings on the MenuCategory, so rows such as the registry
			// entry can carry their own colours.
			var menuDataTemplate = new DataTemplate(() => {
				var grid = new Grid ();
				grid.RowDefinitions = new RowDefinitionCollection {
					new RowDefinition {
						Height = GridLength.Star
					}
				};
				grid.SetBinding (Grid.BackgroundColorProperty, "BackgroundColor");

				grid.ColumnDefinitions = new ColumnDefinitionCollection {
					new ColumnDefinition {
						Width = GridLength.Auto
					},
					new ColumnDefinition {
						Width = GridLength.Auto
					}
				};

				var label = new Label {
					FontFamily = Constants.DratalixFontFamily,
					TextColor = Color.Black,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.Start
				};

				var image = new Image {
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.Start
				};
				image.SetBinding (Image.SourceProperty, "ImageUrl");
				label.SetBinding (Label.TextProperty, "Name");
				label.SetBinding (Label.TextColorProperty, "TextColor");
				label.SetBinding (Label.FontAttributesProperty, "FontBold");
				label.SetBinding (Label.BackgroundColorProperty, "BackgroundColor");
				image.SetBinding (Image.BackgroundColorProperty, "BackgroundColor");

				grid.VerticalOptions = LayoutOptions.FillAndExpand;
				grid.HorizontalOptions = LayoutOptions.FillAndExpand;
				grid.Padding = new Thickness (15, 6, 0, 6);
				grid.Children.Add (image,0,0);
				grid.Children.Add (label, 1,0);

				return new ViewCell {View = grid};
			});
			// The list is bound to the ObservableCollection itself, so later Insert, RemoveAt and
			// PageFn changes on Categories act on this same list.
			var listView = new ListView {
				ItemsSource = Categories,
				ItemTemplate = menuDataTemplate,
                RowHeight = 48
			};
				

            listView.ItemTapped += (object sender, ItemTappedEventArgs e) => { 
					// Clearing the selection after each tap lets the same row be tapped again and
					// keeps it from staying highlighted.
					listView.ClearValue (ListView.SelectedItemProperty);
					// Nothing happens on a tap unless OnMenuSelect is set, even on iOS where
					// OnMenuSelectIos is the callback actually used.
					if(OnMenuSelect!=null)
					{				
						var category = (MenuCategory) e.Item;
						// PageFn runs before the type check, so an entry's URL change is applied
						// even when the result is pushed rather than handed to the host.
						var categoryPage = category.PageFn();
						// An exact type comparison: only MenuDrillDownPage itself matches here,
						// not a subclass of it.
						if (categoryPage.GetType() == typeof (MenuDrillDownPage))
						{
							//careful, test for this page navigation
							Navigation.PushAsync(categoryPage);
							return;
						}
						if (category.IsModal) {
							Navigation.PushModalAsync (categoryPage);
						}
						else
						{
                            // Android casts the result to ShadowNavigationPage, which yields null
                            // for any other page type; iOS passes only the category's ID string.
                            Device.OnPlatform(iOS: () => { OnMenuSelectIos(category.ID);}, Android: () => { OnMenuSelect(categoryPage as ShadowNavigationPage);});
						}
					}
			};

			// Three rows: the menu list takes the remaining height, and the log-out buttons and
			// version label take only what they need.
			var grid = new Grid {
				RowDefinitions = new RowDefinitionCollection {
					new RowDefinition { Height = GridLength.Star },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto }
				},
				ColumnDefinitions = new ColumnDefinitionCollection ()
			};
			
			var scrollView = new ScrollView {
				Content = grid,
				Padding = new Thickness (5, 0, 5, 5)
			};

			var bottomButtonsStackLayout = new StackLayout {
				Padding = new Thickness (5),
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.End
			};
            
			var btnLogout = new Button { Text="   Log out   ",
                BackgroundColor=Constants.DratalixRedColor, TextColor=Color.White,FontFamily=Constants.DratalixFontFamily,
				HorizontalOptions = LayoutOptions.End };            

            // Visibility is set once from the sign-in state at construction; the click handler and
            // the account refresh handler update it afterwards.
            btnLogout.IsVisible = AccountService.Instance.getIsLoggedIn();

            if (Device.RuntimePlatform == "Android")
            {
                btnLogout.Text = "   Log out   ";
            }
            
			btnLogout.Clicked += async (object sender, EventArgs e) =>
			{
                // The button is hidden again only after sign-out has finished, based on the
                // service's state at that moment rather than assumed to be false.
                await AccountService.Instance.SignOutAccountAsync(true);
				btnLogout.IsVisible = AccountService.Instance.getIsLoggedIn();
				IsPresentedToggle(false);
            };


            var labelVersion = new Label { Text = "version " + Constants.AppVersion, TextColor = Color.Gray, HorizontalOptions = LayoutOptions.End };

			bottomButtonsStackLayout.Children.Add (btnLogout);		

			grid.Children.Add (listView, 0, 0);
			grid.Children.Add (bottomButtonsStackLayout, 0, 1);
            grid.Children.Add (labelVersion, 0, 2);

			Content = scrollView;


            // On account refresh, the menu stack is popped back to this page, both right-toolbar
            // lists are emptied, the greeting is rebuilt if a name is known, and the Android home
            // row is swapped out so its "Hello" title matches the current name.
            MessagingCenter.Subscribe<Object> (this, Constants.AccountRefreshedEvent, (sender) => {
				Device.BeginInvokeOnMainThread(async () => {
                    // Popping to root is awaited first so that any drill-down page is gone before
                    // the toolbar and menu rows change.
                    await this.Navigation.PopToRootAsync(true);
                    if (RightToolbarItems.Count > 0)
                    {
                        RightToolbarItems.Clear();
                    }
                    if (RightToolbarActions.Count > 0)
                    {
                        RightToolbarActions.Clear();
                    }
			        if (AccountService.Instance.getIsLoggedIn ())
			        {
                        btnLogout.IsVisible = true;

                        if (Constants.userFirstName != null && Constants.userFirstName!="")
                        {
                            constructRightToolBarItems();
                        }
                        Device.BeginInvokeOnMainThread(() =>
                                               {
                                                   // Removal relies on the home row still being at
                                                   // index 0; it has to run before the add, or Android
                                                   // would show two home rows.
                                                   removeAndroidHomeItem();
                                                   addAndroidHomeItem();
                                                   reloadToolbar();
                                               });
                    }
			        else
			        {
                        btnLogout.IsVisible = false;
                        // Reloading the toolbar

                        Device.BeginInvokeOnMainThread(() =>
                                               {
                                                   removeAndroidHomeItem();
                                                   addAndroidHomeItem();
                                                   reloadToolbar();
                                               });
                    }
                });

         	});

            // Unsubscribing first keeps this instance registered at most once for "changeMenu".
            MessagingCenter.Unsubscribe<Object, Dictionary<String, String>>(this, "changeMenu");
            MessagingCenter.Subscribe<Object, Dictionary<String, String>> (this, "changeMenu", (page, argDictionary) => {
                _changeMenu(argDictionary);
			}); 

			MessagingCenter.Unsubscribe<App, Dictionary<String, String>>(this, "changeMenuIntent");
			// "changeMenuIntent" accepts only messages sent by App, while "changeMenu" accepts any
			// sender; both end up in _changeMenu.
			MessagingCenter.Subscribe<App, Dictionary<String, String>> (this, "changeMenuIntent", (page, argDictionary) => {
                _changeMenu(argDictionary);
            }); 

            // The registry row is shown only while a registry is selected, has a non-blank
            // external ID and the user is signed in; in every other case any existing registry row
            // is removed.
            MessagingCenter.Subscribe<Object, DrataLix.Core.Models.ViewRegistryEventArgs>(this, Constants.ViewRegistryLinkDisplayEvent, (page, viewRegObject) => {
            	if ((viewRegObject.registryIsSelected) &&
            	    (!string.IsNullOrWhiteSpace(viewRegObject.externalId)) &&
					(AccountService.Instance.getIsLoggedIn()))
				{
                    int safeItemPosition = 0;

                    // On Android with the home row present, the registry row goes just below it.
                    // For example, it is inserted at index 1, pushing "Shop by Category" from 1 to
                    // 2; otherwise it goes at the very top.
                    if (Device.RuntimePlatform == "Android" && Categories[0].ID == "shop")
                    {
                        safeItemPosition = 1; //position 0 is taken by "home" menu item for android
                    }

                    //find registry option in some menu, if not found then only insert the menu item
                    int registryItemMenuIndex = -1;
                    // Looks the row up by ID so that repeated events update a single row instead
                    // of adding duplicates.
                    for (int index = 0; index < Categories.Count; index ++)
                    {
                        if (Categories[index].ID == "viewMyGiftRegistry")
                        {
                            registryItemMenuIndex = index;
                            break;
                        }
                    }

                    if (registryItemMenuIndex == -1)
                    {
                        //registry option to open not found
						Categories.Insert(safeItemPosition, new MenuCategory
						{
							Title = "View my registry",
							PageFn = () => 
							{
								shopPage.changeUrl(Constants.giftRegistryItem + viewRegObject.externalId);
								shopPage.ViewModel.Title = "giftRegistry";
								return shopPageNavigation;
							},
							ImageSource = ImageSource.FromFile("registry_icon"),
							ID = "viewMyGiftRegistry",
							TextColor = Color.FromHex("#FFFFFF"),
                            BackgroundColor = Color.FromHex("#89B2B4")
						});						
					}
					else
					{
						//registry option to open found, hence just update page-fn
						Categories[registryItemMenuIndex].PageFn = () =>
						{
							shopPage.changeUrl(Constants.giftRegistryItem + viewRegObject.externalId);
							shopPage.ViewModel.Title = "giftRegistry";
							return shopPageNavigation;
						};
					}
				}
				else
				{
                    //find registry option in some menu, if not found then only insert the menu item
                    int registryItemMenuIndex = -1;
                    for (int index = 0; index < Categories.Count; index ++)
                    {
                        if (Categories[index].ID == "viewMyGiftRegistry")
                        {
                            registryItemMenuIndex = index;
                            break;
                        }
                    }

                    if (registryItemMenuIndex >= 0)
                    {
                        Categories.RemoveAt(registryItemMenuIndex);
                    }
                }

            });
		}

        /// <summary>
        /// The finalizer removes only the two change-menu subscriptions; the account refresh and
        /// registry subscriptions are not removed here.
        /// </summary>
        ~MenuPage()
        {
            MessagingCenter.Unsubscribe<Object, Dictionary<String, String>>(this, "changeMenu");
            MessagingCenter.Unsubscribe<App, Dictionary<String, String>>(this, "changeMenuIntent");
        }

		/// <summary>
		/// Returns false for a null or blank name without sending anything. Otherwise it queues the
		/// "changeMenu" message on the main thread and returns true at once, before the message has
		/// been delivered.
		/// </summary>
		bool toolbarSend (string page)
		{
            if (String.IsNullOrWhiteSpace(page))
			{
				return false;
			}
            Device.BeginInvokeOnMainThread(() =>
                                   {
                                       Dictionary<String, String> parameters = new Dictionary<String, String>();
			                           parameters.Add("menuName", page);
			                           MessagingCenter.Send<Object, Dictionary<String, String>> (this, "changeMenu", parameters);
                                   });
			return true;
		}

        /// <summary>
        /// Android only. Both variants open the mobile home page with ID "shop", which the registry
        /// handler checks to decide where to insert. The spaces in the greeting title push "Hello"
        /// away from "Home" within the label.
        /// </summary>
        private void addAndroidHomeItem()
        {
            if(Device.RuntimePlatform == "Android")
            {
                if (Constants.userFirstName != null && Constants.userFirstName!="")
                {
                    Categories.Insert(0, new MenuCategory
                    {
                        Title = "Home                                Hello " + Constants.userFirstName,
                        PageFn = () =>
                        {
                            shopPage.changeUrl(Constants.MobileHomePage);
                            shopPage.ViewModel.Title = "shop";
                            return shopPageNavigation;
                        },
                        ID = "shop"
                    });
                }
                else
                {
                    Categories.Insert(0, new MenuCategory
                    {
                        Title = "Home",
                        PageFn = () =>
                        {
                            shopPage.changeUrl(Constants.MobileHomePage);
                            shopPage.ViewModel.Title = "shop";
                            return shopPageNavigation;
                        },
                        ID = "shop"
                    });
                }
            }
        }

        /// <summary>
        /// Removes index 0 unconditionally on Android, so it assumes the home row is still first;
        /// calling it twice without an add in between would remove a real menu entry.
        /// </summary>
        private void removeAndroidHomeItem()
        {
            if(Device.RuntimePlatform == "Android")
            {
                Categories.RemoveAt(0);
            }
        }

        /// <summary>
        /// Inserts at index 0 so the greeting comes before any other right toolbar item. Callers
        /// clear the lists first on refresh, so repeated calls do not stack greetings.
        /// </summary>
        private void constructRightToolBarItems()
        {
            if (Constants.userFirstName != null && Constants.userFirstName!="")
            {
                RightToolbarItems.Insert (0, "Hello " + Constants.userFirstName);
                RightToolbarActions.Insert (0, () => {
                    toolbarSend("accountPage");
                });
            }
        }

        /// <summary>
        /// Processing happens in two stages. The first if-blocks retarget the shared shop page
        /// according to menuName. The last part decides which navigation page to show: account,
        /// rewards and store names return early with their own wrapper, and every other name,
        /// including a missing one, shows the shop wrapper. A missing "menuName" key leaves
        /// menuName null, so no URL changes and the shop page is shown as it is.
        /// </summary>
        private void _changeMenu(Dictionary<String, String> args)
        {
            String menuName = null, searchParam = null;
            args.TryGetValue("menuName", out menuName);

            // "shopPage" and "cartPage" are separate checks and not part of the else-if chain that
            // starts at "shopFromSearch"; only one of these names can match at a time, so the
            // outcome is the same.
            if (menuName == "shopPage")
            {
                shopPage.changeUrl(Constants.MobileHomePage);
            }
            if (menuName == "cartPage")
            {
                shopPage.changeUrl(Constants.ShoppingBagUrl);
            }
            if (menuName == "shopFromSearch")
            {
                // A missing "searchParam" leaves it null, and concatenating null adds nothing. For
                // example, {"menuName":"shopFromSearch","searchParam":"boots"} loads
                // ScannerSearchUrl + "boots", while an absent parameter loads the bare
                // ScannerSearchUrl.
                args.TryGetValue("searchParam", out searchParam);
                shopPage.changeUrl(Constants.ScannerSearchUrl + searchParam);
            }
            else if (menuName == "shopToPreviousPinnedUrl")
            {
                // Need to remove the current valid pinned url
                // As we are going to a destination which is not this one.
                shopPage.goBackToPinnedHistory();
            }
            else if (menuName == "shopToBlank")
            {
                shopPage.changeUrl(Constants.AboutBlankUrl); // blankPage cant not work here as Invalid Url
            }


            // Push deep links are converted with the false flag, while the constructor's
            // pending-link path passes true.
            if(menuName == "shopFromDeepLinkPush")
            {
                args.TryGetValue("searchParam", out searchParam);

				string targetUrl = WebViewPage.constructDeepLinkShopUrl (searchParam, false);


				shopPage.changeUrl(targetUrl);
            }

            if (menuName == "viewRegistryDashboard")
            {
                args.TryGetValue("searchParam", out searchParam);
                shopPage.changeUrl(Constants.giftRegistryDashboard + searchParam);
            }
						
			if (menuName == "viewRegistryItem")
			{
		       //DeepLinking rerouting, REG-SHARE case
			   args.TryGetValue("searchParam", out searchParam);
			   shopPage.changeUrl(Constants.giftRegistryItem + searchParam);
			}

            // Account requests never touch the shop page URL; the early return keeps the final
            // dispatch from also selecting the shop wrapper.
            if (menuName == "account" || menuName == "accountFromPush")
            {
                Device.OnPlatform(iOS: () => { OnMenuSelectIos(menuName); }, Android: () => { OnMenuSelect(accountsPageNavigation); });

                return;
            }
			if (menuName == "yourRewardsFromPush")
			{
                Device.OnPlatform(iOS: () => { OnMenuSelectIos(menuName); }, Android: () => { OnMenuSelect(rewardsPageNavigation); });
				return;
			}
			if (menuName == "findAStoreFromPush")
			{
                Device.OnPlatform(iOS: () => { OnMenuSelectIos(menuName); }, Android: () => { OnMenuSelect(storeLocationsPageNavigation); });
				return;
			}

            // Reached by every name not handled above, for example "cartPage", so the shop page is
            // brought forward after its URL has been set.
            Device.OnPlatform(iOS: () => { OnMenuSelectIos(menuName); }, Android: () => { OnMenuSelect(shopPageNavigation); });
        }
	}
}
