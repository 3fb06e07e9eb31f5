/*
 * Contract for platform code that reports whether the app is running on a simulator.
 */
namespace DrataLix.Core {
    public interface IPlatformService
	{
		bool IsSimulator();
	}
}
