#pragma warning disable 1591

namespace PelroFen.Portable
{
	
	
	/// <summary>
	/// GeneratedCodeAttribute marks the class as tool-produced for analyzers and other tools. Any
	/// change by hand must keep each field equal to the packaged resource it names. Otherwise a
	/// lookup loads a different resource or fails to find one.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		/// <summary>
		/// A static constructor runs once, after the static field initializers and before the first
		/// static member access or instance creation. It only covers Resource itself: reading
		/// Resource.Layout.x runs Layout's static constructor, not this one. That is why each
		/// nested class repeats the UpdateIdValues call.
		/// </summary>
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		/// <summary>
		/// Creating an instance also triggers the static constructor above. However, all members
		/// are static, so callers never need an instance.
		/// </summary>
		public Resource()
		{
		}
		
		/// <summary>
		/// IDs for animator resources. In the hex comments the top byte 0x7f is the app package,
		/// the next byte the type (0x04 here) and the low 16 bits the entry. For example,
		/// ua_iam_slide_in_top is 0x7f040001 = 2130968577, entry 1.
		/// </summary>
		public class Animator
		{
			
			// aapt resource value: 0x7f040000
			public static int ua_iam_slide_in_bottom = 2130968576;
			
			// aapt resource value: 0x7f040001
			public static int ua_iam_slide_in_top = 2130968577;
			
			// aapt resource value: 0x7f040002
			public static int ua_iam_slide_out_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public static int ua_iam_slide_out_top = 2130968579;
			
			/// <summary>
			/// The field initializers above have already stored their values when this body runs.
			/// UpdateIdValues then runs before any caller sees a field, and because the fields are
			/// not readonly they remain writable during and after that call.
			/// </summary>
			static Animator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor blocks instances, since the class only carries static
			/// fields; the other nested classes follow the same pattern.
			/// </summary>
			private Animator()
			{
			}
		}
		
		/// <summary>
		/// IDs for attr resources, type 0x01. buttonSize is 2130771968 = 0x7f010000, entry 0, and
		/// mixed_content_mode is the top entry at 2130772009 = 0x7f010029. Fields are ordered by
		/// name, not by ID: bannerFontPath (2130771985) is listed after bannerDismissButtonDrawable
		/// (2130771989). Styleable arrays repeat these same numbers.
		/// </summary>
		public class Attribute
		{
			
			/// <summary>
			/// This number sits at slot 6 of Styleable.BannerView, which is why
			/// Styleable.BannerView_bannerActionButtonTextAppearance is 6.
			/// </summary>
			public static int bannerActionButtonTextAppearance = 2130771991;
			
			public static int bannerDismissButtonDrawable = 2130771989;
			
			public static int bannerFontPath = 2130771985;
			
			public static int bannerNoDismissButton = 2130771990;
			
			public static int bannerPrimaryColor = 2130771987;
			
			public static int bannerSecondaryColor = 2130771988;
			
			public static int bannerTextAppearance = 2130771986;
			
			public static int buttonSize = 2130771968;
			
			public static int cardBackgroundColor = 2130771974;
			
			public static int cardCornerRadius = 2130771975;
			
			public static int cardElevation = 2130771976;
			
			public static int cardMaxElevation = 2130771977;
			
			public static int cardPreventCornerOverlap = 2130771979;
			
			public static int cardUseCompatPadding = 2130771978;
			
			public static int circleCrop = 2130771973;
			
			public static int colorScheme = 2130771969;
			
			public static int contentPadding = 2130771980;
			
			public static int contentPaddingBottom = 2130771984;
			
			public static int contentPaddingLeft = 2130771981;
			
			public static int contentPaddingRight = 2130771982;
			
			public static int contentPaddingTop = 2130771983;
			
			public static int imageAspectRatio = 2130771972;
			
			public static int imageAspectRatioAdjust = 2130771971;
			
			public static int inAppMessageBannerStyle = 2130772007;
			
			public static int messageCenterDividerColor = 2130772002;
			
			public static int messageCenterEmptyMessageText = 2130772001;
			
			public static int messageCenterEmptyMessageTextAppearance = 2130772000;
			
			public static int messageCenterItemBackground = 2130771995;
			
