/*
 * Builds a contact page: a centered column shows a phone number, calling hours and an email
 * address, each followed by a button where one applies. The call button opens a tel: URI and the
 * email button opens a mailto: URI, both through Device.OpenUri. The email address is built from
 * Constants.store in both the label and the handler, so the address shown and the address opened
 * come from the same value.
 */
using System;
using System.Linq;
using Xamarin.Forms;

using DrataLix;
using DrataLix.Core;

using DrataLix.Pages;


namespace DrataLix.Pages
{
    public class ContactUsPage : ContentPage
    {

        public ContactUsPage()
        {

            // The grid fills the height it is given but is centered horizontally, so its width
            // follows the width of its content.
            var myGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Center
            };

            // One star row and one star column make cell (0,0) take all the space the grid gets;
            // the stack is placed in that cell below.
            myGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            myGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var contactUsScreen = new StackLayout()
            {
                Padding = new Thickness(10, 20, 10, 10),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };

            // Call Now button
            var btnCallNow = new Button
            {
                Text = "Call Now",
                TextColor = Color.White,
                BackgroundColor = Constants.DratalixRedColor,
                FontFamily = DrataLix.Core.Constants.DratalixFontFamily,
                MinimumWidthRequest = 50,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };


            // Once wired, a click on this button opens the dialer with the number in DialNumber.
            btnCallNow.Clicked += DialNumber;

            // Email Us button
            var btnEmailUs = new Button
            {
                Text = "Email Us",
                TextColor = Color.White,
                BackgroundColor = Constants.DratalixRedColor,
                FontFamily = DrataLix.Core.Constants.DratalixFontFamily,
                MinimumWidthRequest = 50,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };

            // Once wired, a click on this button opens a mail composer through sendEmail.
            btnEmailUs.Clicked += sendEmail;


            contactUsScreen.Children.Add(new Label
            {
                FontFamily = DrataLix.Core.Constants.DratalixFontFamily,
                Text = "1-800-555-0100",
                TextColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Center
            });

            contactUsScreen.Children.Add(new Label
            {
                FontFamily = DrataLix.Core.Constants.DratalixFontFamily,
                Text = "Call from 7am to 12am EST / 7 days",
                TextColor = Color.Gray,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Center
            });
            // Children stack in insertion order, so each button sits under the text it acts on.
            contactUsScreen.Children.Add(btnCallNow);

            // This address must stay the same as the one built in sendEmail, since both add
            // Constants.store between the same prefix and suffix.
            contactUsScreen.Children.Add(new Label { FontFamily = DrataLix.Core.Constants.DratalixFontFamily, Text = "customercare@" + Constants.store + ".example", TextColor = Color.Gray, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), HorizontalTextAlignment = TextAlignment.Center });
            contactUsScreen.Children.Add(btnEmailUs);

            myGrid.Children.Add(contactUsScreen, 0, 0);

            Content = myGrid;
        }

        private void DialNumber(object sender, EventArgs e)
        {
            // The digits match the number shown in the first label, without its dashes, so a
            // change to one must be made to the other.
            Device.OpenUri(new Uri("tel:18005550100"));
        }

        private void sendEmail(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("mailto:customercare@" + Constants.store + ".example"));
        }

    }
}
