/*
 * Extends TabbedPage with tint and bar tint colors, a list of badge strings and tab bar image
 * names, each stored in a BindableProperty and read or written through GetValue and SetValue.
 */
using System.Collections.Generic;
using Xamarin.Forms;


namespace XLabs.Forms.Controls
{
    public class ExtendedTabbedPage : TabbedPage
    {
        /// <summary>
        /// The generic Create overload takes the property from the lambda; defaults are Gray and
        /// White here, and every property in this class uses OneWayToSource as its default binding
        /// mode.
        /// </summary>
        public static readonly BindableProperty TintColorProperty = BindableProperty.Create<ExtendedTabbedPage, Color>(p => p.TintColor, Color.Gray, BindingMode.OneWayToSource);

        public static readonly BindableProperty BarTintColorProperty = BindableProperty.Create<ExtendedTabbedPage, Color>(p => p.BarTintColor, Color.White, BindingMode.OneWayToSource);

        public static readonly BindableProperty BadgesProperty = BindableProperty.Create<ExtendedTabbedPage, List<string>>(p => p.Badges, null, BindingMode.OneWayToSource);

		public static readonly BindableProperty TabBarSelectedImageProperty = BindableProperty.Create<ExtendedTabbedPage, string>(p => p.TabBarSelectedImage, null, BindingMode.OneWayToSource);

		public static readonly BindableProperty TabBarBackgroundImageProperty = BindableProperty.Create<ExtendedTabbedPage, string>(p => p.TabBarBackgroundImage, null, BindingMode.OneWayToSource);

		public ExtendedTabbedPage()
        {
            // Gives each page its own empty list in place of the null default; adding to this list
            // changes it without calling SetValue, so no property change is raised.
            Badges = new List<string>();

        }


        public Color TintColor
        {
            get { return (Color)GetValue(TintColorProperty); }
            set { SetValue(TintColorProperty, value); }
        }

        public Color BarTintColor
        {
            get { return (Color)GetValue(BarTintColorProperty); }
            set { SetValue(BarTintColorProperty, value); }
        }

        public List<string> Badges
        {
            get { return (List<string>)GetValue(BadgesProperty); }
            set { SetValue(BadgesProperty, value); }
        }
		public string TabBarSelectedImage
        {
            get { return (string)GetValue(TabBarSelectedImageProperty); }
            set { SetValue(TabBarSelectedImageProperty, value); }
        }
		public string TabBarBackgroundImage
        {
			get { return (string)GetValue(TabBarBackgroundImageProperty); }
			set { SetValue(TabBarBackgroundImageProperty, value); }
        }
    }
}
