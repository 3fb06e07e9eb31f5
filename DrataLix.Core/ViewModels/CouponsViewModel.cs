/*
 * Groups the account's coupons for a grouped list. Once InitAsync has subscribed to the
 * coupons-refreshed message, each such message fetches the list from AccountService and rebuilds
 * GroupedItems. The rebuild also shows or hides the sign-in prompt depending on login state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Plugin.Connectivity;
using DrataLix.Core.Helpers;
using DrataLix.Core.Models;
using DrataLix.Core.Services;

namespace DrataLix.Core.ViewModels
{
	public class CouponsViewModel : BaseViewModel
	{

		public class CouponGroup : ObservableCollection<Coupon2>
		{
			public string Name { get; private set; }
			public string ShortName { get; private set; }
			public string Image { get; private set; }

			public CouponGroup (string Name, string ShortName, string Image = "")
			{
				this.Name = Name;
				this.ShortName = ShortName;
				// A null or empty image leaves Image null.
				if (Image != null && Image != "") {
					this.Image = Image;
				}
			}
		}

		private List<Coupon> _coupons;
		public List<Coupon> Coupons {
			get { return _coupons; }
			set {
				_coupons = value;
				OnPropertyChanged ("Coupons");
			}
		}

		private Collection<CouponGroup> _groupedItems;
		public Collection<CouponGroup> GroupedItems {
			get { return _groupedItems; }
			set {
				_groupedItems = value;
				OnPropertyChanged ("GroupedItems");
			}
		}

		private bool _showSignIn;
		public bool ShowSignIn {
			get { return _showSignIn; }
			set {
				_showSignIn = value;
				OnPropertyChanged ("ShowSignIn");
			}
		}

		public override async Task InitAsync ()
		{
			// Busy covers only the subscription; the refresh itself runs later, each time the
			// message arrives.
			using (new Busy (this)) {
				Xamarin.Forms.MessagingCenter.Subscribe<Object> (this, Constants.CouponsRefreshed, (sender) => {
					List<Coupon2> couponList = AccountService.Instance.getCouponList ();
					RefreshCouponList (couponList);
				});

			}
		}

		private void RefreshCouponList (List<Coupon2> couponList)
		{	
			if (AccountService.Instance.getIsLoggedIn ()) {
				ShowSignIn = false;
			} else {
				ShowSignIn = true;
			}

			// Clearing GroupedItems first raises a change with null before the rebuilt collection
			// is assigned.
			GroupedItems = null;

			ObservableCollection<CouponGroup> groupedItems = new ObservableCollection<CouponGroup> ();
			CouponGroup lrCoupon = new CouponGroup ("YOUR REWARDS","1","mobileapp_unselected_yr_white");
			CouponGroup lovestyleCoupon = new CouponGroup ("REWARDS","2","mobileapp_lovestyle_white");
			CouponGroup otherCoupons = new CouponGroup ("CURRENT COUPONS","3");

			// Loyalty and Love Style coupons are not listed one by one; each type appears as a
			// single placeholder card, added once, with a count in its name. Example: 3 Loyalty
			// coupons and 2 others give YOUR REWARDS holding "$20 Rewards Card (3)" and CURRENT
			// COUPONS holding two items, and the REWARDS group is left out.
			Coupon2 lrCoupon20Card = new Coupon2 ("", "");
			Coupon2 lrLovestyle10Card = new Coupon2 ("", "");

			int count20Cards=0;
			int count10Cards=0;

			foreach (Coupon2 coupon in couponList) {
				if (coupon.CouponType == "Loyalty") {
					count20Cards++;
					if (lrCoupon.Count < 1) {
						lrCoupon20Card.CouponType = coupon.CouponType;
						lrCoupon.Add (lrCoupon20Card);
					}
				} else if (coupon.CouponType == "Love Style") {
					count10Cards++;
					if (lovestyleCoupon.Count < 1) {
						lrLovestyle10Card.CouponType = coupon.CouponType;
						lovestyleCoupon.Add (lrLovestyle10Card);
					}
				} else {
					otherCoupons.Add (coupon);
				}
			}

			// The names are set after the loop on the same objects already added to the groups, so
			// the counts cover every coupon.
			lrCoupon20Card.Name = "$20 Rewards Card (" + count20Cards + ")";
			lrLovestyle10Card.Name = "$10 off Rewards Card (" + count10Cards + ")";

			if (lrCoupon.Count > 0) {
				groupedItems.Add (lrCoupon);
			}
			if (lovestyleCoupon.Count > 0) {
				groupedItems.Add (lovestyleCoupon);
			}
			// CURRENT COUPONS is always added, even when it is empty.
			groupedItems.Add (otherCoupons);				

			GroupedItems = groupedItems;
			OnPropertyChanged ("RefreshCouponList");
		}

		private void showLoggedInUserView (bool isShow)
		{
		}

	}
}
