/*
 * Holds app-wide configuration in static fields that the static constructor fills once, before any
 * member is first read. The constructor fixes the environment and version, adds a version suffix
 * for non-production environments, and derives the per-platform version strings. It then passes
 * one local brand choice to setStoreValues and setAirshipConfigKeys. setStoreValues picks a brand
 * slug, display name and logo, builds WebDomain from environment and slug, and derives most site
 * URLs from it. The other fields hold message keys, page scripts, styling and tracking values.
 */
using Plugin.DeviceInfo;
using Plugin.Settings;

namespace DrataLix.Core
{
    public static class Constants
    {
        /// <summary>
        /// Although readonly, it can be reassigned in the static constructor, and it is, so outside
        /// code never sees this empty initial value.
        /// </summary>
        public static readonly string AppVersion = "";
        /// <summary>
        /// Field initializers run before the static constructor body, so at first this holds only
        /// "i"; the constructor recomputes it once the version is final.
        /// </summary>
        public static readonly string iOSAppVersion = "i" + AppVersion;
        public static readonly string AndroidAppVersion = "a" + AppVersion;

		/// <summary>
		/// Each value maps to one brand slug in setStoreValues. Any value without its own case,
		/// including DRATALIX, falls to the default branch.
		/// </summary>
		public enum storeNamePlates
		{
			DRATALIX,
			TELDEBEX,
			ZENMELIN,
			ELRARIO,
			ZALSAREX,
			SOLRORIO,
			ELDERALMETRA,
			JALREVIA
		}

		/// <summary>
		/// Null here; setStoreValues fills this and the URL fields below during the static
		/// constructor, so a read from outside the class never sees them null.
		/// </summary>
		public static string WebDomain = null;
        /// <summary>
        /// Already URL-encoded; MobileHomePage appends it after a "?".
        /// </summary>
        public static string MobileTrackingQueryString = "utm_source=Mobile%20App&utm_medium=Mobile%20Device&utm_campaign=Connect%20App&CID=ConnectMobileApp";
		public static string MobileHomePage = null;
		public static string ShopUrl = null;
		public static string LoginEndpoint = null;
		public static string ScannerSearchUrl = null;
		public static string WebsiteLoginEndpoint = null;
		public static string WebsiteLoginFormWebpage = null;
		/// <summary>
		/// A format string with one slot, {0}, for the landing page. It is URL-encoded because it
		/// goes in as the value of the URL parameter in the string below.
		/// </summary>
		public static string WebsiteLoginPostDataForUrlOnlyFormattedString = "%2FOrderItemMove%3FfromOrderId%3D*%26toOrderId%3D.%26deleteIfEmpty%3D*%26continue%3D1%26createIfEmpty%3D0%26URL%3D%252fOrderCalculate%253fcalculationUsageId%253d-1%2526calculationUsageId%253d-2%2526calculationUsageId%253d-3%2526calculationUsageId%253d-7%2526updateMiniCartCookie%253dtrue%2526updatePrices%253d1%2526calculateTax%253dtrue%2526URL%253d{0}";
		/// <summary>
		/// Joined with the string above, so string.Format on it takes three arguments: {0} the
		/// landing page, {1} the email and {2} the password. For example ("x", "a@b", "pw") ends it
		/// with "URL%253dx&amp;email1=a@b&amp;logonPassword=pw". The values are inserted as given,
		/// so a caller must encode them itself.
		/// </summary>
		public static string WebsiteLoginPostDataFormattedString = "personalizedCatalog=true&fromOrderId=*&toOrderId=.&previousPage=logon&returnPage=&errorViewName=LogonForm&errorHandleView=signIn&previousPage=logon&reLogonURL=LogonForm&URL=" + WebsiteLoginPostDataForUrlOnlyFormattedString + "&email1={1}&logonPassword={2}";

