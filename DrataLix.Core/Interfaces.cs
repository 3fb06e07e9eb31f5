/*
 * Declares contracts that platform code fills in: a barcode renderer that turns text into an image
 * stream of a given width and height, a page-view tracker, and a cookie store that reads, sets and
 * deletes cookies by URL or all at once.
 */
using DrataLix.Core.Services;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace DrataLix.Core {
    public interface IBarcodeService
	{
        Stream ConvertImageStream (string text, int width = 300, int height = 130);
    }

    public interface IGoogleTagManager {
        Task Track_App_Page(string PageNameToTrack);
    }

}

namespace DrataLix.Core.Services {
    public interface ICookieService
    {
        string GetCookieNameAndValues(string url);
        string GetCookies(string url);
        void SetCookie(Cookie cookie);        
        void SetCookie(string url, string cookie);
        void DeleteAllCookiesForUrl(string url);
        void DeleteAllCookies();
    }
}
