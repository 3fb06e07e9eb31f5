/*
 * A Frame subclass that adds no behavior of its own.
 */
using Xamarin.Forms;

namespace DrataLix
{
    public class CouponFrame: Frame
    {
        public CouponFrame()
        {
       
        }
    }


}
