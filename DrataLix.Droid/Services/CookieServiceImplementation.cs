/*
 * Connects the shared Android WebView cookie store to System.Net.Cookie values for the
 * ICookieService contract. Writes either turn a Cookie into a Set-Cookie style string, or pass on
 * a raw header string that is first parsed only to find its domain. Deletes either clear the whole
 * store or write named cookies again with an already-expired empty value. After most changes the
 * store is persisted, with Flush on Lollipop and later or CookieSyncManager.Sync before that. Most
 * reads and writes first call SetAcceptCookie(true) so the store takes them.
 */
using System;
using Xamarin.Forms;
using DrataLix.Core.Services;
using System.Net;
using System.Linq;
using System.Globalization;
using Android.Webkit;

[assembly: Xamarin.Forms.Dependency(typeof(DrataLix.Droid.Services.CookieServiceImplementation))]

namespace DrataLix.Droid.Services
{

	/// <summary>
	/// The assembly-level Dependency attribute registers this class, so Xamarin.Forms
	/// DependencyService returns it for ICookieService.
	/// </summary>
	public class CookieServiceImplementation : ICookieService
	{
		/// <summary>
		/// CookieManager.Instance is the one process-wide store that WebViews read, so every change
		/// here is visible to them.
		/// </summary>
		CookieManager cookieManager = CookieManager.Instance;
		// A cookie set again with this empty value and past expiry is removed.
		const string ExpiredValue = "=; Expires=Thu, 01 Jan 1970 00:00:00 GMT";

		public CookieServiceImplementation()
		{
		}
		public string getCookies(string url)
		{
			cookieManager.SetAcceptCookie(true);
			// Expired entries are purged and the store is persisted before the read, so the
			// returned "name=value; name=value" string holds only live cookies, or null when there
			// are none.
			cookieManager.RemoveExpiredCookie();

			// Flush exists from Lollipop on; older devices persist through the CookieSyncManager
			// singleton instead.
			if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
				cookieManager.Flush();
			else
				CookieSyncManager.Instance.Sync();


			return cookieManager.GetCookie(url);
		}
		public void removeAllCookies(string url)
		{
			cookieManager.SetAcceptCookie(true);

			// The callback-based Lollipop call and the older parameterless call are both made, so
			// the store is cleared on either API level.
			cookieManager.RemoveAllCookies(null);
			cookieManager.RemoveAllCookie();

			if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
				cookieManager.Flush();
			else
				CookieSyncManager.Instance.Sync();
		}

		public void setCookie(System.Net.Cookie cookie)
		{
			// A cookie missing a name or a value is dropped without an error.
			if (string.IsNullOrWhiteSpace(cookie.Name) || string.IsNullOrWhiteSpace(cookie.Value))
				return;

			cookieManager.SetAcceptCookie(true);

			// The cookie's Domain is used as the URL the store files the cookie under.
			cookieManager.SetCookie(cookie.Domain, stringifyAsSetCookie(cookie));
			Android.Util.Log.Info(Core.Constants.LogTag, $"Cookie set - {cookie.Name}");

			if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
				cookieManager.Flush();
			else
				CookieSyncManager.Instance.Sync();
		}

		/// <summary>
		/// The pairs are joined with ";" and no space. Example: Name "sid", Value "x", Path "/", no
		/// expiry, Version 0, no flags → "sid=x;Path=/;Expired=False;Version=0;Value=x;Name=sid".
		/// </summary>
		string stringifyAsSetCookie(Cookie cookie)
		{
			var properties = new System.Collections.Generic.List<string>();
			properties.Add(cookie.Name + "=" + cookie.Value);

			if (!string.IsNullOrWhiteSpace(cookie.Path))
			{
				properties.Add("Path=" + cookie.Path);
			}
			// Year 1 is DateTime.MinValue, which a Cookie holds when no expiry was set, so such a
			// cookie stays a session cookie.
			if (cookie.Expires.Year != 1)
			{
				// The expiry is written in UTC with invariant English day and month names, as
				// "ddd, dd-MMM-yyyy HH:mm:ss GMT".
				properties.Add("Expires=" + cookie.Expires.ToUniversalTime().ToString(@"ddd, dd-MMM-yyyy HH:mm:ss \G\M\T", CultureInfo.InvariantCulture));
			}
			if (!string.IsNullOrWhiteSpace(cookie.Port))
			{
				properties.Add("Port=" + cookie.Port);
			}
			if (cookie.Version > 0)
			{
				properties.Add("Version=" + cookie.Version.ToString());
			}
			if (!string.IsNullOrWhiteSpace(cookie.Comment))
			{
				properties.Add("Comment=" + cookie.Comment);
			}
			if (cookie.Secure)
			{
				properties.Add("Secure");
			}
			if (!string.IsNullOrWhiteSpace(cookie.Expired.ToString()))
			{
				properties.Add("Expired=" + cookie.Expired.ToString());
			}
			if (!string.IsNullOrWhiteSpace(cookie.Version.ToString()))
			{
				properties.Add("Version=" + cookie.Version.ToString());
			}
			if (cookie.HttpOnly)
			{
				properties.Add("HttpOnly");
			}
			if (!string.IsNullOrWhiteSpace(cookie.Value))
			{
				properties.Add("Value=" + cookie.Value);
			}
			if (!string.IsNullOrWhiteSpace(cookie.Name))
			{
				properties.Add("Name=" + cookie.Name);
			}
			if (!string.IsNullOrWhiteSpace(cookie.Domain))
			{
				properties.Add("Domain=" + cookie.Domain);
			}

			return string.Join(";", properties.ToArray());
		}

