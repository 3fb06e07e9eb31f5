/*
 * Lists coupons and opens an LSRCouponPage for the tapped item. The page broadcasts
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
    public class LSCouponListPageXaml : BaseContentPage<LSCouponListViewModel>
    {
        public LSCouponListPageXaml() : base(false)
        {        	
        }
    }

    public partial class LSCouponListPage : LSCouponListPageXaml
    {
        public LSCouponListPage()
        {
            InitializeComponent();

            // Sent once per page instance, with the page as sender, not on each appearance.
            MessagingCenter.Send<object>(this, Constants.CouponsRefreshed);
        }

        public async void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Taps that carry no item are ignored.
            if (e.Item == null)
                return;
            
            // The as cast gives null for any item that is not a Coupon2, and that null is passed
            // on to the new page.
            var coupon = e.Item as Coupon2;
            await Navigation.PushAsync(new LSRCouponPage(coupon)); 
        }
    }
}