			public static int messageCenterItemDateTextAppearance = 2130771997;
			
			public static int messageCenterItemIconEnabled = 2130772003;
			
			public static int messageCenterItemIconPlaceholder = 2130772004;
			
			public static int messageCenterItemTitleTextAppearance = 2130771996;
			
			public static int messageCenterStyle = 2130772008;
			
			public static int messageNotSelectedText = 2130771999;
			
			public static int messageNotSelectedTextAppearance = 2130771998;
			
			public static int mixed_content_mode = 2130772009;
			
			public static int optCardBackgroundColor = 2130771992;
			
			public static int optCardCornerRadius = 2130771993;
			
			public static int optCardElevation = 2130771994;
			
			public static int scopeUris = 2130771970;
			
			/// <summary>
			/// This is the only ID in Styleable.States, so its index there is 0.
			/// </summary>
			public static int ua_state_highlighted = 2130772005;
			
			/// <summary>
			/// This is the only ID in Styleable.TextAppearance, which gives
			/// Styleable.TextAppearance_elnoNixFontPath the value 0.
			/// </summary>
			public static int elnoNixFontPath = 2130772006;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		/// <summary>
		/// IDs for color resources, type 0x07 (2131165184 = 0x7f070000). Entry numbers do not
		/// follow field order. The unsuffixed common_google_signin_btn_text_dark and _light hold
		/// the two highest entries, 0x7f07000f and 0x7f070010, even though they are listed near the
		/// top.
		/// </summary>
		public class Color
		{
			
			public static int cardview_dark_background = 2131165192;
			
			public static int cardview_light_background = 2131165193;
			
			public static int cardview_shadow_end_color = 2131165194;
			
			public static int cardview_shadow_start_color = 2131165195;
			
			/// <summary>
			/// The same name exists in Drawable as a different resource: 2131165199 here versus
			/// 2130837515 there. The nested class, not the name alone, selects the resource.
			/// </summary>
			public static int common_google_signin_btn_text_dark = 2131165199;
			
			public static int common_google_signin_btn_text_dark_default = 2131165184;
			
			public static int common_google_signin_btn_text_dark_disabled = 2131165185;
			
			public static int common_google_signin_btn_text_dark_focused = 2131165186;
			
			public static int common_google_signin_btn_text_dark_pressed = 2131165187;
			
			public static int common_google_signin_btn_text_light = 2131165200;
			
			public static int common_google_signin_btn_text_light_default = 2131165188;
			
			public static int common_google_signin_btn_text_light_disabled = 2131165189;
			
			public static int common_google_signin_btn_text_light_focused = 2131165190;
			
			public static int common_google_signin_btn_text_light_pressed = 2131165191;
			
			public static int ua_iam_primary = 2131165196;
			
			public static int ua_iam_secondary = 2131165197;
			
			public static int elnonix_blue = 2131165198;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		/// <summary>
		/// IDs for dimension resources, type 0x0b (2131427328 = 0x7f0b0000). Each field is an ID to
		/// pass to a call such as Resources.GetDimension, not a size in pixels or dp.
		/// </summary>
		public class Dimension
		{
			
			public static int cardview_compat_inset_shadow = 2131427328;
			
			public static int cardview_default_elevation = 2131427329;
			
			public static int cardview_default_radius = 2131427330;
			
			public static int ua_iam_banner_corner_radius = 2131427331;
			
			public static int ua_iam_banner_elevation = 2131427332;
			
			public static int ua_iam_banner_width = 2131427333;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		/// <summary>
		/// IDs for drawable resources, type 0x02. The hex comments give each value; for example,
		/// ua_ic_close is 0x7f020017 = 2130837527, entry 23. Entries run without gaps from 0x00 to
		/// 0x30, which makes forty-nine fields.
		/// </summary>
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public static int common_full_open_on_phone = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int common_google_signin_btn_icon_dark = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int common_google_signin_btn_icon_dark_disabled = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int common_google_signin_btn_icon_dark_focused = 2130837507;
			
			// aapt resource value: 0x7f020004
			public static int common_google_signin_btn_icon_dark_normal = 2130837508;
			
			// aapt resource value: 0x7f020005
			public static int common_google_signin_btn_icon_dark_pressed = 2130837509;
			
