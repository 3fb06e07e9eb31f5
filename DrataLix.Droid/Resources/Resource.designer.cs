#pragma warning disable 1591

namespace DrataLix.Droid
{
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int pushNotificationIcon = 2130837504;
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f050000
			public const int toolbarImageButton = 2131034112;
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int Tabbar = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Toolbar = 2130903041;
		}
		
		public partial class Raw
		{
			
			// aapt resource value: 0x7f040000
			public const int gtm_default_container = 2130968576;
		}
	}
}