		/// <summary>
		/// Message keys. LoginViewModel sends LoginSuccessful through MessagingCenter, so sender
		/// and subscribers must both use the field and not a copied literal.
		/// </summary>
		public static string LoginSuccessful = "LoginSuccessful";
		public static string DisplayAlertMessageKey = "displayAlert";
		public static string AccountRefreshedEvent = "accountRefreshedEvent";
		public static string AccountWebsiteLoginSuccessEvent = "accountWebsiteLoginSuccessEvent";
		public static string AccountSignedOutEvent = "accountSignedOutEvent";
		public static string ViewRegistryLinkDisplayEvent = "viewRegistryLinkDisplayEvent";
		public static string CouponsRefreshed = "couponsRefreshedEvent";
		public static string AccountRedirectNameDefineEvent = "accountRedirectNameDefineEvent";
		public static string DeepLinkEventKey = "deep-dratalix-link";
		public static string LogTag = "DrataLixLog";

		public static string YourRewardsUrl = null;
		public static string LoveStyleUrl = null;
		public static string AccountUrl = null;
		public static string LoginForgotPasswordUrl = null;
		public static string LogonCreateCustomerUrl = null;
		/// <summary>
		/// A fixed value, unlike the URLs around it, so it does not change with store or
		/// environment.
		/// </summary>
		public static string AboutBlankUrl = "about:blank";
		/// <summary>
		/// A path with no host, so it can be checked against any WebDomain.
		/// </summary>
		public static string AddedToPdpBlankResultPagePath = "/ScannedActionView";
		public static string LogOffUrl = null;
        public static string OrderStatusUrl = null;
        public static string ShoppingBagUrl = null;
		public static string YextUrl = null;

        /// <summary>
        /// Script strings that hide page elements by selector, for code that runs them in a loaded
        /// page.
        /// </summary>
        public static string jQuerySuppressDratalixHeader = "$('#header').children().not('.header-bottom').hide();$('#header').children('#logo').hide(); $('.imageReplace').hide();";
        public static string jQuerySuppressComenityDratalixLogo = "$('#client_logo_public').hide();";
        /// <summary>
        /// Starts with the header script above, so it hides those elements as well as the widget
        /// and mobile header.
        /// </summary>
        public static string jQuerySuppressYextDratalixLogo = jQuerySuppressDratalixHeader + "$('#header-widget').find('.header-logo').hide();$('#header-widget').find('.header-row.header-navigation').hide();$('#mobile-header').hide(); $('#header-widget').hide();";
        public static string jQuerySuppressEspot1 = "jQuery('#myAccountEspot1').hide();";

        /// <summary>
        /// Parsed from hex once, when the static constructor runs.
        /// </summary>
        public static Xamarin.Forms.Color DratalixRedColor = Xamarin.Forms.Color.FromHex("#ed1c24");
        public static string DratalixFontFamily = "Helvetica";

        public static readonly string iOSGoogleTagManagerContainerId = "GTM-XXXXXXX";
        public static readonly string AndroidGoogleTagManagerContainerId = "GTM-XXXXXXX";
        public static string MobileHeaderSuppressionCookieName = "mobileHeader";

        /// <summary>
        /// store is the lowercase slug used in host names and paths, and namePlate is the display
        /// name. setStoreValues sets both.
        /// </summary>
        public static string store = null;
        /// <summary>
        /// Starts as DRATALIX and is overwritten by setStoreValues with the brand that was passed
        /// in.
        /// </summary>
        public static storeNamePlates selectedStore = storeNamePlates.DRATALIX;
        public static string namePlate = null;
        public static string environment = null;
        public static string StoreLogo = null;
        /// <summary>
        /// The static constructor sets this to true, and the production branch sets it again.
        /// </summary>
        public static bool AirshipConfigInProduction = false;
        public static bool AirshipConfigClearNamedUserOnAppRestore = true;
        /// <summary>
        /// setAirshipConfigKeys fills all five Airship fields.
        /// </summary>
        public static string AirshipConfigDevelopmentAppKey = null;
        public static string AirshipConfigDevelopmentAppSecretKey = null;
        public static string AirshipConfigProductionAppKey = null;
        public static string AirshipConfigProductionAppSecretKey = null;
        public static string AirshipConfigGcmSender = null;

