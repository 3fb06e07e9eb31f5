using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Akavache;
using System.Reactive;
using System.Reactive.Linq;

namespace DrataLix.Core
{
	/// <summary>
	/// A missing key yields default(T) rather than an exception. Any other cache error still
	/// propagates to the caller.
	/// </summary>
	public abstract class BaseCache
	{
		/// <summary>
		/// Asynchronously gets an object from the cache by key.
		/// </summary>
		protected async Task<T> GetObjectAsync<T>(string key)
		{
			try
			{
				return await BlobCache.LocalMachine.GetObject<T>(key);
			}
			catch (KeyNotFoundException)
			{
				return default(T);
			}
		}

		/// <summary>
		/// Synchronously gets an object from the cache by key.
		/// </summary>
		protected T GetObject<T>(string key)
		{
			try
			{
				// Blocks the calling thread until the cache answers.
				return BlobCache.LocalMachine.GetObject<T>(key).Wait();
			}
			catch (KeyNotFoundException)
			{
				return default(T);
			}
		}
	}
}
