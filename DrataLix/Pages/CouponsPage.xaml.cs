/*
 * Shows the coupon list, announces a refresh each time the page appears, and opens a different
 * page for a tapped coupon depending on its coupon type. Sign-in closes the modal and messages the
 * app to switch to the account menu, with "coupons" sent on the account-redirect event.
 */
using System;
using System.Collections.Generic;
using DrataLix.Core;
using Xamarin.Forms;
using DrataLix.Core.Models;
using DrataLix.Core.ViewModels;

namespace DrataLix.Pages
{
    public class CouponsPageXaml : BaseContentPage<CouponsViewModel> { public CouponsPageXaml() : base(false) { } }

    public partial class CouponsPage : CouponsPageXaml
    {
        public CouponsPage()
        {
            InitializeComponent();
            
        }

        protected override void OnAppearing()
        {
            // This is sent on every appearance, including a return from a pushed coupon page, so
            // subscribers to CouponsRefreshed can reload each time.
            MessagingCenter.Send<object>(this, Constants.CouponsRefreshed);
            base.OnAppearing();
        }

        public async void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item != null)
            {
                // Trimming and lower-casing make " Loyalty " match "loyalty", so matching ignores
                // case and surrounding spaces.
                string selectedCouponType = ((Coupon2)e.Item).CouponType.Trim().ToLower();

                if (selectedCouponType == "loyalty")
                {
                    await Navigation.PushAsync(new LoyaltyCouponListPage());
                }
                else if (selectedCouponType == "love style")
                {
                    await Navigation.PushAsync(new LSCouponListPage());
                }
                else
                {
                    // Any other type, including an empty one, opens the detail page for the tapped
                    // coupon.
                    await Navigation.PushAsync(new CouponPage((Coupon2)e.Item));
                }
            }
        }

        public void SignInClicked(object sender, EventArgs e)
        {
            // The pop is not awaited, so both messages go out before the modal has finished
            // closing.
            Navigation.PopModalAsync();

            var args = new Dictionary<string, string> { { "menuName", "account" } };

            MessagingCenter.Send<object, string>(this, Constants.AccountRedirectNameDefineEvent, "coupons");
            MessagingCenter.Send<object, Dictionary<string, string>>(this, "changeMenu", args);
        }
    }
}