			// aapt resource value: 0x7f020006
			public static int common_google_signin_btn_icon_light = 2130837510;
			
			// aapt resource value: 0x7f020007
			public static int common_google_signin_btn_icon_light_disabled = 2130837511;
			
			// aapt resource value: 0x7f020008
			public static int common_google_signin_btn_icon_light_focused = 2130837512;
			
			// aapt resource value: 0x7f020009
			public static int common_google_signin_btn_icon_light_normal = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public static int common_google_signin_btn_icon_light_pressed = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public static int common_google_signin_btn_text_dark = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public static int common_google_signin_btn_text_dark_disabled = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public static int common_google_signin_btn_text_dark_focused = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public static int common_google_signin_btn_text_dark_normal = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public static int common_google_signin_btn_text_dark_pressed = 2130837519;
			
			// aapt resource value: 0x7f020010
			public static int common_google_signin_btn_text_light = 2130837520;
			
			// aapt resource value: 0x7f020011
			public static int common_google_signin_btn_text_light_disabled = 2130837521;
			
			// aapt resource value: 0x7f020012
			public static int common_google_signin_btn_text_light_focused = 2130837522;
			
			// aapt resource value: 0x7f020013
			public static int common_google_signin_btn_text_light_normal = 2130837523;
			
			// aapt resource value: 0x7f020014
			public static int common_google_signin_btn_text_light_pressed = 2130837524;
			
			// aapt resource value: 0x7f020015
			public static int common_ic_googleplayservices = 2130837525;
			
			// aapt resource value: 0x7f020016
			public static int ua_iam_background = 2130837526;
			
			// aapt resource value: 0x7f020017
			public static int ua_ic_close = 2130837527;
			
			// aapt resource value: 0x7f020018
			public static int ua_ic_close_white_18dp = 2130837528;
			
			// aapt resource value: 0x7f020019
			public static int ua_ic_image_placeholder = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public static int ua_ic_notification_button_accept = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public static int ua_ic_notification_button_add = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public static int ua_ic_notification_button_book = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public static int ua_ic_notification_button_cart = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public static int ua_ic_notification_button_copy = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public static int ua_ic_notification_button_decline = 2130837535;
			
			// aapt resource value: 0x7f020020
			public static int ua_ic_notification_button_download = 2130837536;
			
			// aapt resource value: 0x7f020021
			public static int ua_ic_notification_button_event = 2130837537;
			
			// aapt resource value: 0x7f020022
			public static int ua_ic_notification_button_follow = 2130837538;
			
			// aapt resource value: 0x7f020023
			public static int ua_ic_notification_button_happy = 2130837539;
			
			// aapt resource value: 0x7f020024
			public static int ua_ic_notification_button_info = 2130837540;
			
			// aapt resource value: 0x7f020025
			public static int ua_ic_notification_button_open_browser = 2130837541;
			
			// aapt resource value: 0x7f020026
			public static int ua_ic_notification_button_remind = 2130837542;
			
			// aapt resource value: 0x7f020027
			public static int ua_ic_notification_button_sad = 2130837543;
			
			// aapt resource value: 0x7f020028
			public static int ua_ic_notification_button_save = 2130837544;
			
			// aapt resource value: 0x7f020029
			public static int ua_ic_notification_button_search = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public static int ua_ic_notification_button_send = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public static int ua_ic_notification_button_share = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public static int ua_ic_notification_button_thumbs_down = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public static int ua_ic_notification_button_thumbs_up = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public static int ua_ic_notification_button_unfollow = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public static int ua_ic_elnonix_notification = 2130837551;
			
			// aapt resource value: 0x7f020030
			public static int ua_item_mc_background = 2130837552;
			
			/// <summary>
			/// Reading any Drawable field runs this constructor, not Resource's, so the refresh
			/// happens per nested class on first use.
			/// </summary>
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		/// <summary>
		/// View ID values, type 0x0e, as passed to FindViewById. icon_only is 2131623936 =
		/// 0x7f0e0000, and select_all is the highest at 2131623968 = 0x7f0e0020. That gives
		/// thirty-three entries numbered 0x00 to 0x20, listed by name rather than number.
		/// </summary>
		public class Id
		{
			