        /// <summary>
        /// Not set by the static constructor, so it stays null until other code assigns it.
        /// </summary>
        public static string userFirstName = null;
        /// <summary>
        /// Category and service URLs, each ShopUrl plus a path, all set in setStoreValues.
        /// </summary>
        public static string brandsURL = null;
        public static string applyCreditCard = null;
        public static string womenURL =  null;
        public static string shoesURL = null;
        public static string handbagURL = null;
        public static string jewelryURL = null;
        public static string beautyURL = null;
        public static string juniorsURL = null;
        public static string menURL = null;
        public static string childrenURL = null;
        public static string bedBathURL = null;
        public static string giftCardURL = null;
        public static string giftRegistryURL = null;
        public static string giftRegistryDashboard = null;
        public static string giftRegistryItem = null;
        public static string furnitureURL = null;
        public static string todaysAdURL = null;
        public static string houseURL = null;
        public static string clearanceURL = null;
        public static string contactUsUrl = null;
        public static string privacyPolicy = null;
        public static string  FAQs = null;

		static Constants()
		{
            // The brand is chosen only here. This local feeds both setStoreValues and
            // setAirshipConfigKeys, and DRATALIX sends each of them to its default branch.
            storeNamePlates storeValue = storeNamePlates.DRATALIX;

			#region Set this value to switch between stores

			// Becomes the host prefix in WebDomain and decides the version suffix below.
			environment = "www"; // Production: www
			AirshipConfigInProduction = true; // Production: true
			// Legal for the readonly field only because this runs inside the static constructor.
			AppVersion = "4.1"; // PROD: 4.1

			#endregion

			// Only these four values are handled. Any other environment adds no suffix and keeps
			// the Airship production flag as set above.
			if (environment == "www") // Production
			{
				AirshipConfigInProduction = true;
			}
			else if (environment == "proq") // QA
			{
				// Example: "4.1" becomes "4.1-Q", so iOSAppVersion becomes "i4.1-Q" and
				// AndroidAppVersion "a4.1-Q".
				AppVersion += "-Q";
			}
			else if (environment == "scint") // Stage
			{
				AppVersion += "-Sc";
			}
            else if (environment == "squage") // Sqa
            {
                AppVersion += "-Sqig";
            }

			// Must come after the suffix is added. Without these two lines the initializer values
			// "i" and "a" would remain.
			iOSAppVersion = "i" + AppVersion;
			AndroidAppVersion = "a" + AppVersion;

			// Both calls take the same local, so the brand's URLs and its push keys always match.
			setStoreValues(storeValue);
			setAirshipConfigKeys(storeValue);
		}

