/*
 * Draws a compass card whose dial turns under a fixed marker. A moving 0-360 scale carries three
 * tick sets laid out by Style, and Heading turns that scale by negating its start angle. A
 * stationary 0-360 scale holds the backface, the marker at 0 and a hidden needle. Mouse input
 * moves the hidden needle, and compass_Turn converts its value into a heading, so both mouse input
 * and code reach the dial through the Heading setter. Style writes only to the three moving tick
 * sets, so they must exist before it is first assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.AGauge
{
	/// <summary>
	/// An AGauge Control utilizing an AngularScale and GALDALOR.Instruments to display compass heading.
	/// </summary>
	[DesignerAttribute(typeof(CompassDesigner))]
	[ToolboxBitmap(typeof(Compass))]
	[Serializable]
	public class Compass : AGauge, IFlashTrackInfo
	{
		/// <summary>
		/// Heading as last set, after any negative value was raised into range; it is never read
		/// back from the scale angles.
		/// </summary>
		double _heading;        
		CompassStyle _style;
		Needle _needle;
		Annular  _backface;
		/// <summary>
		/// _movingScale turns with the heading and carries the labelled ticks; _stationaryScale
		/// never turns and holds the marker, the backface and the input needle.
		/// </summary>
		AngularScale _movingScale,_stationaryScale;
		AngularTick _tick1,_tick2,_tick3,_indicator;

		/// <summary>
		/// Creates a new instance of Compass setting default properties.
		/// </summary>
		public Compass() : base()
		{	
			// The moving scale starts at heading 0: values 0 to 360 spread over angles 0 to 359.9.
			_movingScale = Scales.Create();
			_movingScale.StartAngle = 0;
			_movingScale.StopAngle = 359.9f;
			_movingScale.MinValue = 0d;
			_movingScale.MaxValue = 360d;
			// _tick1 draws plain marks, _tick2 the cardinal labels, and _tick3 the intermediate or
			// numeric labels; Style fills in their layout.
			_tick1 = _movingScale.Ticks.Create();
			_tick2 = _movingScale.Ticks.Create();
			_tick3 = _movingScale.Ticks.Create();
			_tick1.TextRendering = TextRenderingHint.AntiAlias;
			_tick2.TextRendering = TextRenderingHint.AntiAlias;
			_tick3.TextRendering = TextRenderingHint.AntiAlias; 
			// Assigned only after the three ticks exist, because the Style setter writes to all of
			// them.
			Style = CompassStyle.TextLabels;
			_stationaryScale = Scales.Create();
			_stationaryScale.StartAngle = 0;
			_stationaryScale.StopAngle = 359.9f;
			_stationaryScale.MinValue = 0d;
			_stationaryScale.MaxValue = 360d;
			// StartValue and StopValue both 0 make the indicator a single mark at 0 on the scale
			// that never turns, so the heading is read where the turning card passes under it.
			_indicator = _stationaryScale.Ticks.Create();
			_indicator.StartValue = 0d;
			_indicator.StopValue = 0d;
			_indicator.InnerRadius = 1.2f;
			_indicator.OuterRadius = 0.9f;
			_indicator.Width = 0.3f;
			_indicator.LabelVisible = false;
			_indicator.Style = TickStyle.Needle;
			_indicator.BackColor = Color.Red;
			// Filled from radius 0 to 1.1 up to value 360; BackfaceColor reads and writes its
			// colour.
			_backface = _stationaryScale.Annulars.Create();
			_backface.BackColor = Color.White;
			_backface.InnerRadius = 0.0f;
			_backface.OuterRadius = 1.1f;
			_backface.StopValue = 360d;
			// The needle is hidden but keeps mouse control, so dragging on the dial still changes
			// its value, which compass_Turn turns into a heading.
			_needle = _stationaryScale.Needles.Create();
			_needle.MouseControl= true;
			_needle.Visible = false;
			SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; 
			BackColor = Color.DarkGray;
			BorderType = BevelTypeEnum.Raised;
			BorderWidth = 1;			
			// Links mouse input back to Heading.
			this.Turn += new System.EventHandler(compass_Turn);
		} // Compass

		#region Properties

		[Category("Appearance")]
		[Description("The value indicating whether the text renders with antialiasing.")]
		[DefaultValue(TextRenderingHint.AntiAlias)]
		public TextRenderingHint TextRendering
		{
			// Reads _tick1 alone; the setter writes all three tick sets, so they stay equal.
			get { return _tick1.TextRendering; }
			set
			{
				_tick1.TextRendering = value;
				_tick2.TextRendering = value;
				_tick3.TextRendering = value;
			}
		} // TextRendering

		[Category("Appearance")]
		[Bindable(true)]
		[Editor(typeof(FlashTrackBarValueEditor),typeof(UITypeEditor))]
		[Description("The compass heading value.")]
		[DefaultValue(0.0d)]
		public double Heading
		{
			get 
			{
				return _heading;
			} // get
			// Negative headings are raised by 360 until non-negative, e.g. -30 becomes 330 and
			// -400 becomes 320; values of 360 or more are stored unchanged.
			set 
			{ 
				while (value<0) value += 360;
				// The card turns opposite to the heading: at 90 the scale runs from angle -90 to
				// 269.9, which brings its 90 mark to about angle 0, where the fixed marker sits.
				_heading = value;
				// Don't use max angle because that was causing missing tick marks.
				_movingScale.StartAngle = (float)-_heading;
				_movingScale.StopAngle = (float)(-_heading + 359.9);				
			} // set
		} // Heading

		[Category("Behavior")]
		[Description("Enables mouse input for the heading value.")]
		[DefaultValue(true)]
		public bool MouseControl
		{
			// Forwards to the hidden needle, which is where mouse input is taken.
			get { return _needle.MouseControl; }
			set { _needle.MouseControl = value; }
		} // MouseControl

		[Category("Appearance")]
		[Description("The color of the tick marks.")]
		[DefaultValue(typeof(Color),"Black")]
		public Color TickColor
		{
			get { return _tick1.BackColor; }
			set 
			{ 
				_tick1.BackColor = value;
				_tick2.BackColor = value;
				_tick3.BackColor = value;
			} // set
		} // TickColor

		[Category("Appearance")]
		[Description("The color of the tick labels.")]
		[DefaultValue(typeof(Color),"Black")]
		public Color LabelColor
		{
			// Reads _tick2; _tick1 is not written because its labels are hidden in both styles.
			get { return _tick2.LabelColor; }
			set 
			{ 
				_tick2.LabelColor = value;
				_tick3.LabelColor = value;
			} // set
		} // LabelColor

		[Category("Appearance")]
		[Description("The color used to draw the compass backface.")]
		[DefaultValue(typeof(Color),"White")]
		public Color BackfaceColor
		{
			get { return _backface.BackColor; }
			set { _backface.BackColor = value;}
		}

		[Category("Appearance")]
		[Description("The color used to draw the heading marker.")]
		[DefaultValue(typeof(Color),"Red")]
		public Color MarkerColor
		{
			get { return _indicator.BackColor; }
			set { _indicator.BackColor = value; }
		}

		[Category("Appearance")]
		[Description("The heading marker border type.")]
		public BorderType MarkerBorderType
		{
			get { return _indicator.BorderType; }
			set { _indicator.BorderType = value; }
		}

		[Category("Appearance")]
		[Description("The heading marker border color.")]
		public Color MarkerBorderColor
		{
			get{ return _indicator.BorderColor; }
			set{ _indicator.BorderColor = value; }
		}

		[Category("Appearance")]
		[Description("The compass style.")]
		[DefaultValue(CompassStyle.TextLabels)]
		public CompassStyle Style
		{
			get{ return _style; }
			set 
			{ 
				_style = value;
				// Only NumericLabels and TextLabels change the ticks; any other value is stored
				// without touching them. The two layouts share _tick1 and most of _tick2,
				// differing in _tick2's label radius and inner radius and in all of _tick3.
				switch (_style)
				{
					case(CompassStyle.NumericLabels):
					{
						// Marks every 15 up to 345, so none is drawn at 360, which is the same
						// place as 0 on this dial.
						_tick1.Delta = 15f;
						_tick1.InnerRadius = 0.882f;
						_tick1.OuterRadius = 1.0f;
						_tick1.StopValue = 345d;
						_tick1.Width = 0.096f;
						_tick1.LabelVisible = false;
						// Steps of 90 that stop at 300 leave four positions below 360, one for
						// each name in the N,E,S,W list.
						_tick2.Delta = 90f;
						_tick2.StopValue=300d;
						_tick2.Font = new Font("Arial", 12f, FontStyle.Bold);
						_tick2.LabelRadius = 0.4f;
						_tick2.LabelType = LabelType.StaticLabel;
						_tick2.LabelRotated = true;
						_tick2.TextLabel = "N,E,S,W";
						_tick2.InnerRadius = 0.876f;
						_tick2.OuterRadius = 1.0f;
						_tick2.Width = 0.096f;
						// _tick3 runs 0, 30, ... 330, twelve marks, because 340 stops short of
						// 360, and each is labelled with its value.
						_tick3.Delta = 30f;
						_tick3.StartValue = 0d;
						_tick3.StopValue= 340d;
						_tick3.Font = new Font("Arial", 5f);
						_tick3.LabelRadius = 0.7f;
						_tick3.LabelType = LabelType.ValueLabel;
						_tick3.LabelRotated = true;
						_tick3.InnerRadius = 0.876f;
						_tick3.OuterRadius = 1.0f;
						_tick3.Width = 0.244f;
						break;
					} // case 1

					case(CompassStyle.TextLabels):
					{
						_tick1.Delta = 15f;
						_tick1.InnerRadius = 0.882f;
						_tick1.OuterRadius = 1.0f;
						_tick1.StopValue = 345d;
						_tick1.Width = 0.096f;
						_tick1.LabelVisible = false;
						_tick2.Delta = 90f;
						_tick2.StopValue=300d;
						_tick2.Font = new Font("Arial", 12f, FontStyle.Bold);
						_tick2.LabelRadius = 0.5f;
						_tick2.LabelType = LabelType.StaticLabel;
						_tick2.LabelRotated = true;
						_tick2.TextLabel = "N,E,S,W";
						_tick2.InnerRadius = 0.730f;
						_tick2.OuterRadius = 1.0f;
						_tick2.Width = 0.096f;
						// _tick3 runs 45, 135, 225 and 315, one mark for each name in NE,SE,SW,NW.
						_tick3.Delta = 90f;
						_tick3.StartValue = 45d;
						_tick3.StopValue= 315d;
						_tick3.Font = new Font("Arial", 6f);
						_tick3.LabelRadius = 0.7f;
						_tick3.LabelType = LabelType.StaticLabel;
						_tick3.LabelRotated = true;
						_tick3.TextLabel = "NE,SE,SW,NW";
						_tick3.InnerRadius = 0.876f;
						_tick3.OuterRadius = 1.0f;
						_tick3.Width = 0.244f;
						break;
					} // case 2
				} // switch
			} // set
		} // Style

		private void compass_Turn(object sender, EventArgs e)
		{
			// The needle sits on the scale that never turns, so its value is mirrored: a needle at
			// 90 gives heading 270, and one at 0 gives 360, which the Heading setter keeps as 360.
			Heading = 360-_needle.Value;
		}

		#endregion	


		/// <summary>
		/// _tick2 takes the control font, but _tick3 ends on a fixed Arial size, 5 points for
		/// NumericLabels and 6 otherwise, the same sizes Style sets.
		/// </summary>
		protected override void OnFontChanged(System.EventArgs e)
		{
			base.OnFontChanged (e);
			_tick2.Font = Font;
			_tick3.Font = Font;
			if(Style == CompassStyle.NumericLabels)
				_tick3.Font = new Font("Arial", 5f);
			else
				_tick3.Font = new Font("Arial", 6f);			
		}

		#region IFlashTrackInfo Members

		/// <summary>
		/// Every editor context gets the same 0 to 360 range, the full span of a heading.
		/// </summary>
		void GALDALOR.Instruments.Common.IFlashTrackInfo.Configure(string context, GALDALOR.Instruments.Common.FlashTrackBar bar)
		{
			bar.Min = 0;
			bar.Max = 360;
			bar.ShowValue = true;
		}

		#endregion
	}
}