			public static int action_button = 2131623957;
			
			public static int action_buttons = 2131623961;
			
			public static int action_divider = 2131623960;
			
			public static int adjust_height = 2131623942;
			
			public static int adjust_width = 2131623943;
			
			public static int alert = 2131623959;
			
			public static int always_allow = 2131623945;
			
			public static int auto = 2131623939;
			
			public static int checkbox = 2131623962;
			
			public static int close = 2131623958;
			
			public static int close_button = 2131623949;
			
			public static int compatibility_mode = 2131623946;
			
			public static int container = 2131623952;
			
			public static int content_holder = 2131623948;
			
			public static int dark = 2131623940;
			
			public static int date = 2131623964;
			
			public static int delete = 2131623967;
			
			public static int error = 2131623954;
			
			public static int icon_only = 2131623936;
			
			public static int image = 2131623965;
			
			public static int in_app_message = 2131623950;
			
			public static int light = 2131623941;
			
			public static int mark_read = 2131623966;
			
			public static int message_container = 2131623953;
			
			public static int message_list_container = 2131623951;
			
			public static int never_allow = 2131623947;
			
			public static int none = 2131623944;
			
			public static int retry_button = 2131623955;
			
			public static int select_all = 2131623968;
			
			public static int standard = 2131623937;
			
			public static int swipe_container = 2131623956;
			
			public static int title = 2131623963;
			
			public static int wide = 2131623938;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		/// <summary>
		/// IDs for integer resources, type 0x09 per the hex comments. google_play_services_version
		/// holds the ID 2131296256, not the integer itself; the value comes from
		/// Resources.GetInteger called with that ID.
		/// </summary>
		public class Integer
		{
			
			// aapt resource value: 0x7f090000
			public static int google_play_services_version = 2131296256;
			
			// aapt resource value: 0x7f090001
			public static int ua_iam_animation_duration = 2131296257;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		/// <summary>
		/// IDs for layout resources, type 0x03, entries 0x00 to 0x0b per the hex comments. These
		/// are what inflating a view or SetContentView takes.
		/// </summary>
		public class Layout
		{
			
			// aapt resource value: 0x7f030000
			public static int ua_activity_landing_page = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int ua_fragment_iam = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int ua_fragment_iam_card = 2130903042;
			
			// aapt resource value: 0x7f030003
			public static int ua_fragment_mc = 2130903043;
			
			// aapt resource value: 0x7f030004
			public static int ua_fragment_message = 2130903044;
			
			// aapt resource value: 0x7f030005
			public static int ua_fragment_message_list = 2130903045;
			
			// aapt resource value: 0x7f030006
			public static int ua_fragment_no_message_selected = 2130903046;
			
			// aapt resource value: 0x7f030007
			public static int ua_iam_button = 2130903047;
			
			// aapt resource value: 0x7f030008
			public static int ua_iam_content = 2130903048;
			
			// aapt resource value: 0x7f030009
			public static int ua_item_mc = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public static int ua_item_mc_content = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public static int ua_item_mc_icon_content = 2130903051;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		/// <summary>
		/// The only menu ID, type 0x0d: 2131558400 = 0x7f0d0000, entry 0.
		/// </summary>
		public class Menu
		{
			
			public static int ua_mc_action_mode = 2131558400;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		/// <summary>
		/// A plural string ID, type 0x0c (2131492864 = 0x7f0c0000). It is read through a
		/// quantity-aware call such as GetQuantityString, which picks the form from a count.
		/// </summary>
		public class Plurals
		{
			
			public static int ua_selected_count = 2131492864;
			
			static Plurals()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals()
			{
			}
		}
		
		/// <summary>
		/// Raw resource ID, type 0x06 per the hex comment. Raw resources are opened as byte
		/// streams, for example with Resources.OpenRawResource.
		/// </summary>
		public class Raw
		{
			
			// aapt resource value: 0x7f060000
			public static int ua_native_bridge = 2131099648;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
		
		/// <summary>
		/// IDs for string resources, type 0x08 (2131230720 = 0x7f080000). There are sixty-six
		/// entries, 0x00 to 0x41, with no gaps. Inside Resource this nested class shadows
		/// System.String, just as Attribute shadows System.Attribute, so the plain name there means
		/// the nested class.
		/// </summary>
		public class String
		{
			
