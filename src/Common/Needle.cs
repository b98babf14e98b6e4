namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// The element type of a scale's Needles.
	/// </summary>
	public abstract class Needle : GaugePart
	{
	}
}
