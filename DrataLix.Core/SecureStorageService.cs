/*
 * Keeps remembered login credentials in the platform account store under one service id, through a
 * single shared instance. AddUpdateUserAsync saves or removes the user's account depending on the
 * remember-me setting, while lookups and deletes find accounts by exact username.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Auth;
using System.Linq;

namespace DrataLix.Core
{
	public class SecureStorageService
	{
		private static SecureStorageService instance;

		public static SecureStorageService Instance
		{
			get
			{
				// Created on first access; the constructor is private.
				return instance ?? (instance = new SecureStorageService());
			}
		}

		private string ServiceId = Constants.store.ToString ();
		public const string SaltKey = "SaltKey";
		public const string PasswordKey = "PasswordKey";
		public const string HashedPasswordKey = "HashedPasswordKey";
		SecureStorageService() {
		}

		public async Task<bool> AddUpdateUserAsync(User user)
		{
			try{
				// When remembering is off, any stored account for this user is removed instead,
				// and the result is false.
				if(Helpers.Settings.RememberUserCredentials) {
					if (!string.IsNullOrWhiteSpace (user.Username) && !string.IsNullOrWhiteSpace (user.Password)) {
						var account = new Account {
							Username = user.Username
						};
						account.Properties [PasswordKey] = user.Password;
						await AccountStore.Create ().SaveAsync (account, ServiceId);
						return true;
					} else
						return false;
				} else {
					await DeleteUserAsync(user);
					return false;
				}
			}
			catch(System.Exception){
				return false;
			}
		}

		public async Task<bool> DeleteUserAsync(User user){
			var account = await GetAccount(user.Username);
			if (account != null) {
				AccountStore.Create ().Delete (account, ServiceId);
				return true;
			} else
				return false;
		}

		public async Task<Account> GetAccount(string username){
			return await GetAccountFromStore(AccountStore.Create (), username);
		}

		async Task<Account> GetAccountFromStore(AccountStore store, string username)
		{
			if (store == null || username == null) {
				return null;
			}
			var accounts = await store.FindAccountsForServiceAsync (ServiceId);
			// Username comparison is exact and case-sensitive; null when no account matches.
			return accounts.FirstOrDefault (a => a.Username == username);
		}
	}
}
