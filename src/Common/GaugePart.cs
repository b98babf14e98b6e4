namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// Base of every part that a gauge holds. A part knows its owner, a part or the gauge, so that a
	/// change to any of its properties repaints the gauge.
	/// </summary>
	public abstract class GaugePart
	{
		internal object Owner;

		internal static void Notify(object owner)
		{
			while(owner is GaugePart)
				owner = ((GaugePart)owner).Owner;
			AGauge.AGauge gauge = owner as AGauge.AGauge;
			if(gauge != null)
				gauge.Repaint();
		}

		internal void Set<T>(ref T field, T value)
		{
			field = value;
			Notify(Owner);
		}

		/// <summary>
		/// Sets a point that this part owns, so that setting its X or Y in place repaints too.
		/// </summary>
		internal void SetPoint(ref PointFF field, PointFF value)
		{
			value.Owner = this;
			Set(ref field, value);
		}
	}
}