		private static void setStoreValues(storeNamePlates selectedStore)
		{
			// Qualified because the parameter has the same name as the field. An unqualified
			// assignment would only set the parameter to itself.
			Constants.selectedStore = selectedStore;

			switch (selectedStore)
			{
				case storeNamePlates.TELDEBEX:
					{
						store = "teldebex";
						namePlate = "Boston Store";
						// The logo file name is the slug plus ".png", for example "teldebex.png".
						StoreLogo = store + ".png";
					}
                    break;

				case storeNamePlates.ZENMELIN:
					{
						store = "zenmelin";
						namePlate = "Carson’s";
						StoreLogo = store + ".png";
					}
					break;

				case storeNamePlates.ELRARIO:
					{
						store = "elrario";
						namePlate = "Herberger’s";
						StoreLogo = store + ".png";
					}
					break;

				case storeNamePlates.ZALSAREX:
					{
						store = "zalsarex";
						namePlate = "Zalsarex";
						StoreLogo = store + ".png";
					}
					break;

				case storeNamePlates.SOLRORIO:
					{
						store = "solrorio";
						namePlate = "Bergner’s";
						StoreLogo = store + ".png";
					}
					break;
				// The slug keeps its hyphen, so the domain and comenity paths use
				// "elder-almetra", while the logo file name drops it.
				case storeNamePlates.ELDERALMETRA:
					{
						store = "elder-almetra";
						namePlate = "Elder-Almetra";
                        StoreLogo = "elderalmetra.png";
					}
					break;

				default:
					{
						// These values are the ones in effect with the current storeValue,
						// DRATALIX.
						store = "dratalix";
						namePlate = "DrataLix";
						StoreLogo = store + ".png";
					}
					break;
			}

			WebDomain = environment + "." + store + ".example";
			MobileHomePage = "https://" + WebDomain + "/sc1/mobile-app-hp?" + MobileTrackingQueryString;
			// Must be set before the lines that build on it. Concatenating a null ShopUrl would
			// give just the path, with no host.
			ShopUrl = "https://" + WebDomain;
			LoginEndpoint = "https://" + WebDomain + "/Promotion/LoginNGetCoupon";
			// Ends with "partNumber=", so callers append the part number directly.
			ScannerSearchUrl = ShopUrl + "/ScannedDisplayView?catalogId=10051&storeId=10001&langId=-1&partNumber=";
			WebsiteLoginEndpoint = "https://" + WebDomain + "/Logon?langId=-1&storeId=10001&catalogId=10051";
			WebsiteLoginFormWebpage = "https://" + WebDomain + "/LogonForm?langId=-1&storeId=10001&catalogId=10051";
			// Built from the slug on a separate host, not from WebDomain, so the environment
			// prefix does not apply.
			YourRewardsUrl = "https://d.comenity.net/" + store + "/";
			LoveStyleUrl = ShopUrl + "/sc1/splash/?campaign=Rewards";
			AccountUrl = "https://" + WebDomain + "/MyAccountDisplayView?langId=-1&storeId=10001&catalogId=10001&page=account";
			LoginForgotPasswordUrl = ShopUrl + "/ForgotPasswordView?langId=-1&storeId=10001&catalogId=10051";
			LogonCreateCustomerUrl = "https://" + WebDomain + "/LogonForm?catalogId=10001&myAcctMain=1&langId=-1&storeId=10001";
			LogOffUrl = "https://" + WebDomain + "/Logoff?catalogId=10051&langId=-1&removeCookies=true&storeId=10001&URL=%2F";
            OrderStatusUrl = "https://" + WebDomain + "/GuestOrderSearch";
            ShoppingBagUrl = "https://" + WebDomain + "/OrderCalculate?storeId=10001&catalogId=10051&langId=-1&orderId=.&updatePrices=1&calculationUsageId=-1&calculationUsageId=-2&calculationUsageId=-7&updateMiniCartCookie=true&estimateTax=true&URL=%2fcheckout%2f";

            // Uses only the slug, so it ignores the environment prefix as well.
            YextUrl = "https://stores." + store + ".example";

            brandsURL = ShopUrl + "/sc1/brands/";
			// Like YourRewardsUrl, this depends only on the slug and carries a fixed campaign
			// parameter.
			applyCreditCard = "https://d.comenity.net/" + store + "/public/apply/ApplyIntro.xhtml?cmp=220:web_apply_20151008_001";

			womenURL = ShopUrl + "/sc1/women/";
			shoesURL = ShopUrl + "/sc1/shoes/";
			handbagURL = ShopUrl + "/sc1/handbags-accessories/";
			jewelryURL = ShopUrl + "/sc1/jewelry-watches/";
			beautyURL = ShopUrl + "/sc1/beauty-fragrance/";
			juniorsURL = ShopUrl + "/sc1/juniors/";
			menURL = ShopUrl + "/sc1/men/";
			childrenURL = ShopUrl + "/sc1/baby-kids/";
			bedBathURL = ShopUrl + "/sc1/bed-bath/";
			giftCardURL = ShopUrl + "/sc1/customer-service-gift-cards-help/";
			giftRegistryURL = ShopUrl + "/GiftRegistryHomeView?catalogId=10051&langId=-1&storeId=10001";
			furnitureURL = ShopUrl + "/sc1/home/furniture-24382/";
			todaysAdURL = ShopUrl + "/sc1/todays-ad/";
			// This and giftRegistryItem end with "externalId=", so the caller appends the registry
			// ID.
			giftRegistryDashboard = ShopUrl + "/GiftRegistryManageRegistryView?langId=-1&storeId=10001&catalogId=10051&externalId=";
			giftRegistryItem = ShopUrl + "/GiftRegistryItemUpdateView?langId=-1&storeId=10001&catalogId=10051&externalId=";
            houseURL = ShopUrl + "/sc1/home/";
            clearanceURL = ShopUrl + "/sc1/clearance";
            contactUsUrl = ShopUrl + "/sc1/customer-service/";
            privacyPolicy = ShopUrl + "/sc1/customer-service-privacy-policy";
            FAQs = ShopUrl + "/sc1/customer-service-frequently-asked-questions";
		}