		public void setCookie(string url, string value)
		{
			// This overload skips the accept flag and the persist step and leaves both to other
			// calls.
			cookieManager.SetCookie(url, value);
		}

		public void removeAllCookie()
		{

			cookieManager.RemoveAllCookie();

			if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
				cookieManager.Flush();
			else
				CookieSyncManager.Instance.Sync();
		}

		public void deleteCookie(Cookie cookie)
		{
			cookieManager.SetAcceptCookie(true);

			// Setting the cookie again, already expired, removes that one cookie.
			cookieManager.SetCookie(cookie.Domain, cookie.Name + ExpiredValue + "; Path=" + cookie.Path + "; Domain=" + cookie.Domain);

			if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
				cookieManager.Flush();
			else
				CookieSyncManager.Instance.Sync();
		}

		/// <summary>
		/// Same read as getCookies, but expired entries are not purged and nothing is persisted
		/// first.
		/// </summary>
		public string GetCookieNameAndValues(string url)
		{
			cookieManager.SetAcceptCookie(true);
			return cookieManager.GetCookie(url);
		}

		public string GetCookies(string url)
		{
			throw new NotSupportedException();
		}

		public void SetCookie(Cookie cookie)
		{
			if (string.IsNullOrWhiteSpace(cookie.Name) || string.IsNullOrWhiteSpace(cookie.Value))
				return;

			cookieManager.SetAcceptCookie(true);

			cookieManager.SetCookie(cookie.Domain, stringifyAsSetCookie(cookie));

			if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
				cookieManager.Flush();
			else
				CookieSyncManager.Instance.Sync();

		}

		public void SetCookie(string url, string cookie)
		{
			cookieManager.SetAcceptCookie(true);

			// Null comes back when the first segment has no "=", and then nothing is stored.
			Cookie cookieObject = Create_Cookie(url, cookie);
			if (cookieObject != null)
			{
				try
				{
					// The raw header string is stored, not the parsed object, under the Domain
					// attribute or else the URL's host.
					cookieManager.SetCookie(cookieObject.Domain, cookie);

					if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
						cookieManager.Flush();
					else
						CookieSyncManager.Instance.Sync();
				}
				catch (Exception)
				{
				}
			}
		}

		public void DeleteAllCookiesForUrl(string url)
		{
			// Each cookie the URL receives is set again for it, already expired, which removes it.
			foreach (var nameValue in (cookieManager.GetCookie(url) ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				cookieManager.SetCookie(url, nameValue.Split('=')[0].Trim() + ExpiredValue);

			if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
				cookieManager.Flush();
			else
				CookieSyncManager.Instance.Sync();
		}

		public void DeleteAllCookies()
		{
			cookieManager.RemoveAllCookie();

			if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
				cookieManager.Flush();
			else
				CookieSyncManager.Instance.Sync();
		}

		public void DeleteCookie(Cookie cookie)
		{
			throw new NotSupportedException();
		}

		Cookie Create_Cookie(string url, string cookie)
		{
			string[] keyValuePairs = cookie.Split(';');
			Cookie webKitCookie = new Cookie();

			if (keyValuePairs.Length > 0)
			{

				string[] nameValues = keyValuePairs[0].Split('=');
				if (nameValues.Length < 2)
					return null;

				webKitCookie.Name = nameValues[0].Trim();
				webKitCookie.Value = nameValues[1].Trim();

				// The loop starts at 0, so the name=value segment also goes through the switch,
				// and it changes the cookie only if its name matches an attribute.
				for (int index = 0; index < keyValuePairs.Length; index++)
				{
					string[] attribute = keyValuePairs[index].Split('=');

					string attributeName = attribute[0].Trim();
					string attributeValue = string.Empty;

					if (attribute.Length > 1)
					{
						attributeValue = attribute[1].Trim();
					}

					switch (attributeName.ToLower())
					{
						case "path":
							webKitCookie.Path = attributeValue;
							break;
						case "expires":
							// An expiry that can't be parsed is left unset, so the cookie stays a
							// session cookie.
							if (DateTime.TryParse(attributeValue, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime expires))
							{
								webKitCookie.Expires = expires;
							}
							break;
						case "secure":
							webKitCookie.Secure = true;
							break;
						case "httponly":
							webKitCookie.HttpOnly = true;
							break;
						case "comment":
							webKitCookie.Comment = attributeValue;
							break;
						case "commenturl":
							// Uri and Convert.ToBoolean throw on values they can't read, and
							// SetCookie calls this method outside its try.
							webKitCookie.CommentUri = new Uri(attributeValue);
							break;
						case "discard":
							webKitCookie.Discard = Convert.ToBoolean(attributeValue);
							break;
						case "domain":
							webKitCookie.Domain = attributeValue.ToLower();
							break;

					}
				}

				// Domain falls back to the URL host and Path falls back to "/", so the value that
				// SetCookie keys on is never empty.
				if (string.IsNullOrWhiteSpace(webKitCookie.Domain))
				{
					webKitCookie.Domain = new Uri(url).Host;
				}
				if (string.IsNullOrWhiteSpace(webKitCookie.Path))
				{
					webKitCookie.Path = "/";
				}
			}
			return webKitCookie;
		}
	}
}
