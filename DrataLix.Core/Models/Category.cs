/*
 * Holds a category as a numeric identifier paired with a display name.
 */
using Newtonsoft.Json;


namespace DrataLix.Core.Models
{
    public class Category
    {
        public int CategoryID { get; set; }
        public string Name { get; set; }
    }
}