		/// <summary>
		/// Every branch, default included, assigns all five Airship fields, so none is left null
		/// after the static constructor.
		/// </summary>
		private static void setAirshipConfigKeys(storeNamePlates selectedStore)
		{
			switch (selectedStore)
			{
				case storeNamePlates.TELDEBEX:
					{
						AirshipConfigDevelopmentAppKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_KEY";
						AirshipConfigDevelopmentAppSecretKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_SECRET";

						AirshipConfigProductionAppKey = "YOUR_AIRSHIP_PRODUCTION_APP_KEY";
						AirshipConfigProductionAppSecretKey = "YOUR_AIRSHIP_PRODUCTION_APP_SECRET";

						AirshipConfigGcmSender = "YOUR_GCM_SENDER_ID";
					}
					break;

				case storeNamePlates.ZENMELIN:
					{
						AirshipConfigDevelopmentAppKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_KEY";
						AirshipConfigDevelopmentAppSecretKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_SECRET";

						AirshipConfigProductionAppKey = "YOUR_AIRSHIP_PRODUCTION_APP_KEY";
						AirshipConfigProductionAppSecretKey = "YOUR_AIRSHIP_PRODUCTION_APP_SECRET";

						AirshipConfigGcmSender = "YOUR_GCM_SENDER_ID";
					}
					break;

				case storeNamePlates.ELRARIO:
					{
						AirshipConfigDevelopmentAppKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_KEY";
						AirshipConfigDevelopmentAppSecretKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_SECRET";

						AirshipConfigProductionAppKey = "YOUR_AIRSHIP_PRODUCTION_APP_KEY";
						AirshipConfigProductionAppSecretKey = "YOUR_AIRSHIP_PRODUCTION_APP_SECRET";

						AirshipConfigGcmSender = "YOUR_GCM_SENDER_ID";
					}
					break;

				case storeNamePlates.ZALSAREX:
					{
						AirshipConfigDevelopmentAppKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_KEY";
						AirshipConfigDevelopmentAppSecretKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_SECRET";

						AirshipConfigProductionAppKey = "YOUR_AIRSHIP_PRODUCTION_APP_KEY";
						AirshipConfigProductionAppSecretKey = "YOUR_AIRSHIP_PRODUCTION_APP_SECRET";

                        AirshipConfigGcmSender = "YOUR_GCM_SENDER_ID";
					}
					break;

				case storeNamePlates.SOLRORIO:
					{
                        AirshipConfigDevelopmentAppKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_KEY";
                        AirshipConfigDevelopmentAppSecretKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_SECRET";

						AirshipConfigProductionAppKey = "YOUR_AIRSHIP_PRODUCTION_APP_KEY";
                        AirshipConfigProductionAppSecretKey = "YOUR_AIRSHIP_PRODUCTION_APP_SECRET";

						AirshipConfigGcmSender = "YOUR_GCM_SENDER_ID";
					}
					break;
				
                case storeNamePlates.ELDERALMETRA:
					{
                        AirshipConfigDevelopmentAppKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_KEY";
                        AirshipConfigDevelopmentAppSecretKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_SECRET";

                        AirshipConfigProductionAppKey = "YOUR_AIRSHIP_PRODUCTION_APP_KEY";
                        AirshipConfigProductionAppSecretKey = "YOUR_AIRSHIP_PRODUCTION_APP_SECRET";

                        AirshipConfigGcmSender = "YOUR_GCM_SENDER_ID";
					}
					break;
				
                default:
					{
						AirshipConfigDevelopmentAppKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_KEY";
						AirshipConfigDevelopmentAppSecretKey = "YOUR_AIRSHIP_DEVELOPMENT_APP_SECRET";

						AirshipConfigProductionAppKey = "YOUR_AIRSHIP_PRODUCTION_APP_KEY";
						AirshipConfigProductionAppSecretKey = "YOUR_AIRSHIP_PRODUCTION_APP_SECRET";

						AirshipConfigGcmSender = "YOUR_GCM_SENDER_ID";
					}
					break;
			}
		}
    }
}