			public static int common_google_play_services_enable_button = 2131230720;
			
			public static int common_google_play_services_enable_text = 2131230721;
			
			public static int common_google_play_services_enable_title = 2131230722;
			
			public static int common_google_play_services_install_button = 2131230723;
			
			public static int common_google_play_services_install_text_phone = 2131230724;
			
			public static int common_google_play_services_install_text_tablet = 2131230725;
			
			public static int common_google_play_services_install_title = 2131230726;
			
			public static int common_google_play_services_notification_ticker = 2131230727;
			
			public static int common_google_play_services_unknown_issue = 2131230739;
			
			public static int common_google_play_services_unsupported_text = 2131230728;
			
			public static int common_google_play_services_unsupported_title = 2131230729;
			
			public static int common_google_play_services_update_button = 2131230730;
			
			public static int common_google_play_services_update_text = 2131230731;
			
			public static int common_google_play_services_update_title = 2131230732;
			
			public static int common_google_play_services_updating_text = 2131230733;
			
			public static int common_google_play_services_updating_title = 2131230734;
			
			public static int common_google_play_services_wear_update_text = 2131230735;
			
			public static int common_open_on_phone = 2131230736;
			
			public static int common_signin_button_text = 2131230737;
			
			public static int common_signin_button_text_long = 2131230738;
			
			/// <summary>
			/// Although it is listed mid-class, this holds the highest string entry: 2131230785 =
			/// 0x7f080041, entry 65.
			/// </summary>
			public static int library_name = 2131230785;
			
			public static int ua_cancel = 2131230740;
			
			public static int ua_channel_copy_toast = 2131230741;
			
			public static int ua_channel_notification_ticker = 2131230742;
			
			public static int ua_connection_error = 2131230743;
			
			public static int ua_delete = 2131230744;
			
			public static int ua_emoji_happy = 2131230781;
			
			public static int ua_emoji_sad = 2131230782;
			
			public static int ua_emoji_thumbs_down = 2131230783;
			
			public static int ua_emoji_thumbs_up = 2131230784;
			
			public static int ua_empty_message_list = 2131230745;
			
			public static int ua_mark_read = 2131230746;
			
			public static int ua_mc_failed_to_load = 2131230747;
			
			public static int ua_message_center_title = 2131230748;
			
			public static int ua_message_not_selected = 2131230749;
			
			public static int ua_notification_button_accept = 2131230750;
			
			public static int ua_notification_button_add = 2131230751;
			
			public static int ua_notification_button_add_to_calendar = 2131230752;
			
			public static int ua_notification_button_book_now = 2131230753;
			
			public static int ua_notification_button_buy_now = 2131230754;
			
			public static int ua_notification_button_copy = 2131230755;
			
			public static int ua_notification_button_decline = 2131230756;
			
			public static int ua_notification_button_dislike = 2131230757;
			
			public static int ua_notification_button_download = 2131230758;
			
			public static int ua_notification_button_follow = 2131230759;
			
			public static int ua_notification_button_less_like = 2131230760;
			
			public static int ua_notification_button_like = 2131230761;
			
			public static int ua_notification_button_more_like = 2131230762;
			
			public static int ua_notification_button_no = 2131230763;
			
			public static int ua_notification_button_opt_in = 2131230764;
			
			public static int ua_notification_button_opt_out = 2131230765;
			
			public static int ua_notification_button_rate_now = 2131230766;
			
			public static int ua_notification_button_remind = 2131230767;
			
			public static int ua_notification_button_save = 2131230768;
			
			public static int ua_notification_button_search = 2131230769;
			
			public static int ua_notification_button_send_info = 2131230770;
			
			public static int ua_notification_button_share = 2131230771;
			
			public static int ua_notification_button_shop_now = 2131230772;
			
			public static int ua_notification_button_tell_me_more = 2131230773;
			
			public static int ua_notification_button_unfollow = 2131230774;
			
			public static int ua_notification_button_yes = 2131230775;
			
			public static int ua_ok = 2131230776;
			
			public static int ua_retry_button = 2131230777;
			
			public static int ua_select_all = 2131230778;
			
