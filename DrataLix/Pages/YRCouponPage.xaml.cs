/*
 * Shows one coupon: the constructor hands it to the view model, builds the barcode and hides the
 * in-store labels when the coupon has no code.
 */
using System;

using Xamarin.Forms;

using DrataLix.Core;
using DrataLix.Core.ViewModels;

namespace DrataLix.Pages
{
    public class YRCouponPageXaml : BaseContentPage<CouponViewModel> { public YRCouponPageXaml() : base(false) { } }

	public partial class YRCouponPage : YRCouponPageXaml
	{
		public YRCouponPage(Core.Models.Coupon2 coupon)
		{
            InitializeComponent();

            // The coupon is set before GenerateBarcode runs, so the barcode is made for this
            // coupon.
            this.ViewModel.Coupon = coupon;
            this.ViewModel.GenerateBarcode();

            if (string.IsNullOrWhiteSpace(coupon.CouponCode))
            {
                lblPresent.IsVisible = false;
                lblRedeemInStore.IsVisible = false;
            }
		}

        void OnButtonPressed(object sender, EventArgs e)
        {
            this.ViewModel.ExecuteExpandCommand();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The tracked name uses the code up to its first '.', e.g. "AB12.7" gives "YourRewards
            // [AB12]"; a code with no dot is used whole, and a blank code falls back to the coupon
            // Name.
            DependencyService.Get<Core.IGoogleTagManager>().Track_App_Page(string.Format("YourRewards [{0}]", !string.IsNullOrWhiteSpace(this.ViewModel.Coupon.CouponCode) ? this.ViewModel.Coupon.CouponCode.Split('.')[0] : this.ViewModel.Coupon.Name));
        }
	}
}
