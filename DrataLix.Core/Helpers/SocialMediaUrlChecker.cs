/*
 * Decides whether a link should leave the in-app browser. It picks per-store path prefixes from
 * Constants.selectedStore, then matches the URI host against five social or sharing hosts. The
 * path is then checked against either fixed share paths or that store's prefix.
 */
using System;
namespace DrataLix.Core.Helpers
{
	public class SocialMediaUrlChecker
	{
		public SocialMediaUrlChecker ()
		{
		}

		public static bool IsSocialMediaGoToExternalBrowser(Uri uri) {

			bool external = false;
			string pinterestURI = "";
			string instaURI = "";
			string fbURI = "";
			string twitterURI = "";

			// Each case fills all four prefixes, and stores without a case fall to the default
			// set. Prefixes are compared case-sensitively, so with the default store a
			// facebook.com path starting "/Dratalix" matches but "/dratalix" does not.
			switch (Constants.selectedStore) {
				case Constants.storeNamePlates.SOLRORIO:
					pinterestURI = "/solrorio";
					instaURI = "/solrorio";
					fbURI = "/solrorio";
					twitterURI = "/solrorio";
					break;
				case Constants.storeNamePlates.TELDEBEX:
					pinterestURI = "/teldebex";
					instaURI = "/teldebex";
					fbURI = "/teldebex";
					twitterURI = "/teldebex";
					break;
				case Constants.storeNamePlates.ZENMELIN:
					pinterestURI = "/zenmelin";
					instaURI = "/zenmelinstores";
					fbURI = "/zenmelin";
					twitterURI = "/zenmelinstores";
					break;
				case Constants.storeNamePlates.JALREVIA:
					pinterestURI = "/jalrevia";
					instaURI = "/jalrevia";
					fbURI = "/jalrevia";
					twitterURI = "/jalrevia";
					break;
				case Constants.storeNamePlates.ELRARIO:
					pinterestURI = "/elrario";
					instaURI = "/elrario";
					fbURI = "/elrario";
					twitterURI = "/elrario";
					break;
				case Constants.storeNamePlates.ZALSAREX:
					pinterestURI = "/zalsarex";
					instaURI = "/zalsarexstores";
					fbURI = "/zalsarex";
					twitterURI = "/zalsarex";
					break;

				default:
					pinterestURI = "/dratalix";
					instaURI = "/bontonstyle";
					fbURI = "/Dratalix";
					twitterURI = "/dratalix";
					break;
			}

			if (uri == null) {
				return false;
			}
			// Hosts are tested by substring and in this order, so only the first host that matches
			// has its paths checked. Path prefixes also match longer paths: with the default
			// store, "/dratalix/boards" on a pinterest.com host returns true.
			if (uri.DnsSafeHost.Contains ("pinterest.com")) {
				if (uri.AbsolutePath.StartsWith ("/pin/create/button") ||  uri.AbsolutePath.StartsWith (pinterestURI)) {
					external = true;
				}
			} else if (uri.DnsSafeHost.Contains ("instagram.com")) {
				if (uri.AbsolutePath.StartsWith ("/p/") || uri.AbsolutePath.StartsWith (instaURI)) {
					external = true;
				}
			} else if (uri.DnsSafeHost.Contains ("facebook.com")) {
				if (uri.AbsolutePath.StartsWith ("/sharer.php") || uri.AbsolutePath.StartsWith ("/sharer/sharer.php") || uri.AbsolutePath.StartsWith (fbURI)) {
					external = true;
				}
			} else if (uri.DnsSafeHost.Contains ("twitter.com")) {
				if (uri.AbsolutePath.StartsWith ("/share") || (uri.AbsolutePath.StartsWith(twitterURI))) {
					external = true;
				}
			} else if (uri.DnsSafeHost.Contains ("addthis.com")) {
				if (uri.AbsolutePath.StartsWith ("/bookmark.php") || uri.AbsolutePath.StartsWith ("/tellfriend_v2.php")) {
					external = true;
				}
			}

			return external;
		}
	}
}