			public static int ua_select_none = 2131230779;
			
			public static int ua_share_dialog_title = 2131230780;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		/// <summary>
		/// IDs for style resources, type 0x0a. A Base_ field and a non-Base_ field with the same
		/// suffix are separate styles with separate IDs. For example,
		/// Base_Widget_ElnoNix_InAppMessage_Banner is 2131361796 and
		/// Widget_ElnoNix_InAppMessage_Banner is 2131361814.
		/// </summary>
		public class Style
		{
			
			public static int Base_CardView = 2131361793;
			
			public static int Base_Widget_ElnoNix_InAppMessage_Banner = 2131361796;
			
			public static int Base_Widget_ElnoNix_InAppMessage_Banner_ActionButton = 2131361797;
			
			public static int Base_Widget_ElnoNix_InAppMessage_Banner_ActionButtonContainer = 2131361798;
			
			public static int Base_Widget_ElnoNix_InAppMessage_Banner_DismissButton = 2131361799;
			
			public static int Base_Widget_ElnoNix_InAppMessage_Banner_Divider = 2131361800;
			
			public static int Base_Widget_ElnoNix_InAppMessage_Banner_Text = 2131361801;
			
			public static int Base_Widget_ElnoNix_MessageCenter_Item_CheckBox = 2131361802;
			
			public static int Base_Widget_ElnoNix_MessageCenter_Item_Container = 2131361803;
			
			public static int Base_Widget_ElnoNix_MessageCenter_Item_Date = 2131361804;
			
			public static int Base_Widget_ElnoNix_MessageCenter_Item_Icon = 2131361805;
			
			public static int Base_Widget_ElnoNix_MessageCenter_Item_Title = 2131361806;
			
			/// <summary>
			/// Entry 0 of the style type (2131361792 = 0x7f0a0000). It is unrelated to the
			/// Styleable.CardView array of the same name, which lists attribute IDs.
			/// </summary>
			public static int CardView = 2131361792;
			
			public static int CardView_Dark = 2131361794;
			
			public static int CardView_Light = 2131361795;
			
			public static int InAppMessage_Banner = 2131361807;
			
			public static int InAppMessage_Banner_TextAppearance = 2131361808;
			
			/// <summary>
			/// This is the highest style entry, 2131361826 = 0x7f0a0022, even though it sits in the
			/// middle of the list.
			/// </summary>
			public static int LandingPageStyle = 2131361826;
			
			public static int MessageCenter = 2131361809;
			
			public static int MessageCenter_EmptyMessage_TextAppearance = 2131361810;
			
			public static int MessageCenter_Item_Date_TextAppearance = 2131361811;
			
			public static int MessageCenter_Item_Title_TextAppearance = 2131361812;
			
			public static int MessageCenter_MessageNotSelected_TextAppearance = 2131361813;
			
			public static int Widget_ElnoNix_InAppMessage_Banner = 2131361814;
			
			public static int Widget_ElnoNix_InAppMessage_Banner_ActionButton = 2131361815;
			
			public static int Widget_ElnoNix_InAppMessage_Banner_ActionButtonContainer = 2131361816;
			
			public static int Widget_ElnoNix_InAppMessage_Banner_Card = 2131361817;
			
			public static int Widget_ElnoNix_InAppMessage_Banner_DismissButton = 2131361818;
			
			public static int Widget_ElnoNix_InAppMessage_Banner_Divider = 2131361819;
			
			public static int Widget_ElnoNix_InAppMessage_Banner_Text = 2131361820;
			
			public static int Widget_ElnoNix_MessageCenter_Item_CheckBox = 2131361821;
			
			public static int Widget_ElnoNix_MessageCenter_Item_Container = 2131361822;
			
			public static int Widget_ElnoNix_MessageCenter_Item_Date = 2131361823;
			
			public static int Widget_ElnoNix_MessageCenter_Item_Icon = 2131361824;
			
			public static int Widget_ElnoNix_MessageCenter_Item_Title = 2131361825;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		/// <summary>
		/// IDs for XML resources, type 0x05 per the hex comments. They are read as parsers, for
		/// example through Resources.GetXml.
		/// </summary>
		public class Xml
		{
			
