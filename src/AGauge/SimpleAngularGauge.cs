/*
 * Wraps one angular scale as a ready-made dial: a needle, major and minor auto ticks, and four
 * annular bands for the safe, warning and danger ranges plus a thin outline ring. The bands follow
 * MinValue, MaxValue, WarningValue and DangerValue through UpdateRegions, which clamps copies of
 * the stored thresholds into the scale whenever any of those four changes. Each of these numbers,
 * and Value too, has an IsXNegative companion and a small state field, so the designer can persist
 * a negative number whichever half of the pair it writes first. Origin places and sizes the scale
 * for mounting at the centre, an edge or a corner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.AGauge
{
	[DesignerAttribute(typeof(SimpleAngularGaugeDesigner))]
	[ToolboxBitmap(typeof(SimpleAngularGauge))]
	[Serializable]
	public class SimpleAngularGauge : AGauge, IFlashTrackInfo
	{
		Needle _needle;
		AngularScale _scale;

		AngularTick _majorTick;
		AngularTick _minorTick;
		Annular _safeRegion;
		Annular _warningRegion;
		Annular _dangerRegion;
		/// <summary>
		/// _outline is a thin ring from radius 0.84 to 0.865 spanning the whole scale; TickColor
		/// also sets its colour.
		/// </summary>
		Annular _outline;

		/// <summary>
		/// The warning and danger values as set. UpdateRegions clamps copies of them to the scale
		/// for the band edges, so a value beyond the scale comes back when the scale grows again.
		/// </summary>
		private double _warningValue = 7.0d;
		private double _dangerValue = 9.0d;

		/// <summary>
		/// Kept only to return from the getter; the constructor never assigns Origin, so the scale
		/// keeps the angles it was created with until Origin is set.
		/// </summary>
		private OriginLocation _origin;

		/// <summary>
		/// Handshake state for each value and IsXNegative pair: 0 means nothing yet, 1 means the
		/// flag said negative before any value arrived, and 2 means a value has been set. A setter
		/// only ever moves the state to 2; only the constructor's reset of the warning and danger
		/// pair takes it back to 0.
		/// </summary>
		protected int _isValueNegative = 0;
		private int _isMaxValueNegative = 0;
		private int _isMinValueNegative = 0;
		private int _isWarningValueNegative = 0;
		private int _isDangerValueNegative = 0;

		/// <summary>
		/// Creates a new instance of SimpleAngularGauge setting default properties.
		/// </summary>
		public SimpleAngularGauge()
		{
			// create the default scale
			_scale = Scales.Create();
			// needle
			_needle = _scale.Needles.Create();
			_needle.Length = 0.65f;
			_needle.BorderColor = Color.White;
			_needle.Value = 0;
			// scale
			_minorTick = _scale.Ticks.Create();
			_majorTick = _scale.Ticks.Create();
			// The minor set gets the same AutoCount, and MajorTickCount keeps the two equal
			// afterwards.
			_majorTick.AutoCount = 10;
			_majorTick.AutoTick = true;
			_majorTick.TextRendering = TextRenderingHint.AntiAlias;
			_majorTick.LabelRadius = 1.0f;
			_majorTick.InnerRadius = 0.65f;
			_majorTick.OuterRadius = 0.85f;
			_majorTick.Width = 0.1f;
			_minorTick.AutoCount = 10;
			_minorTick.AutoTick = true;
			_minorTick.LabelVisible = false;
			_minorTick.InnerRadius = 0.65f;
			_minorTick.OuterRadius = 0.75f;
			_minorTick.Width = 0.1f;
			// regions
			_safeRegion = _scale.Annulars.Create();
			_warningRegion = _scale.Annulars.Create();
			_dangerRegion = _scale.Annulars.Create();
			_outline = _scale.Annulars.Create();
			// Bands start as safe 0-7, warning 7-9 and danger 9-10; the WarningValue and
			// DangerValue calls below rerun UpdateRegions, which rebuilds them from MinValue and
			// MaxValue.
			_safeRegion.BackColor = Color.Lime;
			_safeRegion.StartValue = 0.0d;
			_safeRegion.StopValue = 7.0d;
			_warningRegion.BackColor = Color.Yellow;
			_warningRegion.StartValue = 7.0d;
			_warningRegion.StopValue = 9.0d;
			_dangerRegion.BackColor = Color.Red;
			_dangerRegion.StartValue = 9.0d;
			_dangerRegion.StopValue = 10.0d;
			_outline.BackColor = Color.Black;
			_outline.StartValue = 0.0d;
			_outline.StopValue = 10.0d;
			_outline.InnerRadius = 0.84f;
			_outline.OuterRadius = 0.865f;
			// misc
			SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// Routed through the setters so the regions and static image are refreshed. The
			// negative flags are then cleared, as for the other values, so that a designer that
			// restores IsWarningValueNegative before WarningValue still gets the sign.
			WarningValue = _warningRegion.StartValue;
			DangerValue = _dangerRegion.StartValue;
			_isWarningValueNegative = 0;
			_isDangerValueNegative = 0;
		} // SimpleAngularGauge

		#region Properties

		// majorTick properties
		[Category("Appearance")]
		[DefaultValue(true)]
		[Description("The orientation style of the labels.")]
		public bool LabelRotated
		{
			get { return _majorTick.LabelRotated; }
			set { _majorTick.LabelRotated = value; }
		}

		[Category("Appearance")]
		[Description("The value indicating whether the label renders with antialiasing.")]
		[DefaultValue(TextRenderingHint.AntiAlias)]
		public TextRenderingHint TextRendering
		{
			get { return _majorTick.TextRendering; }
			set { _majorTick.TextRendering = value; }
		}

		// needle properties
		[Category("Appearance")]
		[Bindable(true)]
		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		[Description("Gets or sets the value of the needle.")]
		[DefaultValue(0.0d)]
		public double Value
		{
			get { return _needle.Value; }
			set { 
				// If IsValueNegative was set to true first (state 1), a positive value arriving
				// now is negated, so true followed by 5 stores -5; zero and negative values pass
				// through as given.
				if(_isValueNegative == 1 && value > 0.0d)
                    value = value * (-1.0d);
				// From here on IsValueNegative acts on the stored value directly. Value does not
				// take part in the bands, so no UpdateRegions is needed.
				_isValueNegative = 2;
				_needle.Value = value; 
			} // Set
		} // Value

		[Browsable(false)]
		[DefaultValue(false)]
		[Description("Design-time property used to overcome .NET inability to properly persist " +
			"negative real values at design time.")]		

		public bool IsValueNegative
		{
			// Reports the sign of the current value; with DefaultValue false, only a negative
			// value makes the designer persist it as true.
			get { return Value < 0.0d; }
			set { 
				// Once a value exists, true flips a positive value negative through the Value
				// setter; before that, true is remembered as state 1 for the setter to apply.
				// False never makes a value positive.
				if(_isValueNegative == 2)
				{
					if(value == true && Value > 0.0d)
                        Value = -Value;
				}
				else
				{
					if(value == true)
						_isValueNegative = 1;					
				}
			}
		}

		// scale properties
		[Category("Appearance")]
		[Bindable(true)]
		[Description("The maximum value displayed by the gauge.")]
		[DefaultValue(10.0d)]
		public double MaxValue
		{
			get { return _scale.MaxValue; }
			// Same negative handshake as Value; the bands are then rebuilt so they stay inside the
			// new range.
			set { 
				if(_isMaxValueNegative == 1 && value > 0.0d)
                    value = value * (-1.0d);
				_isMaxValueNegative = 2;
				_scale.MaxValue = value;
				UpdateRegions();
			}
		}
		
		[Browsable(false)]
		[DefaultValue(false)]
		[Description("Design-time property used to overcome .NET inability to properly persist " +
			"negative real values at design time.")]		

		public bool IsMaxValueNegative
		{
			// Negating goes through the MaxValue setter, so the bands are rebuilt as well.
			get { return MaxValue < 0.0d; }
			set { 
				if(_isMaxValueNegative == 2)
				{
					if(value == true && MaxValue > 0.0d)
                        MaxValue = -MaxValue;
				}
				else
				{
					if(value == true)
						_isMaxValueNegative = 1;					
				}
			}
		}

		[Category("Appearance")]
		[Bindable(true)]
		[DefaultValue(0.0d)]
		[Description("The minimum value displayed by the gauge.")]
		public double MinValue
		{
			get { return _scale.MinValue; }
			// Same handshake, then the bands are rebuilt: with MinValue 2 and a warning of 1, the
			// safe band becomes 2-2 and the warning band starts at 2, while _warningValue stays 1.
			set { 
				if(_isMinValueNegative == 1 && value > 0.0d)
                    value = value * (-1.0d);
				_isMinValueNegative = 2;
				_scale.MinValue = value;
				UpdateRegions(); 
			}			
		} // minValue

		[Browsable(false)]
		[DefaultValue(false)]
		[Description("Design-time property used to overcome .NET inability to properly persist " +
			"negative real values at design time.")]		

		public bool IsMinValueNegative
		{
			get { return MinValue < 0.0d; }
			set { 
				if(_isMinValueNegative == 2)
				{
					if(value == true && MinValue > 0.0d)
						MinValue = -MinValue;
				}
				else
				{
					if(value == true)
						_isMinValueNegative = 1;					
				}
			}
		}

		// scale tick properties
		[Category("Appearance")]
		[Description("The warning value displayed by the gauge.")]
		[Bindable(true)]
		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		public double WarningValue
		{
			// The warning threshold is the start of the warning band, and the safe band's stop
			// follows it, both within the scale, once UpdateRegions runs.
			set
			{
				// Same handshake as Value, then the bands are rebuilt from the stored threshold.
				if(_isWarningValueNegative == 1 && value > 0.0d)
                    value = value * (-1.0d);
				_isWarningValueNegative = 2;
				_warningValue = value;
				StaticUpdate();
				UpdateRegions();
			} // warningValue

			get
			{
				return _warningValue;
			} // get
		} // WarningValue	

		[Browsable(false)]
		[DefaultValue(false)]
		[Description("Design-time property used to overcome .NET inability to properly persist " +
			"negative real values at design time.")]		

		public bool IsWarningValueNegative
		{
			// The sign of the stored threshold, not of the clamped band edge that is drawn.
			get { return WarningValue < 0.0d; }
			set { 
				if(_isWarningValueNegative == 2)
				{
					if(value == true && WarningValue > 0.0d)
                        WarningValue = -WarningValue;
				}
				else
				{
					if(value == true)
						_isWarningValueNegative = 1;					
				}
			}
		}

		[Category("Appearance")]
		[Bindable(true)]
		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		[Description("The danger value displayed by the gauge.")]
		public double DangerValue
		{
			set
			{
				// Same handshake, then the bands are rebuilt; a danger value above MaxValue draws
				// an empty danger band while _dangerValue keeps the number.
				if(_isDangerValueNegative == 1 && value > 0.0d)
                    value = value * (-1.0d);
				_isDangerValueNegative = 2;
				_dangerValue = value;
				StaticUpdate();
				UpdateRegions();				
			} // dangerValue

			get 
			{
				return _dangerValue;
			}
		} // DangerValue	

		[Browsable(false)]
		[DefaultValue(false)]
		[Description("Design-time property used to overcome .NET inability to properly persist " +
			"negative real values at design time.")]		

		public bool IsDangerValueNegative
		{
			// Negating goes through the DangerValue setter, so the bands are rebuilt as well.
			get { return DangerValue < 0.0d; }
			set { 
				if(_isDangerValueNegative == 2)
				{
					if(value == true && DangerValue > 0.0d)
                        DangerValue = -DangerValue;
				}
				else
				{
					if(value == true)
						_isDangerValueNegative = 1;					
				}
			}
		}

		// scale tick properties
		[Category("Appearance")]
		[DefaultValue(10)]
		[Description("The maximum number of tick marks to be used when calculating the tick interval.")]
		public int MajorTickCount
		{
			get { return _majorTick.AutoCount; }
			// The getter reads the major set, and the setter writes both, so the minor set always
			// has the major count.
			set { _majorTick.AutoCount = value; _minorTick.AutoCount = value; }
		}

		[Category("Appearance")]
		[DefaultValue(0)]
		[Description("The number of minor tick marks between major tick marks.")]
		public int MinorTickCount
		{
			get { return _minorTick.AutoSubCount; }
			set { _minorTick.AutoSubCount = value; }
		}

		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Enables mouse input for the needle value.")]
		public bool MouseControl
		{
			get { return _needle.MouseControl; }
			set { _needle.MouseControl = value; }
		}

		protected override void OnFontChanged(System.EventArgs e)
		{
			base.OnFontChanged (e);
			// Only the major ticks show labels, so only they follow the control font; assigning
			// Origin later replaces this font with its own Arial size.
			_majorTick.Font = Font;
		}

		// needle properties
		[Category("Appearance")]
		[Description("The shape of the needle")]
		public NeedleStyle NeedleStyle
		{
			get { return _needle.Style; }
			set { _needle.Style = value; }
		}

		[Category("Appearance")]
		[Description("The color of the needle")]
		[DefaultValue(typeof(Color), "Black")]
		public Color NeedleColor
		{
			get { return _needle.BackColor; }
			set { _needle.BackColor = value; }
		}

		[Category("Appearance")]
		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		[Description("The needle widht.")]
		public float NeedleWidth
		{
			get { return _needle.Width; }
			set { _needle.Width = value; }
		}

		[Category("Appearance")]
		[Description("The needle bordertype.")]
		public BorderType NeedleBorderType
		{
			get { return _needle.BorderType; }
			set { _needle.BorderType = value; }
		}
	
		[Category("Appearance")]
		[Description("The needle border color.")]
		[DefaultValue(typeof(Color), "White")]
		public Color NeedleBorderColor
		{
			get { return _needle.BorderColor; }
			set { _needle.BorderColor = value; }
		}

		// majorRange properties
		[Category("Appearance")]
		[Description("The color of the tick marks.")]
		[DefaultValue(typeof(Color), "Black")]
		public Color TickColor
		{
			// The getter reads the major tick, while the setter also colours the major labels, the
			// minor ticks and the outline ring, so one colour drives all four.
			get { return _majorTick.BackColor; }
			set
			{
				_minorTick.BackColor = value;
				_majorTick.BackColor = value;
				_majorTick.LabelColor = value;
				_outline.BackColor = value;
			} // set
		} // TickColor

		[Category("Appearance")]
		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		[Description("The tick width.4.")]
		[RefreshProperties(RefreshProperties.All)]
		public float TickWidth
		{
			// Writes the major ticks only; assigning Origin afterwards overwrites this width with
			// 0.1 or 0.05.
			get { return _majorTick.Width; }
			set { _majorTick.Width = value; }
		}

		// AngularScale properties
		[Category("Appearance")]
		[DefaultValue(RotationDirectionEnum.Clockwise)]
		[Description("Gets or Sets the direction of increasing values displayed.")]
		public RotationDirectionEnum Direction
		{
			get { return _scale.Direction; }
			set { _scale.Direction = value; }
		}

		[Category("Appearance")]
		[Description("The size of the scale.")]
		[DefaultValue(1.0f)]
		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		public float Scale
		{
			// Origin also assigns Scale, replacing any value set before it.
			get { return _scale.Scale; }
			set { _scale.Scale = value; }
		}
		
		[Category("Appearance")]
		[Description("The position for the center of the scale.")]
		[DefaultValue(OriginLocation.Center)]
		[RefreshProperties(RefreshProperties.All)]
		public OriginLocation Origin
		{
			get{return _origin;}

			set
			{
				_origin = value;

				// Every case sets the position, start and stop angles, scale factor and major tick
				// width and font together. Corner origins use scale 2, 0.05-wide ticks and 6-point
				// labels over a 90-degree arc; the centre and edge origins use scale 1, 0.1 and 10
				// points. RefreshProperties.All makes the property grid reread Scale and TickWidth
				// after the change, and a value that matches no case is stored without changing
				// the scale.
				switch(_origin)
				{
					case(OriginLocation.Bottom):
					{

						_scale.Position = new PointFF(0f,-1f);
						_scale.StartAngle = 270;
						_scale.StopAngle = 90;
						_scale.Scale = 1;
						_majorTick.Width = 0.1f;
						_majorTick.Font = new Font("Arial", 10f);
						break;
					}
					
					case(OriginLocation.Center):
					{
						_scale.Position = new PointFF(0f,0);
						_scale.StartAngle = 220f;
						_scale.StopAngle = 140f;
						_scale.Scale = 1;
						_majorTick.Width = 0.1f;
						_majorTick.Font = new Font("Arial", 10f);
						break;
					}

					case(OriginLocation.Left):
					{
						_scale.Position = new PointFF(-1f,0f);
						_scale.StartAngle =0f;
						_scale.StopAngle =180f;	
						_scale.Scale = 1;
						_majorTick.Width = 0.1f;
						_majorTick.Font = new Font("Arial", 10f);
						break;
					}
					
					case(OriginLocation.LowerLeft):
					{
						_scale.Position = new PointFF(-1f,-1f);
						_scale.StartAngle =0f;
						_scale.StopAngle =90f;
						_scale.Scale = 2;
						_majorTick.Width = 0.05f;
						_majorTick.Font = new Font("Arial", 6f);
						break;
					}

					case(OriginLocation.LowerRight):
					{
						_scale.Position = new PointFF(1f,-1f);
						_scale.StartAngle = 270.0f;
						_scale.StopAngle = 360;	
						_scale.Scale = 2;
						_majorTick.Width = 0.05f;
						_majorTick.Font = new Font("Arial", 6f);
						break;
					}

					case(OriginLocation.Right):
					{
						_scale.Position = new PointFF(1f,0);
						_scale.StartAngle = 180f;
						_scale.StopAngle = 360;
						_scale.Scale = 1;
						_majorTick.Width = 0.1f;
						_majorTick.Font = new Font("Arial", 10f);
						break;
					}
					
					case(OriginLocation.Top):
					{
						_scale.Position = new PointFF(0.0f,1f);
						_scale.StartAngle =90;
						_scale.StopAngle =270;	
						_scale.Scale = 1;	
						_majorTick.Width = 0.1f;
						_majorTick.Font = new Font("Arial", 10f);
						break;
					}

					case(OriginLocation.UpperLeft):
					{
						_scale.Position = new PointFF(-1f,1f);
						_scale.StartAngle = 90f;
						_scale.StopAngle = 180f;
						_scale.Scale = 2;
						_majorTick.Width = 0.05f;
						_majorTick.Font = new Font("Arial", 6f);
						break;
					}

					case(OriginLocation.UpperRight):
					{
						_scale.Position = new PointFF(1f,1f);
						_scale.StartAngle = 180;
						_scale.StopAngle = 270;	
						_scale.Scale = 2;
						_majorTick.Width = 0.05f;
						_majorTick.Font = new Font("Arial", 6f);
						break;
					}

				} // switch

			}

		} // Origin

		#endregion

		#region Methods

		// tidies up the safe, warning, danger and annular regions.
		private void UpdateRegions()
		{
			// ensure warning and danger regions remain within scale range & constraints
			double warningValue = _warningValue, dangerValue = _dangerValue;
			// Order matters: warning is clamped into the scale, then held at or below the
			// unclamped danger, and only then is danger capped at MaxValue. With min 0 and max 8,
			// warning 7 and danger 9 give 7 and 8; warning 12 and danger 15 both become 8, leaving
			// the warning and danger bands empty.
			if(warningValue < MinValue)
				warningValue = MinValue;
			if(warningValue > MaxValue)
				warningValue = MaxValue;
			if(warningValue > dangerValue)
				warningValue = dangerValue;
			if(dangerValue > MaxValue)
				dangerValue = MaxValue;

			// update region values (safe, warning, danger & annular) to within scale range
			_safeRegion.StartValue = MinValue;
			_safeRegion.StopValue = warningValue;
			_warningRegion.StartValue = warningValue;
			_warningRegion.StopValue = dangerValue;
			_dangerRegion.StartValue = dangerValue;
			_dangerRegion.StopValue = MaxValue;
			_outline.StartValue = MinValue;
			_outline.StopValue = MaxValue;
			StaticUpdate();
		} // UpdateRegions

		#endregion

		#region IFlashTrackInfo Members

		void IFlashTrackInfo.Configure(string context, FlashTrackBar bar)
		{
			// Defaults to the scale range, which any other context, such as Value, WarningValue or
			// DangerValue, keeps; the three named contexts replace it with fixed ranges, matched
			// as exact strings.
			bar.Min = _scale.MinValue;
			bar.Max = _scale.MaxValue;
			bar.ShowValue = true;
			if(context=="Scale")
			{
				bar.Min = 0.05d;
				bar.Max = 2.0d;
			} // if
			if(context=="NeedleWidth")
			{
				bar.Min = 0.01d;
				bar.Max = 0.75d;
			} // if
			if(context=="TickWidth")
			{
				bar.Min = 0.01d;
				bar.Max = 0.2d;
			} // if
		} // Configure

		#endregion
	} // class SimpleAngularGauge
} // namespace GALDALOR.Instruments.AGauge
