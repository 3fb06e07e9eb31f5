/*
 * Models coupons and a location, and flattens a JSON object whose byId member maps keys to coupon
 * objects into a CouponCollection. The attribute on CouponCollection sends its reading through
 * CouponConverter. The converter loads the whole token, walks each keyed entry and turns it into a
 * Coupon on its own. Writing goes straight back through the serializer.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrataLix.Core.Models
{
    public class Location
    {
        public double Longitude { get; set; }
        public double Latitude { get; set; }
    }

    /// <summary>
    /// The attribute makes Json.NET use CouponConverter for this type whether or not CanConvert
    /// agrees.
    /// </summary>
    [JsonConverter(typeof(CouponConverter))]
    public class CouponCollection
    {
        public List<Coupon> Coupons { get; set; }
    }
    
    public class Coupon
    {
        public string  ID { get; set; }
        public string  Name { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string  BarCode { get; set; }
        public string  Brand { get; set; }
        public string LongDesc { get; set; }
        public string ShortDesc { get; set; }
    }

    public class CouponConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // The setting is changed on the serializer passed in, so it also applies to whatever
            // that serializer writes afterwards.
            serializer.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            serializer.Serialize(writer, value);
        }

        public override Object ReadJson(JsonReader reader, Type objectType, Object existingValue, JsonSerializer serializer)
        {
            var returnObject       = JToken.Load(reader);
            CouponCollection retVal = null;

            // An empty object or array has no values, so it yields null rather than an empty
            // collection.
            if (returnObject.HasValues)
            {
                var             couponsKeyed = returnObject["byId"];                 
                List<Coupon>    coupons      = new List<Coupon>();

                foreach (var item in couponsKeyed)
                {
                    var   prop   = (JProperty)item; // All the props in the list have the same parent, so they're all JProperties;
                    var   val    = prop.Value;
                    // Each entry is turned back into text and parsed through JsonConvert rather
                    // than the passed serializer; {"byId":{"a":{...},"b":{...}}} yields two
                    // coupons in key order.
                    var   coupon = JsonConvert.DeserializeObject<Coupon>(val.ToString());

                    if (coupon != null)
                    {
                        coupons.Add(coupon);
                    }
                }

                retVal = new CouponCollection
                {
                    Coupons = coupons
                };
            }

            return retVal;
        }

        public override bool CanConvert(Type objectType)
        {
            // Returning false keeps this converter from being picked from a serializer's converter
            // list; it is reached through the attribute instead.
            return false;
        }
    }
}