			// aapt resource value: 0x7f050000
			public static int ua_notification_button_overrides = 2131034112;
			
			// aapt resource value: 0x7f050001
			public static int ua_notification_buttons = 2131034113;
			
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
		
		/// <summary>
		/// Each int[] lists attribute IDs in ascending order, the form obtainStyledAttributes
		/// accepts. Each int field is a zero-based index into its array's TypedArray result. An
		/// index is right only while its array keeps the same contents and order, so inserting or
		/// removing an ID requires renumbering every later index of that array.
		/// </summary>
		public class Styleable
		{
			
			/// <summary>
			/// Seven IDs, the Attribute values 2130771985 through 2130771991 in order. That places
			/// bannerFontPath at index 0 and bannerActionButtonTextAppearance at index 6.
			/// </summary>
			public static int[] BannerView = new int[] {
					2130771985,
					2130771986,
					2130771987,
					2130771988,
					2130771989,
					2130771990,
					2130771991};
			
			/// <summary>
			/// This is an index, not an attribute ID: BannerView[6] is 2130771991, the value of
			/// Attribute.bannerActionButtonTextAppearance.
			/// </summary>
			public static int BannerView_bannerActionButtonTextAppearance = 6;
			
			// aapt resource value: 4
			public static int BannerView_bannerDismissButtonDrawable = 4;
			
			// aapt resource value: 0
			public static int BannerView_bannerFontPath = 0;
			
			/// <summary>
			/// BannerView[5] is 2130771990, the value of Attribute.bannerNoDismissButton.
			/// </summary>
			public static int BannerView_bannerNoDismissButton = 5;
			
			// aapt resource value: 2
			public static int BannerView_bannerPrimaryColor = 2;
			
			// aapt resource value: 3
			public static int BannerView_bannerSecondaryColor = 3;
			
			// aapt resource value: 1
			public static int BannerView_bannerTextAppearance = 1;
			
			/// <summary>
			/// Sixteen entries. The first two are framework-package IDs, 16843071 = 0x0101013f and
			/// 16843072 = 0x01010140, which sort below the 0x7f range. Placement follows ID, not
			/// name: cardUseCompatPadding (2130771978) gets index 6, ahead of
			/// cardPreventCornerOverlap (2130771979) at index 7.
			/// </summary>
			public static int[] CardView = new int[] {
					16843071,
					16843072,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984,
					2130771992,
					2130771993,
					2130771994};
			
			// aapt resource value: 1
			public static int CardView_android_minHeight = 1;
			
			// aapt resource value: 0
			public static int CardView_android_minWidth = 0;
			
			// aapt resource value: 2
			public static int CardView_cardBackgroundColor = 2;
			
			// aapt resource value: 3
			public static int CardView_cardCornerRadius = 3;
			
			// aapt resource value: 4
			public static int CardView_cardElevation = 4;
			
			// aapt resource value: 5
			public static int CardView_cardMaxElevation = 5;
			
			// aapt resource value: 7
			public static int CardView_cardPreventCornerOverlap = 7;
			
			// aapt resource value: 6
			public static int CardView_cardUseCompatPadding = 6;
			
			// aapt resource value: 8
			public static int CardView_contentPadding = 8;
			
			// aapt resource value: 12
			public static int CardView_contentPaddingBottom = 12;
			
			// aapt resource value: 9
			public static int CardView_contentPaddingLeft = 9;
			
			// aapt resource value: 10
			public static int CardView_contentPaddingRight = 10;
			
			// aapt resource value: 11
			public static int CardView_contentPaddingTop = 11;
			
			// aapt resource value: 13
			public static int CardView_optCardBackgroundColor = 13;
			
			// aapt resource value: 14
			public static int CardView_optCardCornerRadius = 14;
			
			// aapt resource value: 15
			public static int CardView_optCardElevation = 15;
			
			/// <summary>
			/// Three IDs, 2130771971 to 2130771973. imageAspectRatioAdjust has the lowest and so
			/// takes index 0, while circleCrop has the highest and takes index 2.
			/// </summary>
			public static int[] LoadingImageView = new int[] {
					2130771971,
					2130771972,
					2130771973};
			
			// aapt resource value: 2
			public static int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public static int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public static int LoadingImageView_imageAspectRatioAdjust = 0;
			
