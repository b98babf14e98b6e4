namespace GALDALOR.Instruments.AGauge
{
	
	/// <summary>
	/// Defines the relative screen coordinates where an gauge scale is positioned.
	/// </summary>
	public enum OriginLocation
	{
		/// <summary>
		/// The gauge scale is centered in the gauge.
		/// </summary>
		Center,
		/// <summary>
		/// The gauge scale is at the top center of the gauge.
		/// </summary>
		Top,
		/// <summary>
		/// The gauge scale is at the bottom center of the gauge.
		/// </summary>
		Bottom,
		/// <summary>
		/// The gauge scale is at the left center of the gauge.
		/// </summary>
		Left,
		/// <summary>
		/// The gauge scale is at the right center of the gauge.
		/// </summary>
		Right,
		/// <summary>
		/// The gauge scale is at the lower left corner of the gauge.
		/// </summary>
		LowerLeft,
		/// <summary>
		/// The gauge scale is at the lower right corner of the gauge.
		/// </summary>
		LowerRight,
		/// <summary>
		/// The gauge scale is at the upper left corder of the gauge.
		/// </summary>
		UpperLeft,
		/// <summary>
		/// The gauge scale is at the upper right corner of the gauge.
		/// </summary>
		UpperRight
	}
}
