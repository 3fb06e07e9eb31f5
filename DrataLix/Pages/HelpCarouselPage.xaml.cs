/*
 * Shows the given help pages through a HelpCarouselViewModel set as the binding context, and
 * closes itself when its button is clicked.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrataLix.Core;
using System.Collections.Generic;
using System;
using DrataLix.Core.Models;
using DrataLix.Core.Services;
using DrataLix.Core.Helpers;

namespace DrataLix.Pages
{
    public class HelpCarouselXaml : ContentPage { }

    public partial class HelpCarouselPage : HelpCarouselXaml
    {
        public HelpCarouselPage(List<HelpPage> helpPages)
        {
            InitializeComponent();

            BindingContext = new HelpCarouselViewModel()
            {
                HelpPages = helpPages
            };
        }

        /// <summary>
        /// Pops the modal stack, so the page only closes correctly if it was shown with
        /// PushModalAsync.
        /// </summary>
        void Handle_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PopModalAsync();
        }
    }
}
