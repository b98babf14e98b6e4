namespace GALDALOR.Instruments.AGauge
{
	/// <summary>
	/// Enumerated list of compass gauge styles.
	/// </summary>
	public enum CompassStyle
	{
		/// <summary>
		/// Indicates the compass should display English text labels.
		/// </summary>
		TextLabels,
		/// <summary>
		/// Indicates the compass should display numeric labels.
		/// </summary>
		NumericLabels
	}
}
