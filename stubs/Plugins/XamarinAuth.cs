// Stand-in for Xamarin.Auth's AccountStore (not served by NuGet): accounts kept per service in a file readable by the user only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Auth
{
    public class Account
    {
        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }

    public class AccountStore
    {
        static readonly string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Xamarin.Auth", "accounts.json");
        static readonly object gate = new object();

        public static AccountStore Create() => new AccountStore();

        static Dictionary<string, List<Account>> Load() =>
            File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, List<Account>>>(File.ReadAllText(file)) : new Dictionary<string, List<Account>>();

        /// <summary>
        /// Accounts are written as plain JSON. Xamarin.Auth keeps them in the iOS Keychain or an
        /// encrypted Android key store.
        /// </summary>
        static void Save(Dictionary<string, List<Account>> all)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(all));
            if (!OperatingSystem.IsWindows())
                File.SetUnixFileMode(file, UnixFileMode.UserRead | UnixFileMode.UserWrite);
        }

        public Task SaveAsync(Account account, string serviceId)
        {
            lock (gate)
            {
                var all = Load();
                if (!all.TryGetValue(serviceId, out var list))
                    all[serviceId] = list = new List<Account>();
                list.RemoveAll(a => a.Username == account.Username);
                list.Add(account);
                Save(all);
            }
            return Task.CompletedTask;
        }

        public void Delete(Account account, string serviceId)
        {
            lock (gate)
            {
                var all = Load();
                if (all.TryGetValue(serviceId, out var list) && list.RemoveAll(a => a.Username == account.Username) > 0)
                    Save(all);
            }
        }

        public Task<List<Account>> FindAccountsForServiceAsync(string serviceId)
        {
            lock (gate)
                return Task.FromResult(Load().TryGetValue(serviceId, out var list) ? list : new List<Account>());
        }
    }
}
