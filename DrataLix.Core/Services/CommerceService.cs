/*
 * Supplies commerce data through one lazily created shared instance. Coupons are read from the
 * coupon.json file under the base API URL and kept in the local-machine cache, while stores come
 * from a fixed in-memory list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Akavache;
using DrataLix.Core.Models;
using Xamarin.Forms;
using DrataLix.Core.Helpers;
using DrataLix.Core.Services;

namespace DrataLix.Core.Services {
    public class CommerceService : BaseService
    {
        static CommerceService instance;
        /// <summary>
        /// The instance is created on the first read of this property and reused after that.
        /// </summary>
        public static CommerceService Instance => instance ?? (instance = new CommerceService());

        private CommerceService() : base(true)
        {
        }

        public async Task<List<Coupon>> GetCoupons()
        {
            // Returns the cached "Coupons" entry if one exists and has not expired. Otherwise it
            // fetches coupon.json, caches the Coupons list and sets it to expire one hour after
            // this call.
            return await BlobCache.LocalMachine.GetOrFetchObject("Coupons", async () => {
                    var response = await GetAsync<CouponCollection>(BaseApiUrl + "coupon.json");
                    return response?.Coupons;
                }, DateTimeOffset.Now.AddHours(1));
        }

        public Task<List<Store>> GetStores()
        {
            // Builds the four stores inside a thread-pool task, so callers still await it, but no
            // request is made.
            return Task.Run(() =>
            {
                return new List<Store>
                {
                    new Store { Name = "Store 1", Longitude = "0", Latitude = "0"},
                    new Store { Name = "Store 2", Longitude = "0", Latitude = "0"},
                    new Store { Name = "Store 3", Longitude = "0", Latitude = "0"},
                    new Store { Name = "Store 4", Longitude = "0", Latitude = "0"}
                };
            });
        }

    }
}
