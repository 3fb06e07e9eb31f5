/*
 * Builds the app's master-detail shell, with a menu drawer whose detail side differs by platform.
 * The master is a navigation page wrapping a MenuPage. On Android the detail starts as the menu's
 * shop navigation page, and menu taps replace Detail outright. On iOS the detail is a
 * ShadowNavigationPage around a RootPage built from four of the menu's pages, and menu taps switch
 * that page's tab. Every menu callback closes or toggles the drawer through IsPresented.
 */
using System;
using Xamarin.Forms;
using DrataLix.Pages;

namespace DrataLix
{
    public class DratalixMasterDetailPage : MasterDetailPage
    {
        /// <summary>
        /// Assigned only in the iOS branch of the constructor, so it stays null elsewhere; the null
        /// check in PopNavigationOfDetail relies on that.
        /// </summary>
        private RootPage rootPage;  
        private ShadowNavigationPage detailsNavigationPage;

        /// <summary>
        /// Does nothing on platforms other than Android and iOS; being async void, callers cannot
        /// await the pop.
        /// </summary>
        public async void PopNavigationOfDetail() // For Android and iOS
        {
            switch (Device.RuntimePlatform)
            {
                case "Android":
                    await Detail.Navigation.PopAsync();
                    break;
                case "iOS":
                    if(this.rootPage != null)
                    {
                        await this.rootPage.CurrentPage.Navigation.PopAsync();
                    }
                    break;

            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so menuContent exists when the
        /// constructor wires its callbacks.
        /// </summary>
        MenuPage menuContent = new MenuPage();
        public DratalixMasterDetailPage()
        {
            #region PageInitialization
            var menuPage = new NavigationPage(menuContent)
            {
                Title = "Menu",

                BarTextColor = Core.Constants.DratalixRedColor,
                Icon = (FileImageSource)"hamburger.png"
            };
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    menuPage.BarBackgroundColor = Color.LightGray;
                    break;
            }
            #endregion


            // Wire up Open Page from Menu Action
            menuContent.OnMenuSelect = (categoryPage) =>
            {   
                Detail = categoryPage;              
                IsPresented = false;
            };
            menuContent.OnMenuSelectIos = (menuCategory) => {

                // rootPage is set further down in the constructor, but this lambda only runs
                // later, on a menu tap, by which point the iOS branch has assigned it.
                rootPage.changeTab(menuCategory);
                IsPresented = false;
            }; // for ios & root page
            menuContent.IsPresentedToggle = (isPresented =>
            {
                IsPresented = isPresented;
            });

            this.Master = menuPage;
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    Detail = menuContent.shopPageNavigation;
                    break;
                case Device.iOS:
                    #region iosRootPage
                    // wire up pages for bottom tab bar
                    rootPage = new RootPage(menuContent.shopPage, menuContent.storeLocationsPage, menuContent.rewardsPage, menuContent.accountsPage);
                    detailsNavigationPage = new ShadowNavigationPage(rootPage);    
                    Detail = detailsNavigationPage;                  
                    break;
                    #endregion
            }
           
           
        }

        
    }
}