			/// <summary>
			/// Ten attributes, 2130771995 to 2130772004, with indices again tracking ID.
			/// messageCenterItemBackground (2130771995) is 0 and messageCenterItemIconPlaceholder
			/// (2130772004) is 9. messageNotSelectedTextAppearance (3) comes before
			/// messageNotSelectedText (4) because its ID is lower.
			/// </summary>
			public static int[] MessageCenter = new int[] {
					2130771995,
					2130771996,
					2130771997,
					2130771998,
					2130771999,
					2130772000,
					2130772001,
					2130772002,
					2130772003,
					2130772004};
			
			// aapt resource value: 7
			public static int MessageCenter_messageCenterDividerColor = 7;
			
			// aapt resource value: 6
			public static int MessageCenter_messageCenterEmptyMessageText = 6;
			
			// aapt resource value: 5
			public static int MessageCenter_messageCenterEmptyMessageTextAppearance = 5;
			
			// aapt resource value: 0
			public static int MessageCenter_messageCenterItemBackground = 0;
			
			// aapt resource value: 2
			public static int MessageCenter_messageCenterItemDateTextAppearance = 2;
			
			// aapt resource value: 8
			public static int MessageCenter_messageCenterItemIconEnabled = 8;
			
			// aapt resource value: 9
			public static int MessageCenter_messageCenterItemIconPlaceholder = 9;
			
			// aapt resource value: 1
			public static int MessageCenter_messageCenterItemTitleTextAppearance = 1;
			
			// aapt resource value: 4
			public static int MessageCenter_messageNotSelectedText = 4;
			
			// aapt resource value: 3
			public static int MessageCenter_messageNotSelectedTextAppearance = 3;
			
			/// <summary>
			/// Holds the three lowest attr IDs, 0x7f010000 to 0x7f010002. That makes buttonSize
			/// index 0, colorScheme index 1 and scopeUris index 2.
			/// </summary>
			public static int[] SignInButton = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			// aapt resource value: 0
			public static int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public static int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public static int SignInButton_scopeUris = 2;
			
			/// <summary>
			/// In a one-element array like this, 0 is the only valid index.
			/// </summary>
			public static int[] States = new int[] {
					2130772005};
			
			// aapt resource value: 0
			public static int States_ua_state_highlighted = 0;
			
			/// <summary>
			/// Holds only Attribute.elnoNixFontPath (2130772006), so index 0 is its only slot.
			/// </summary>
			public static int[] TextAppearance = new int[] {
					2130772006};
			
			// aapt resource value: 0
			public static int TextAppearance_elnoNixFontPath = 0;
			
			/// <summary>
			/// Holds Attribute.inAppMessageBannerStyle (2130772007) and
			/// Attribute.messageCenterStyle (2130772008), ascending, at indices 0 and 1.
			/// </summary>
			public static int[] Theme = new int[] {
					2130772007,
					2130772008};
			
			// aapt resource value: 0
			public static int Theme_inAppMessageBannerStyle = 0;
			
			// aapt resource value: 1
			public static int Theme_messageCenterStyle = 1;
			
			/// <summary>
			/// Holds only Attribute.mixed_content_mode, 2130772009 = 0x7f010029, the highest attr
			/// entry shown.
			/// </summary>
			public static int[] UAWebView = new int[] {
					2130772009};
			
			// aapt resource value: 0
			public static int UAWebView_mixed_content_mode = 0;
			
			/// <summary>
			/// Holds only framework-package IDs, 16842753 = 0x01010001 and 16842754 = 0x01010002,
			/// in ascending order. That puts the label index at 0 and the icon index at 1.
			/// </summary>
			public static int[] ElnoNixActionButton = new int[] {
					16842753,
					16842754};
			
			// aapt resource value: 1
			public static int ElnoNixActionButton_android_icon = 1;
			
			// aapt resource value: 0
			public static int ElnoNixActionButton_android_label = 0;
			
			/// <summary>
			/// The array initializers above have built every array before this body runs. The call
			/// then happens before any caller first reads a Styleable array or index.
			/// </summary>
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Styleable is never instantiated; read its arrays and indices as static members.
			/// </summary>
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
