using System.Drawing;
using System.Drawing.Drawing2D;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// A ring sector between InnerRadius and OuterRadius from StartValue to StopValue of its scale.
	/// </summary>
	public class Annular : GaugePart
	{
		double _startValue = 0;
		double _stopValue = 10;
		float _innerRadius = 0.75f;
		float _outerRadius = 0.85f;
		Color _backColor = Color.Black;
		Color _foreColor = Color.Black;
		FillType _fillType;
		LinearGradientMode _gradientMode;
		RectangleFF _gradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);

		/// <summary>
		/// Sign flag: 0 means no value set yet, 1 means a negative flag arrived first and the next
		/// positive value is negated, 2 means a value has been set and the flag negates it.
		/// </summary>
		int _isStartValueNegative;

		public double StartValue
		{
			get { return _startValue; }
			set
			{
				if(_isStartValueNegative == 1 && value > 0)
					value = -value;
				_isStartValueNegative = 2;
				Set(ref _startValue, value);
			}
		}

		public bool IsStartValueNegative
		{
			get { return StartValue < 0; }
			set
			{
				if(_isStartValueNegative == 2)
				{
					if(value && StartValue > 0)
						StartValue = -StartValue;
				}
				else if(value)
					_isStartValueNegative = 1;
			}
		}

		public double StopValue { get { return _stopValue; } set { Set(ref _stopValue, value); } }
		public float InnerRadius { get { return _innerRadius; } set { Set(ref _innerRadius, value); } }
		public float OuterRadius { get { return _outerRadius; } set { Set(ref _outerRadius, value); } }
		public Color BackColor { get { return _backColor; } set { Set(ref _backColor, value); } }
		public Color ForeColor { get { return _foreColor; } set { Set(ref _foreColor, value); } }
		public FillType FillType { get { return _fillType; } set { Set(ref _fillType, value); } }
		public LinearGradientMode GradientMode { get { return _gradientMode; } set { Set(ref _gradientMode, value); } }
		public RectangleFF GradientExtents { get { return _gradientExtents; } set { Set(ref _gradientExtents, value); } }
	}
}
