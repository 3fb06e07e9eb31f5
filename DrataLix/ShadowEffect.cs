/*
 * Holds shadow radius, color and X/Y offsets for the effect resolved by its id.
 */
using Xamarin.Forms;

public class ShadowEffect : RoutingEffect
{
	public float Radius { get; set; }
	public Color Color { get; set; }
	public float DistanceX { get; set; }
	public float DistanceY { get; set; }

    public ShadowEffect () : base ("DrataLix.PanelShadowEffect") {
    }
}
