/*
 * Shows the coupons of type Love Style as one titled group for a grouped list view. InitAsync only
 * subscribes to the coupons-refreshed message. Every such message pulls the current list from
 * AccountService and rebuilds GroupedLSItems from scratch. GroupedLSItems stays null until the
 * first message arrives.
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
    public class LSCouponListViewModel : BaseViewModel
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
                // A null or empty image leaves Image null.
                if (Image != "" && Image != null)
                {
                    this.Image = Image;
                }
            }


        }


        Collection<CouponGroup> _groupedLSItems;
        public Collection<CouponGroup> GroupedLSItems
        {

            get
            {
                return this._groupedLSItems;
            }
            set
            {
                this._groupedLSItems = value;
                OnPropertyChanged("GroupedLSItems");
            }

        }

        public override async Task InitAsync()
        {
            // Busy covers only the subscription; the refreshes run later in the message handler,
            // outside it.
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
            // Clearing first raises a change with null before the new collection is assigned.
            GroupedLSItems = null;
							
            var groupedLSList = new ObservableCollection<CouponGroup>();
							
            var loveStyleGroup = new CouponGroup("REWARDS", "1", "mobileapp_lovestyle_white");

            foreach (var coupon in couponList)
            {

                // Other coupon types are dropped; each match has its Name overwritten on the
                // coupon object itself.
                if (coupon.CouponType == "Love Style")
                {
                    coupon.Name = "$10 off Rewards Card";
                    loveStyleGroup.Add(coupon);
                }

            }
            // The group is added even when it is empty, so the result always holds exactly one
            // group.
            groupedLSList.Add(loveStyleGroup);
            GroupedLSItems = groupedLSList;
            OnPropertyChanged("RefreshCouponList");
        }

    }



}
