/*
 * Describes one menu entry: its label, icon, a factory for its page, text and background styling,
 * and whether it opens modally. Title, ImageSource and PageInstance are aliases of Name, ImageUrl
 * and ModalNavigationPage, so writing either name changes the same value.
 */
using System;
using Xamarin.Forms;

namespace DrataLix
{
    public class MenuCategory
    {
        public string Name { get; set; }
        public ImageSource ImageUrl { get; set; }
    
        /// <summary>
        /// Invoked on every tap in MenuDrillDownPage, so each tap builds a fresh page.
        /// </summary>
        public Func<Page> PageFn { get; set; }

        /// <summary>
        /// Only pushed when IsModal is true.
        /// </summary>
        public NavigationPage ModalNavigationPage { get; set; } = null;

        public string ID { get; set; }

        public Color TextColor { get; set; } = Color.Black;

        public FontAttributes FontBold { get; set; } = FontAttributes.None;

        public bool IsModal { get; set; } = false;

        public Color BackgroundColor { get; set; } = Color.White;

        // The menu lists set the same values under these names.
        public string Title { get => Name; set => Name = value; }
        public ImageSource ImageSource { get => ImageUrl; set => ImageUrl = value; }
        public NavigationPage PageInstance { get => ModalNavigationPage; set => ModalNavigationPage = value; }

        public MenuCategory()
        {
        }

        public MenuCategory(string name, Func<Page> pageFn, ImageSource imageUrl,
            string id, string textColor = null, 
            FontAttributes fontBold = FontAttributes.None, 
            bool isModal = false, 
            NavigationPage modalNavigationPage = null,
            string backgroundColor = null)
        {
            this.Name = name;
            this.ID = id;
            this.PageFn = pageFn;
            this.ImageUrl = imageUrl;
            // A null or whitespace hex falls back to black; for example "#FF0000" gives red.
            this.TextColor = !string.IsNullOrWhiteSpace(textColor) ? Color.FromHex(textColor) : Color.FromHex("#000000");
            this.FontBold = fontBold;
            this.IsModal = isModal;
            this.ModalNavigationPage = modalNavigationPage;
            // Same fallback rule as the text color, defaulting to white.
            this.BackgroundColor = !string.IsNullOrWhiteSpace(backgroundColor) ? Color.FromHex(backgroundColor) : Color.FromHex("#FFFFFF");
        }
    }
}
