namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// The element type of a gauge's Scales.
	/// </summary>
	public abstract class Scale : GaugePart
	{
	}
}
