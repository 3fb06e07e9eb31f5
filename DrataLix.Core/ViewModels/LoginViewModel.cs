/*
 * Backs a login view. Username and Password bind through SetProperty, and LoginCommand runs
 * ExecuteLoginCommand. That method picks fingerprint or password login through AccountService and,
 * on success, broadcasts Constants.LoginSuccessful through MessagingCenter. CreateCommand runs an
 * empty handler.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using DrataLix.Core.Services;
using DrataLix.Core.Helpers;
using Plugin.Fingerprint;

namespace DrataLix.Core.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {

		#region PropertyMembers - Backing fields for public properties

		private string username = string.Empty;
		private string password = string.Empty;

		#endregion

		#region PropertyNames - Constant "strings" for each property (useful for ViewModelLocator pattern)

		/// <summary>
		/// The setters pass these strings to SetProperty, so each must match its property's name
		/// exactly.
		/// </summary>
		public const string UsernamePropertyName = "Username";
		public const string PasswordPropertyName = "Password";

		#endregion

		#region Properties - What the view will bind to

		public string Username
		{
			get { return username; }
			set
			{
				SetProperty(ref username, value, UsernamePropertyName);
			}
		}

		public string Password
		{
			get { return password; }
			set
			{
				SetProperty(ref password, value, PasswordPropertyName);
			}
		}

		#endregion

		#region Commands

		Command loginCommand;

		public const string LoginCommandPropertyName = "LoginCommand";

		public Command LoginCommand
		{
			get
			{
				// Created on the first get and then reused, so every binding gets the same Command
				// instance.
				return loginCommand ??
					(loginCommand = new Command(async () => await ExecuteLoginCommand()));
			}
		}

		protected async Task ExecuteLoginCommand()
		{
			bool success = false;

			// With a sensor present, leaving either field blank switches to fingerprint login, which
			// signs in the remembered user with the stored credentials. Filled fields still log in
			// with the password.
			if (CrossFingerprint.Current.IsAvailable)
			{
			    if (string.IsNullOrWhiteSpace(username) || string.IsNullOrWhiteSpace(password))
			    {
					// The token cancels the prompt after ten seconds. The using declaration
					// disposes the source when this block ends.
					using var cancelAuthSource = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(10));
			        // The && short-circuits: the saved Settings.Username goes to the account
			        // service only after the sensor reports Authenticated. An unauthenticated
			        // result leaves success false.
			        success = (await CrossFingerprint.Current.AuthenticateAsync("Touch to login!", cancelAuthSource.Token)).Authenticated
			            && await AccountService.Instance.LoginToAccountAsync(Settings.Username, isAutoLogin: false);

			    }
			    else
			    {
			        // The third argument is true here and on the path without a sensor, so both
			        // password logins call the service the same way.
			        success = await AccountService.Instance.LoginToAccountAsync(username, password, true);
			    }
			}
			else
			{
				success = await AccountService.Instance.LoginToAccountAsync(username, password, true);
			}

			// When success is false the method returns without sending any message.
			if (success)
			{
				LoginSuccessful();
			}
		}

        Command createCommand;

		public const string CreateCommandPropertyName = "CreateCommand";
		public Command CreateCommand
		{
			get
			{
				return createCommand ??
					(createCommand = new Command(async () => await ExecuteCreateCommand()));
			}
		}

		protected async Task ExecuteCreateCommand()
		{

        }

		protected void LoginSuccessful()
		{
			// Subscribers must listen with LoginViewModel as the sender type and the same key to
			// receive this.
			MessagingCenter.Send<LoginViewModel>(this, Constants.LoginSuccessful);
		}

        #endregion
    }
}
