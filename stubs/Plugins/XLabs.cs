// Stand-in for XLabs (not served by NuGet): the files only import these namespaces and use none of their members.
namespace XLabs.Forms.Mvvm { static class Namespace { } }
namespace XLabs.Forms.Pages { static class Namespace { } }
namespace XLabs.Forms.Services { static class Namespace { } }
namespace XLabs.Ioc { static class Namespace { } }
namespace XLabs.Ioc.SimpleInjector { static class Namespace { } }
namespace XLabs.Platform.Device { static class Namespace { } }
namespace XLabs.Platform.Services.IO { static class Namespace { } }
namespace XLabs.Platform.Services.Media { static class Namespace { } }
