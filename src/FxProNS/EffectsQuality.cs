/*
 * Four effect quality levels, numbered from High at zero to Fastest at three.
 */
namespace FxProNS
{
	public enum EffectsQuality { High = 0,Normal = 1, Fast= 2, Fastest = 3 }
}
