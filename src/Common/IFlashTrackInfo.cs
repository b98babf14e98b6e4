namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// Implemented by a control whose properties carry FlashTrackBarValueEditor: sets the slider
	/// for the property named by context.
	/// </summary>
	public interface IFlashTrackInfo
	{
		void Configure(string context, FlashTrackBar bar);
	}
}
