using Akavache.Sqlite3;
using Plugin.Connectivity.Abstractions;
using Plugin.DeviceInfo.Abstractions;
using Plugin.Fingerprint.Abstractions;
using Plugin.Settings.Abstractions;

namespace DrataLix.Core
{
	/// <summary>
	/// LinkerPreserve is for the iOS Linker step. 
	/// Methods in the static constructor will be preserved from removal during a Release build even if they are not explicitly called. 
	/// If you're going to use them regardless, this is not necessary, but it ensures that there's something to call to even if there isn't much else.
	/// </summary>
	[Preserve]
	public static class LinkerPreserve
	{
		static LinkerPreserve()
		{
			// Only the typeof reference needs to exist so the linker keeps the type. Touching
			// LinkerPreserve at runtime throws a TypeInitializationException.
			System.Type valueType = typeof(SQLitePersistentBlobCache);
			throw new System.Exception(valueType.FullName);
		}
	}

	/// <summary>
	/// PreserveAttribute is here because it can't be found otherwise in the PCL.
	/// </summary>
	public class PreserveAttribute : System.Attribute
	{

	}
}
