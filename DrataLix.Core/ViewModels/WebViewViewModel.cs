/*
 * Reads page state from a web view through the EvaluateJavascript delegate, which must be set
 * before any Eval method runs. The item-added object is parsed from script output, and the
 * shopping-cart cookie updates the shared CartCount. The registry cookies update CurrentExtID and
 * CurrentRegistryIsSelected and send ViewRegistryLinkDisplayEvent when they change. Every script
 * or parse error is caught and swallowed.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using DrataLix.Core.Models;
using Newtonsoft.Json;
using System.Net;

namespace DrataLix.Core.ViewModels
{
	public class WebViewViewModel : BaseViewModel
	{

		public string CurrentUrl {
			get;
			set;
		}

		public string CurrentExtID {
			get;
			set;
		}

		public bool CurrentRegistryIsSelected {
			get;
			set;
		}


		private string _url;
		private string _title;


		public string PinnedPreviousHistoryUrl {
			get;
			set;
		}

		public string Url
		{ 
			get { 
				return _url; 
			} 
			set 
			{ 
				_url = value; 
				OnPropertyChanged("Url"); 
			} 
		}

		public string Title
		{ 
			get { 
				return _title; 
			} 
			set 
			{ 
				_title = value; 
				OnPropertyChanged("Title"); 
			} 
		}

		public Func<String, Task<string>> EvaluateJavascript { get; set; }

		/// <summary>
		/// Tries the raw variable first and, only if that gives blank text, its JSON.stringify
		/// form. A deserialization exception yields an empty ItemAdded instead.
		/// </summary>
		public async Task<ItemAdded> EvalPdpLightAddedToJS(){
			string itemAddedJSON = "";
			try{
				itemAddedJSON = await EvaluateJavascript ("itemAdded;");
			}catch (Exception) {

			}
			try{
				if(String.IsNullOrWhiteSpace(itemAddedJSON)){
					itemAddedJSON = await EvaluateJavascript ("JSON.stringify(itemAdded);");
				}
			}catch (Exception) {

			}
			ItemAdded itemAdded = null;

			try{
				itemAdded = JsonConvert.DeserializeObject<ItemAdded>(itemAddedJSON);
			}catch{
				itemAdded = new ItemAdded ();
			}

			return itemAdded;
		}

		private async void evalCart(){
			CartCountCookie cookie = null;
			String cookieValue = null;
			try{
				cookieValue = await EvaluateJavascript ("jQuery.cookie('SHOPPINGCART10001')");
				if (cookieValue == "null") {
					cookieValue = "";
				}
				if (!string.IsNullOrWhiteSpace (cookieValue)) {
					// Backslashes are stripped, the cookie is split on '|', and a segment naming
					// totalQty is cut from its first '{' to its last '}' before parsing. For
					// example a{"totalQty":"3"}b becomes {"totalQty":"3"} and sets CartCount to
					// "3". A later matching segment overrides an earlier one.
					cookieValue = cookieValue.Replace ("\\", "");
					string[] val = cookieValue.Split ('|');
					for (int i = 0; i < val.Length; i++) {
						if (val [i].Contains ("totalQty")) {
							int start = val [i].IndexOf ('{');
							int end = val [i].LastIndexOf ('}');
							val [i] = val [i].Substring (start, (end - start) + 1);
							cookie = JsonConvert.DeserializeObject<CartCountCookie> (val [i]);
						}
					}
					// The count is written only when it differs. A blank or missing totalQty maps to "0".
					if (CartCount != cookie?.totalQty?.Trim () || (CartCount == "0" && String.IsNullOrWhiteSpace(cookie?.totalQty?.Trim ()))) {
						if (string.IsNullOrWhiteSpace (cookie?.totalQty?.Trim ())) {
							CartCount = "0";
						} else {
							CartCount = cookie.totalQty.Trim ();
						}
					}
				}
			}catch (Exception) {
			}
		}

		/// <summary>
		/// Starts the async void read and returns true at once, before the cookie has been read.
		/// </summary>
		public bool EvalCartCountJS(){
			evalCart ();
			return true;
		}

		private async void evalRegMode()
		{
			ViewRegistryModel viewRegistryModelCookie = null;
			try
			{
				string registry = await EvaluateJavascript("jQuery.cookie('registry')");
				string registryModeCookie = await EvaluateJavascript("jQuery.cookie('registryMode')");
				// The mode cookie is URL-decoded and trimmed to its outermost braces like the cart
				// cookie. A literal "null" from the script counts as no cookie.
				registryModeCookie = WebUtility.UrlDecode(registryModeCookie);

				if (registry == "null")
				{
					registry = "";
					CurrentRegistryIsSelected = false;
				}
				if (registryModeCookie == "null")
				{
					registryModeCookie = "";
				}
				if (!string.IsNullOrEmpty(registryModeCookie))
				{
					registryModeCookie = registryModeCookie.Replace("\\", "");
					int start = registryModeCookie.IndexOf('{');
					int end = registryModeCookie.LastIndexOf('}');
					registryModeCookie = registryModeCookie.Substring(start, (end - start) + 1);
				}
				viewRegistryModelCookie = JsonConvert.DeserializeObject<ViewRegistryModel>(registryModeCookie);
				if (!string.IsNullOrWhiteSpace(registry) && !string.IsNullOrWhiteSpace(registryModeCookie))
				{
					// The registry cookie counts as selected only when it is true, bare or
					// JSON-quoted. The message is sent only if the external ID or selection
					// differs from the stored pair.
					var viewRegistryEventArgs = new ViewRegistryEventArgs()
					{
						externalId = viewRegistryModelCookie.externalId,
						registryIsSelected = (registry == "true" || registry == "\"true\"") ? true : false
					};
					if (CurrentExtID != viewRegistryEventArgs.externalId || CurrentRegistryIsSelected != viewRegistryEventArgs.registryIsSelected)
					{
						CurrentExtID = viewRegistryEventArgs.externalId;
						CurrentRegistryIsSelected = viewRegistryEventArgs.registryIsSelected;
						Xamarin.Forms.MessagingCenter.Send<Object, ViewRegistryEventArgs>(this, DrataLix.Core.Constants.ViewRegistryLinkDisplayEvent, viewRegistryEventArgs);
					}
				}
				else if (!string.IsNullOrEmpty(CurrentExtID) || CurrentRegistryIsSelected)
				{
					// Reached when either cookie is blank while an ID or selection is still
					// recorded. Both are cleared and an empty message is sent once.
					CurrentExtID = "";
					CurrentRegistryIsSelected = false;
					var viewRegistryEventArgs = new ViewRegistryEventArgs()
					{
						externalId = "",
						registryIsSelected = false
					};
					Xamarin.Forms.MessagingCenter.Send<Object, ViewRegistryEventArgs>(this, DrataLix.Core.Constants.ViewRegistryLinkDisplayEvent, viewRegistryEventArgs);
				}
			}
			catch (Exception)
			{
			}
		}

		public bool EvalRegistryMode()
		{
			evalRegMode();
			return true;
		}
	}
}
