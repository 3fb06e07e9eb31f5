/*
 * Backs a web-view login screen: it checks credentials and submits them through AccountService,
 * and reads the cart count from a page cookie through a script-evaluation delegate that the view
 * supplies. A messaging subscription made in the constructor records which menu to open after
 * login, and LoginSuccessful uses that value once. EvaluateJavascript has to be assigned before
 * EvalCartCountJS is called.
 */
using System;
using DrataLix.Core.Services;
using Xamarin.Forms;
using System.Threading.Tasks;
using Plugin.Connectivity;
using DrataLix.Core.Helpers;
using DrataLix.Core.Models;
using Plugin.Fingerprint.Abstractions;
using Plugin.DeviceInfo;
using Newtonsoft.Json;
using System.Linq;
using System.Collections.Generic;

namespace DrataLix.Core.ViewModels
{
	public class AccountWebViewViewModel : BaseViewModel
	{
		private string _url;

		/// <summary>
		/// Static, so a redirect recorded by any instance is seen and cleared by every instance.
		/// </summary>
		private static string redirectAfterLogin;

		public string Url {
			get { return _url; }
			set {
				_url = value;
				OnPropertyChanged ("Url");
			}
		}

		public Func<string,Task<string>> EvaluateJavascript { get; set; }

		private string username = Settings.Username;
		public const string UsernamePropertyName = "Username";

		private string password = string.Empty;
		public const string PasswordPropertyName = "Password";

		private bool rememberMe = Settings.RememberUserCredentials;
		public const string RememberMePropertyName = "RememberMe";

		public AccountWebViewViewModel ()
		{
			// A blank or whitespace tab name clears any pending redirect instead of storing it.
			MessagingCenter.Subscribe<object, string> (this, Constants.AccountRedirectNameDefineEvent, (sender, tabName) =>
			{
				if(!string.IsNullOrWhiteSpace(tabName))
				{
					redirectAfterLogin = tabName;
				}else{
					redirectAfterLogin = null;
				}
			});
		}

		async void evalCart()
		{
			CartCountCookie cartCookie=null;	
			string CartCookieString=null;
			try
			{
				CartCookieString=await EvaluateJavascript.Invoke("jQuery.cookie('SHOPPINGCART10001')");

				// The script result can be the text "null", which is treated the same as an empty
				// cookie.
				if(CartCookieString == "null"){
					CartCookieString = "";
				}

				if(!string.IsNullOrWhiteSpace(CartCookieString))
				{
					// All backslashes are stripped, the value is split on '|', and each part that
					// mentions totalQty is cut from its first '{' to its last '}' and
					// deserialized, so the last such part wins. Example: a|{"totalQty":"3"} gives
					// a totalQty of "3".
					CartCookieString = CartCookieString.Replace("\\", "");
					
					string[] parts = CartCookieString.Split('|');
					for(int i=0;i<parts.Length;i++)
					{
						if (parts[i].Contains("totalQty")) 
						{
							int totalQtyStart = parts[i].IndexOf('{');
							int totalQtyEnd = parts[i].LastIndexOf('}') ;

							parts[i] = parts[i].Substring(totalQtyStart, totalQtyEnd - totalQtyStart + 1);	

							cartCookie = JsonConvert.DeserializeObject<CartCountCookie>(parts[i]);
						}
					}
				
					// CartCount is updated when it differs from the trimmed totalQty; a blank or
					// missing totalQty sets it to "0", including the case where no part matched
					// and cartCookie is still null.
					if(CartCount!= cartCookie?.totalQty?.Trim() || (this.CartCount == "0" && string.IsNullOrWhiteSpace(cartCookie?.totalQty?.Trim())))
					{
						if(string.IsNullOrWhiteSpace(cartCookie?.totalQty?.Trim()))
						{
							this.CartCount = "0";
						}else{
							this.CartCount = cartCookie.totalQty.Trim();
						}
					}
				}
			}
			catch(Exception ex)
			{
			}

		}				

		/// <summary>
		/// Starts evalCart without awaiting it and returns true at once, so CartCount changes
		/// later, when the script result arrives.
		/// </summary>
		public bool EvalCartCountJS()
		{
			evalCart();

			return true;
		}

		public string Username {
			get { return username; }
			set {
				SetProperty (ref username, value, "Username");
			}
		}

		public string Password {
			get { return password; }
			set {
				SetProperty (ref password, value, "Password");
			}
		}

		/// <summary>
		/// Read-only; its value comes from Settings when the instance is created.
		/// </summary>
		public bool RememberMe {
			get { return rememberMe; }
		}

		public const string LoginCommandPropertyName = "LoginCommand";
		Command loginCommand;

		public Command LoginCommand {
			get {
				return loginCommand ?? (loginCommand = new Command(async () => await ExecuteLoginCommand()));
			}
		}

		protected async Task ExecuteLoginCommand ()
		{
			IsBusy = true;

			// Each check clears IsBusy before it sends the alert and returns, so invalid input
			// does not leave the screen busy.
			if(string.IsNullOrWhiteSpace (username) && string.IsNullOrWhiteSpace (password))
			{
				IsBusy = false;
				MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Login Error", "Please enter an email and password.","OK"));
				return;
			}
			else if (string.IsNullOrWhiteSpace (username)) {
				IsBusy = false;
				MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Login Error", "Please enter an email.","OK"));
				return;
			}
			else if (string.IsNullOrWhiteSpace (password)) {
				IsBusy = false;
				MessagingCenter.Send<object, AlertModel>(this, Constants.DisplayAlertMessageKey, new AlertModel("Login Error", "Please enter a password.","OK"));
				return;
			}

			// This method shows no alert of its own on failure; it only resets IsBusy.
			bool success = await AccountService.Instance.LoginToWebSite(username,password);
			if (success) {
				LoginSuccessful ();
			}
			IsBusy = false;
		}

		protected void LoginSuccessful()
		{
			MessagingCenter.Send<AccountWebViewViewModel> (this, Constants.LoginSuccessful);
			// A pending redirect is sent as a changeMenu message with a menuName entry and is then
			// cleared, so it fires only once.
			if (redirectAfterLogin != null) {
				Dictionary<string, string> redirectParameter = new Dictionary<string, string> ();
				redirectParameter.Add 
				("menuName", redirectAfterLogin);
				MessagingCenter.Send<object,
				Dictionary<string, string>>
				(this, "changeMenu", redirectParameter);
				redirectAfterLogin = null;
			}			
		}

	}
}
