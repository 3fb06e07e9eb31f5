/*
 * Defines the request and response bodies for a combined login-and-coupon call. A request is
 * wrapped in AuthCouponRequest so that it serializes under a LoginNGetCouponReq key. Every
 * constructor fills in the fixed type, status and caller values. The response carries the auth
 * status, the customer's name and a coupon list that accepts either one coupon object or an array.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrataLix.Core.Models
{
	
	public class AuthCouponRequest
	{
		
		public LoginNGetCouponReq LoginNGetCouponReq { get; set; }
     


	}


	public class LoginNGetCouponReq
	{
       
		/// <summary>
		/// The constructors store blank credentials as null, and these attributes then drop them
		/// from the JSON instead of sending empty strings.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string _EmailAddress { get; set; }
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string _Password { get; set; }
		public string _CouponType { get; set; }
		public string _CouponStatus { get; set; }
		public string _CallerIdentifier { get; set; }

        public LoginNGetCouponReq()
        {

            this._CouponType = "ALL";
            this._CouponStatus = "VALID";
            this._CallerIdentifier = "mobile";
        }
        
        public LoginNGetCouponReq(String usernameEmail, String password)
		{
            this._EmailAddress = String.IsNullOrWhiteSpace(usernameEmail) ? null :  usernameEmail;
            this._Password = String.IsNullOrWhiteSpace(password) ? null : password;
            this._CouponType = "ALL";
            this._CouponStatus = "VALID";
            this._CallerIdentifier = "mobile";
		}
        /// <summary>
        /// The email-only form leaves _Password null, so it is omitted from the serialized request.
        /// </summary>
        public LoginNGetCouponReq(String usernameEmail)
        {
            this._EmailAddress = String.IsNullOrWhiteSpace(usernameEmail) ? null : usernameEmail;
            this._CouponType = "ALL";
            this._CouponStatus = "VALID";
            this._CallerIdentifier = "mobile";
        }

   }

    public class AuthCouponResponse
    {

        public LoginNGetCouponResp LoginNGetCouponResp { get; set; }
 


    }


    public class LoginNGetCouponResp
	{

		public string AuthStatus { get; set; }
		public CustomerInfo CustomerInfo { get; set; }

		[JsonConverter(typeof(JsonSingleObjectToListConverter<Coupon2>))]
		public List<Coupon2> CouponList { get; set; }
	}

	public class CustomerInfo
	{

		public string FirstName { get; set; }
		public string LastName { get; set; }

	}

	public class Coupon2
	{


		/// <summary>
		/// Name and ShortDesc are set only when Name is non-empty; with an empty Name both stay
		/// null and the ShortDesc argument is ignored.
		/// </summary>
		public Coupon2(string Name = "", string ShortDesc = "")
		{
            if (Name != ""){
                this.Name = Name;
                this.ShortDesc = ShortDesc;
            }
		}

		public string CouponCode { get; set; }
		public string CouponType { get; set; }
		/// <summary>
		/// Dates are kept as the raw strings received; nothing here parses them.
		/// </summary>
		public string ValidFrom { get; set; }
		public string ValidTill { get; set; }
		public string RedemptionStatus { get; set; }
		public string Amount { get; set; }
		public string Name { get; set; }

		public string ShortDesc { get; set; }
		public string LongDesc { get; set; }

	}

}
