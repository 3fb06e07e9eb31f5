/*
 * An empty class whose only member is a do-nothing constructor.
 */
using Akavache;
using System.Reactive.Linq;

namespace DrataLix.Core
{
    public class Cache 
    {
		public Cache()
        {
        }
    }
}
