using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace DrataLix
{
    /// <summary>
    /// A page with its own toolbar: image names and their actions on each side, and a title image
    /// with its action. Platform renderers draw them and redraw after reloadToolbar.
    /// </summary>
    public class DrataLixContentPage : ContentPage
    {
        public List<string> LeftToolbarItems { get; } = new List<string>();
        public List<Action> LeftToolbarActions { get; } = new List<Action>();
        public List<string> RightToolbarItems { get; } = new List<string>();
        public List<Action> RightToolbarActions { get; } = new List<Action>();

        public string TitleViewImage { get; set; }
        public Action TitleViewAction { get; set; }

        public void reloadToolbar()
        {
            OnPropertyChanged(nameof(RightToolbarItems));
        }
    }
}
