/*
 * Shows the customer's coupons of type Loyalty as a single titled YOUR REWARDS group for a grouped
 * list view. InitAsync just registers for the coupons-refreshed message. Each message reads the
 * latest list from AccountService and replaces GroupedLoyaltyItems with a freshly built
 * collection. That collection stays null until the first message arrives.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Xamarin.Forms;
using DrataLix.Core.Models;
using DrataLix.Core.Services;

namespace DrataLix.Core.ViewModels
{
    public class LoyaltyCouponListViewModel : BaseViewModel
    {

        public class CouponGroup : ObservableCollection<Coupon2>
        {


            public string Name { private set; get; }
            public string ShortName { private set; get; }
            public string Image { private set; get; }


            public CouponGroup(string Name, string ShortName, string Image = "")
            {
                this.Name = Name;
                this.ShortName = ShortName;
                // Image stays null unless a non-empty name is given.
                if (Image != "" && Image != null)
                {
                    this.Image = Image;
                }
            }


        }


        Collection<CouponGroup> _groupedLoyaltyItems;
        public Collection<CouponGroup> GroupedLoyaltyItems
        {

            get
            {
                return this._groupedLoyaltyItems;
            }
            set
            {
                this._groupedLoyaltyItems = value;
                OnPropertyChanged("GroupedLoyaltyItems");
            }

        }

        public override async Task InitAsync()
        {
            // The busy scope ends once the subscription is registered, so later refreshes are not
            // wrapped by it.
            using (var busy = new Busy(this))
            {
                MessagingCenter.Subscribe<Object>(this, DrataLix.Core.Constants.CouponsRefreshed, (sender) =>
                {
                    var coupons = AccountService.Instance.getCouponList();
                    RefreshCouponList(coupons);
                });
            }
        }

        void RefreshCouponList(List<Coupon2> couponList)
        {
            // Assigning null first notifies listeners of an empty state before the rebuilt
            // collection replaces it.
            GroupedLoyaltyItems = null;

            var groupedLoyaltyList = new ObservableCollection<CouponGroup>();

            var loyaltyGroup = new CouponGroup("YOUR REWARDS", "1", "mobileapp_unselected_yr_white");

            foreach (var coupon in couponList)
            {

                // Only Loyalty coupons are kept, and their Name is replaced in place with a fixed
                // label.
                if (coupon.CouponType == "Loyalty")
                {
                    coupon.Name = "$20 off Rewards Card";
                    loyaltyGroup.Add(coupon);
                    
                }

            }
            // An empty group is still added, so one group is always present after a refresh.
            groupedLoyaltyList.Add(loyaltyGroup);
            GroupedLoyaltyItems = groupedLoyaltyList;
            OnPropertyChanged("RefreshCouponList");
        }



    }



}
