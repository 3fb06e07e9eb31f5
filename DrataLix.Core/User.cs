/*
 * Plain data holder for a username with plain, hashed and salt password strings.
 */
namespace DrataLix.Core
{
    public class User
    {
		public string Username { get; set; }

		public string Password { get; set; }

		public string HashedPassword { get; set; }
		
		public string PasswordSalt { get; set; }
    }
}
