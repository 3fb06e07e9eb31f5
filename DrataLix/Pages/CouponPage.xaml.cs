/*
 * Shows a single coupon. The constructor stores the coupon on the view model, asks it to generate
 * a barcode, and hides the online or in-store sections when the matching code is missing. The
 * expand button forwards to the view model's expand command. Each appearance sends an analytics
 * page name built from the coupon.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrataLix.Core;
using DrataLix.Core.Models;
using ZXing;
using ZXing.QrCode;
using DrataLix.Core.ViewModels;

namespace DrataLix.Pages
{
    public class CouponPageXaml : BaseContentPage<CouponViewModel> { public CouponPageXaml() : base(false) { } }

    public partial class CouponPage : CouponPageXaml
    {
        public CouponPage(Coupon2 coupon)
        {
            ViewModel.IsDisplayHamburger = false;
            InitializeComponent();

            ViewModel.Coupon = coupon;
            expandButton.Clicked += OnButtonPressed;

            // Called after Coupon is assigned, and before OnlineCode is read below.
            ViewModel.GenerateBarcode();

            if (string.IsNullOrWhiteSpace(ViewModel.OnlineCode))
            {
                lblOnline.IsVisible = false;
                lblRedeemOnline.IsVisible = false;
                frmOnlineCode.IsVisible = false;
            }
            else
            {
                lblOnlineCode.Text = String.Format("PROMO CODE: {0}", ViewModel.OnlineCode);
            }
            
            
            // With no in-store coupon code, both in-store redemption labels are hidden.
            if (string.IsNullOrWhiteSpace(coupon.CouponCode))
            {
                lblPresent.IsVisible = false;
                lblRedeemInStore.IsVisible = false;
            }
        }

        private void OnButtonPressed(object sender, EventArgs e)
        {
            ViewModel.ExecuteExpandCommand();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Uses the code before its first dot, so "ABC.123" gives "Coupon [ABC]". A code with
            // no dot is used whole, and a blank code falls back to the coupon name.
            DependencyService.Get<IGoogleTagManager>().Track_App_Page("Coupon [" 
                + ((!string.IsNullOrWhiteSpace(ViewModel.Coupon.CouponCode)) ? ViewModel.Coupon.CouponCode.Split('.')[0] : ViewModel.Coupon.Name) + "]");
        }
    }
}
