/*
 * Prepares one coupon for display. Assigning Coupon builds an HTML source from its long
 * description, extracts an online promo code from that HTML and formats a validity label.
 * ExpandCommand toggles an exclusions section along with its button text. GenerateBarcode renders
 * the coupon code as a barcode image on a background thread.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.IO;
using Plugin.Connectivity;
using DrataLix.Core.Helpers;
using DrataLix.Core.Models;
using DrataLix.Core.Services;
using Plugin.DeviceInfo;
using Plugin.Settings;
using System.Linq;

namespace DrataLix.Core.ViewModels
{
	public class CouponViewModel:BaseViewModel
	{
		private Coupon2 _coupon;
		private const string hideCouponText = "EXCLUSIONS APPLY   -";
		private const string showCouponText = "EXCLUSIONS APPLY   +";
		/// <summary>
		/// The setter reads the new value at once, so Coupon must not be set to null; the derived
		/// properties are filled in before Coupon raises its own change.
		/// </summary>
		public Coupon2 Coupon {
			get { return _coupon; }
			set {
				_coupon = value;

				CouponHtmlSource = new HtmlWebViewSource {
					Html = _coupon.LongDesc
				};
				GetOnlineCode ();
				FormatValidDateLabel();
				OnPropertyChanged ("Coupon");
			}
		}

		private string couponValidLabel;
		public string CouponValidLabel {
			get { return couponValidLabel; }
			set {
				couponValidLabel = value;
				OnPropertyChanged ("CouponValidLabel");
			}
		}

		private string onlineCode;
		public string OnlineCode {
			get { return onlineCode; }
			set {
				onlineCode = value;
				OnPropertyChanged ("OnlineCode");
			}
		}

		private ImageSource barcodeImageSource;
		public ImageSource BarcodeImageSource {
			get { return barcodeImageSource; }
			set {
				barcodeImageSource = value;
				OnPropertyChanged ("BarcodeImageSource");
			}
		}

		private string barcodeTitle;
		public string BarcodeTitle {
			get { return barcodeTitle; }
			set {
				barcodeTitle = value;
				OnPropertyChanged ("BarcodeTitle");
			}
		}

		private HtmlWebViewSource couponHtmlSource;
		public HtmlWebViewSource CouponHtmlSource {
			get {
				return couponHtmlSource;
			}
			set {
				couponHtmlSource = value;
				OnPropertyChanged ("CouponHtmlSource");
			}
		}

		Command expandCommand;
		public Command ExpandCommand {
			get {
				return expandCommand ?? (expandCommand = new Command(() => ExecuteExpandCommand()));
			}
		}
		public void ExecuteExpandCommand(){

			// When the section is open the button shows '-', and when it is closed the button
			// shows '+'.
			Expanded = !Expanded;

			if(Expanded) {
				ExpandButtonText = hideCouponText;
			}
			else {
				ExpandButtonText = showCouponText;
			}
		}

		private string expandButtonText = showCouponText;
		public string ExpandButtonText {
			get {
				return expandButtonText;
			}
			set {
				expandButtonText = value;
				OnPropertyChanged ("ExpandButtonText");
			}
		}

		private bool expanded = false;
		public bool Expanded {
			get { return expanded; }
			set {
				expanded = value;
				OnPropertyChanged("Expanded");
			}
		}
		public void FormatValidDateLabel() {
			try{
				// Both dates are parsed with the current culture; if either one fails to parse,
				// the label keeps its previous value.
				DateTime startDate = Convert.ToDateTime(this.Coupon.ValidFrom);
				DateTime endDate = Convert.ToDateTime(this.Coupon.ValidTill);

				// This format gives the full month name, a two-digit day and a four-digit year,
				// joined as "Valid start - end".
				string start = startDate.ToString("MMMM dd, yyyy");
				string end = endDate.ToString("MMMM dd, yyyy");

				this.CouponValidLabel = "Valid " + start + " - " + end;
			}
			catch (Exception e)
			{
			}

		}

		public void GetOnlineCode () {

			string searchFor = "online with promo code:";

			int containsIndex = 0;

			try
			{
				if (this.Coupon.LongDesc.Contains (searchFor)) {

					// The last occurrence of the phrase is used; an index of 0 is not accepted, so
					// the phrase must not be at the very start of the description.
					containsIndex = this.Coupon.LongDesc.LastIndexOf (searchFor, StringComparison.CurrentCulture);

					if (containsIndex > 0) {
						int startOfCode = 0;
						int endOfCode = 0;

						// Both offsets are relative to the text from the phrase onward, and adding
						// 8 skips the length of "<strong>". Example: "online with promo code:
						// <strong>SAVE10&nbsp;</strong>" yields "SAVE10".
						startOfCode = this.Coupon.LongDesc.Substring (containsIndex).IndexOf ("<strong>", StringComparison.CurrentCulture) + 8;
						endOfCode = this.Coupon.LongDesc.Substring (containsIndex).IndexOf ("</strong>", StringComparison.CurrentCulture);

						this.OnlineCode = this.Coupon.LongDesc.Substring (containsIndex).Substring (startOfCode, endOfCode - (startOfCode)).Replace ("&nbsp;", "").Trim ();
					}
				}
			}
			catch(Exception e){}
		}

		public Task GenerateBarcode ()
		{
			return Task.Run (() => {

				string couponCode = this.Coupon.CouponCode;

				if (!string.IsNullOrWhiteSpace (couponCode)) {
					this.BarcodeTitle = couponCode;
					Stream barCodeStream;
					IBarcodeService barcodeService = DependencyService.Get<IBarcodeService>();

					// On iOS the screen width is read on the main thread, and this background task
					// blocks until it is available. The barcode is the screen width minus 100
					// wide, and 150 high on iOS or 300 high elsewhere.
					if (Device.OS == TargetPlatform.iOS) {
						int barcodeWidth = 600;
						int barcodeHeight = 150;

						var widthRead = new TaskCompletionSource<bool>();
						Device.BeginInvokeOnMainThread(() => {
							barcodeWidth = CrossDevice.Hardware.ScreenWidth - 100;
							widthRead.SetResult(true);
						});
						widthRead.Task.Wait();
						barCodeStream = barcodeService.ConvertImageStream (couponCode, barcodeWidth, barcodeHeight);
					} else {
						int barcodeWidth = 600;
						barcodeWidth = CrossDevice.Hardware.ScreenWidth - 100;
						int barcodeHeight = 300;
						barCodeStream = barcodeService.ConvertImageStream (couponCode, barcodeWidth, barcodeHeight);
					}
						

					// The lambda returns the same captured stream on every call.
					this.BarcodeImageSource = ImageSource.FromStream (() => barCodeStream);

				}

			});
		}

	}
}
