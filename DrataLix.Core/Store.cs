/*
 * Plain data holder for a store's name, description and coordinates, kept as strings.
 */
namespace DrataLix.Core
{
    public class Store
    {
        public string Name{ get; set; }

        public string Description{ get; set; }

        public string Longitude { get; set; }

        public string Latitude { get; set; }

    }
}
