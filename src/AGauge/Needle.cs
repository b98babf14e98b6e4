using System.Drawing;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.AGauge
{
	/// <summary>
	/// A needle from its scale's pivot to Length at the angle of Value. With MouseControl the user
	/// turns it by dragging, visible or not.
	/// </summary>
	public class Needle : GALDALOR.Instruments.Common.Needle
	{
		double _value;
		float _length = 0.85f;
		float _width = 0.1f;
		NeedleStyle _style;
		Color _backColor = Color.Black;
		Color _borderColor = Color.Black;
		BorderType _borderType;
		RectangleFF _gradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
		bool _mouseControl;
		bool _visible = true;
		double _largeStep = 1;
		double _snapIncrement;

		public double Value { get { return _value; } set { Set(ref _value, value); } }
		public float Length { get { return _length; } set { Set(ref _length, value); } }
		public float Width { get { return _width; } set { Set(ref _width, value); } }
		public NeedleStyle Style { get { return _style; } set { Set(ref _style, value); } }
		public Color BackColor { get { return _backColor; } set { Set(ref _backColor, value); } }
		public Color BorderColor { get { return _borderColor; } set { Set(ref _borderColor, value); } }
		public BorderType BorderType { get { return _borderType; } set { Set(ref _borderType, value); } }
		public RectangleFF GradientExtents { get { return _gradientExtents; } set { Set(ref _gradientExtents, value); } }
		public bool MouseControl { get { return _mouseControl; } set { Set(ref _mouseControl, value); } }
		public bool Visible { get { return _visible; } set { Set(ref _visible, value); } }
		public double LargeStep { get { return _largeStep; } set { Set(ref _largeStep, value); } }

		/// <summary>
		/// A mouse drag snaps the value to steps of this size from the scale's MinValue; 0 does
		/// not snap.
		/// </summary>
		public double SnapIncrement { get { return _snapIncrement; } set { Set(ref _snapIncrement, value); } }
	}
}
