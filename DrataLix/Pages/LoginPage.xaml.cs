/*
 * Native login page that uses a new LoginViewModel as its binding context. It binds the username
 * and password entries and the login and create buttons to that view model by property name. It
 * tracks a page view each time it appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrataLix.Core;
using DrataLix.Core.ViewModels;

namespace DrataLix.Pages
{
    public class LoginPageXaml : ContentPage { }

    public partial class LoginPage : LoginPageXaml
    {
        public LoginPage()
        {
            InitializeComponent();

            BindingContext = new LoginViewModel();
            // These binding paths resolve against the LoginViewModel set above. Entry.Text binds
            // two-way, so whatever the user types reaches Username and Password.
            username.SetBinding(Entry.TextProperty, "Username");
            password.SetBinding(Entry.TextProperty, "Password");
            loginButton.SetBinding(Button.CommandProperty, "LoginCommand");
            createButton.SetBinding(Button.CommandProperty, "CreateCommand");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Logs an analytics page view named "Login".
            DependencyService.Get<IGoogleTagManager>().Track_App_Page("Login");

            MessagingCenter.Subscribe<LoginViewModel>(this, Constants.LoginSuccessful, (e) =>
            {
                // do nothing
            });
        }
    }
}
