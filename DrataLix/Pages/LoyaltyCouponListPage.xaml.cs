/*
 * Loyalty coupon list that pushes a YRCouponPage for the tapped coupon. The page broadcasts
 * CouponsRefreshed when it is constructed.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrataLix.Core;
using DrataLix.Core.ViewModels;
using DrataLix.Core.Models;

namespace DrataLix.Pages
{
    public class LoyaltyCouponListPageXaml : BaseContentPage<LoyaltyCouponListViewModel>
    {
        public LoyaltyCouponListPageXaml() : base(false)
        {        	
        }
    }

    public partial class LoyaltyCouponListPage : LoyaltyCouponListPageXaml
    {
        public LoyaltyCouponListPage()
        {
            InitializeComponent();

            // Sent once per page instance, with the page as sender, not on each appearance.
            MessagingCenter.Send<object>(this, Constants.CouponsRefreshed);
        }

        public async void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            
            // Items that are not Coupon2 become null through the as cast and still reach
            // YRCouponPage.
            var coupon = e.Item as Coupon2;
            await Navigation.PushAsync(new YRCouponPage(coupon)); 
        }
    }
}
