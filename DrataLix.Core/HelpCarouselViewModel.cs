/*
 * Holds a help page list for binding and notifies listeners when it changes.
 */
using System.Collections.Generic;
using DrataLix.Core.Models;
using DrataLix.Core.ViewModels;

namespace DrataLix.Core
{
    public class HelpCarouselViewModel : BaseViewModel
    {
		List<HelpPage> helpPages;
		public List<HelpPage> HelpPages {
			get {
				return helpPages;
			}

			set {
				helpPages = value;
				// Only assigning a new list notifies; edits inside the list do not.
				OnPropertyChanged (nameof(HelpPages));
			}
		}


        public HelpCarouselViewModel()
        {
            
        }

    }
}
