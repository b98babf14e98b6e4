namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// The outline drawn around a gauge.
	/// </summary>
	public enum BevelTypeEnum
	{
		None,
		/// <summary>A frame in the border color.</summary>
		Flat,
		/// <summary>A bevel, light at the top and left, the border color at the bottom and right.</summary>
		Raised
	}

	/// <summary>
	/// The outline drawn around a needle or a tick mark.
	/// </summary>
	public enum BorderType
	{
		None,
		Raised,
		Exterior
	}

	public enum NeedleStyle
	{
		/// <summary>Tapers from the pivot to a point.</summary>
		Line,
		/// <summary>A bar with a pointed tip.</summary>
		Thick
	}

	public enum TickStyle
	{
		/// <summary>A bar with parallel sides.</summary>
		Normal,
		/// <summary>A bar whose sides run along the radii.</summary>
		Angled,
		/// <summary>A triangle with its base at the inner radius and its tip at the outer one.</summary>
		Needle
	}

	public enum LabelType
	{
		/// <summary>Each mark shows its value.</summary>
		ValueLabel,
		/// <summary>The marks show the comma-separated TextLabel entries in order.</summary>
		StaticLabel,
		/// <summary>Only the first and last marks show their values.</summary>
		OuterAndInner
	}

	public enum FillType
	{
		Solid,
		/// <summary>Blends ForeColor at the pivot to BackColor at the rim.</summary>
		Gradient,
		/// <summary>Blends BackColor to ForeColor in GradientMode across GradientExtents.</summary>
		LinearGradient
	}

	public enum RotationDirectionEnum
	{
		Clockwise,
		Counterclockwise
	}
}
