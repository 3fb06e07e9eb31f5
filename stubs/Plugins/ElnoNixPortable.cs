// Stand-in for the push service's portable client (not served): keeps the named user the app assigns.
namespace ElnoNix.Portable
{
    public class Airship
    {
        public static Airship Instance { get; } = new Airship();

        public string NamedUser { get; set; }
    }
}
