using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// A row of tick marks on an angular scale, from StartValue to StopValue in steps of Delta, or
	/// over the whole scale with AutoTick, with a label at each mark.
	/// </summary>
	public class AngularTick : GaugePart
	{
		double _startValue = 0;
		double _stopValue = 10;
		float _delta = 1;
		bool _autoTick;
		int _autoCount = 10;
		int _autoSubCount;
		float _innerRadius = 0.65f;
		float _outerRadius = 0.85f;
		float _width = 0.1f;
		TickStyle _style;
		Color _backColor = Color.Black;
		BorderType _borderType;
		Color _borderColor = Color.Black;
		RectangleFF _gradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
		bool _labelVisible = true;
		LabelType _labelType;
		string _textLabel = "";
		float _labelRadius = 1;
		bool _labelRotated;
		Color _labelColor = Color.Black;
		Font _font = new Font("Arial", 10f);
		TextRenderingHint _textRendering;

		public double StartValue { get { return _startValue; } set { Set(ref _startValue, value); } }
		public double StopValue { get { return _stopValue; } set { Set(ref _stopValue, value); } }
		public float Delta { get { return _delta; } set { Set(ref _delta, value); } }
		public bool AutoTick { get { return _autoTick; } set { Set(ref _autoTick, value); } }
		public int AutoCount { get { return _autoCount; } set { Set(ref _autoCount, value); } }
		public int AutoSubCount { get { return _autoSubCount; } set { Set(ref _autoSubCount, value); } }
		public float InnerRadius { get { return _innerRadius; } set { Set(ref _innerRadius, value); } }
		public float OuterRadius { get { return _outerRadius; } set { Set(ref _outerRadius, value); } }
		public float Width { get { return _width; } set { Set(ref _width, value); } }
		public TickStyle Style { get { return _style; } set { Set(ref _style, value); } }
		public Color BackColor { get { return _backColor; } set { Set(ref _backColor, value); } }
		public BorderType BorderType { get { return _borderType; } set { Set(ref _borderType, value); } }
		public Color BorderColor { get { return _borderColor; } set { Set(ref _borderColor, value); } }
		public RectangleFF GradientExtents { get { return _gradientExtents; } set { Set(ref _gradientExtents, value); } }
		public bool LabelVisible { get { return _labelVisible; } set { Set(ref _labelVisible, value); } }
		public LabelType LabelType { get { return _labelType; } set { Set(ref _labelType, value); } }
		public string TextLabel { get { return _textLabel; } set { Set(ref _textLabel, value); } }
		public float LabelRadius { get { return _labelRadius; } set { Set(ref _labelRadius, value); } }
		public bool LabelRotated { get { return _labelRotated; } set { Set(ref _labelRotated, value); } }
		public Color LabelColor { get { return _labelColor; } set { Set(ref _labelColor, value); } }
		public Font Font { get { return _font; } set { Set(ref _font, value); } }
		public TextRenderingHint TextRendering { get { return _textRendering; } set { Set(ref _textRendering, value); } }

		/// <summary>
		/// The values of the marks on a scale from min to max. With AutoTick they span the scale in
		/// the step that AutoStep picks, cut into AutoSubCount + 1 parts.
		/// </summary>
		internal List<double> Marks(double min, double max)
		{
			double start = _startValue, stop = _stopValue, step = _delta;
			if(_autoTick)
			{
				start = min;
				stop = max;
				step = AutoStep(max - min, _autoCount) / (_autoSubCount + 1);
			}
			List<double> marks = new List<double>();
			if(step <= 0)
			{
				marks.Add(start);
				return marks;
			}
			for(int i = 0; start + i * step <= stop + step * 1e-9; i++)
				marks.Add(Math.Round(start + i * step, 10));
			return marks;
		}

		/// <summary>
		/// The smallest step of 1, 2 or 5 times a power of ten that cuts range into at most count
		/// steps.
		/// </summary>
		internal static double AutoStep(double range, int count)
		{
			double power = Math.Pow(10, Math.Floor(Math.Log10(range / Math.Max(count, 1))));
			foreach(double factor in new double[] {1, 2, 5})
				if(range / (power * factor) <= count)
					return power * factor;
			return power * 10;
		}

		/// <summary>
		/// The label of mark index among marks, or null where the mark has none.
		/// </summary>
		internal string Label(List<double> marks, int index)
		{
			if(_labelType == LabelType.StaticLabel)
			{
				string[] texts = _textLabel.Split(',');
				return index < texts.Length ? texts[index] : null;
			}
			if(_labelType == LabelType.OuterAndInner && index != 0 && index != marks.Count - 1)
				return null;
			return marks[index].ToString();
		}
	}
}
