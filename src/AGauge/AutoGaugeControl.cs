/*
 * Wraps one AGauge in a user control that draws one of six car instruments, chosen by GaugeType.
 * Every appearance setter stores its value and calls BuildGauge. BuildGauge clears the gauge's
 * scales and captions and rebuilds the chosen instrument from scratch. After that, the
 * designer-created needle1 and angularTick1 only hold the needle and tick colours that each
 * rebuild copies. The rebuild also records the new needle in _needle, which Value and MouseControl
 * use to reach the visible instrument. Events from the inner gauge are raised again from this
 * control with plain EventArgs. The IFlashTrackInfo implementation sets a track bar's range from
 * the first scale.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using GALDALOR.Instruments;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.AGauge
{
	/// <summary>
	/// The control holds a single child, aGauge1, anchored on all four sides, so resizing the
	/// control resizes the drawn instrument with it.
	/// </summary>
	[Serializable()]
	[DefaultProperty("GaugeType"),
		Designer(typeof(AutomobileGaugesDesigner)),
		ToolboxBitmap(typeof(AutomobileGauges))]
	public class AutomobileGauges : System.Windows.Forms.UserControl, IFlashTrackInfo
	{
		/// <summary>
		/// Needle of the instrument built by the latest BuildGauge call; every GaugeType case
		/// assigns it. It is null only until the constructor's GaugeType assignment runs the first
		/// build.
		/// </summary>
		private Needle _needle;
		private AGauge aGauge1;
		private ImageCollection ImageCollection1;
		/// <summary>
		/// Added to aGauge1.Scales in InitializeComponent but removed by the first BuildGauge, so
		/// its settings are never drawn. Its needle1 and angularTick1 stay referenced as colour
		/// templates read on each rebuild.
		/// </summary>
		private AngularScale angularScale1;
		private Needle needle1;
		private AngularTick angularTick1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Applied to aGauge1 rather than to this UserControl, each time BuildGauge runs.
		/// </summary>
		private Color _backColor = Color.Black;
		private Color _captionColor = Color.Yellow;
		private GaugeType _gaugeType = GaugeType.Fuel;
		/// <summary>
		/// Kept in a field so it outlives rebuilds: BuildGauge copies it onto each newly created
		/// needle.
		/// </summary>
		private bool _mouseControl = true;

		#region Public Events
		[Category("Action"),
			Description("Occurs when the mouse is used to update the needle value.")]
		public event EventHandler Turn;
		[Category("Action"),
			Description("Occurs when the control is clicked.")]
		public new event EventHandler Click;
		[Category("Mouse")]
		[Description("Occurs when a mouse button is pressed.")]
		public new event EventHandler MouseDown;
		[Category("Mouse")]
		[Description("Occurs when the mouse enters the visible part of the control.")]
		public new event EventHandler MouseEnter;
		[Category("Mouse")]
		[Description("Occurs when the mouse remains stationary inside of the control for an amount of time.")]
		public new event EventHandler MouseHover;
		[Category("Mouse")]
		[Description("Occurs when the mouse leaves the visible part of the control.")]
		public new event EventHandler MouseLeave;
		[Category("Mouse")]
		[Description("Occurs when the mouse is moved.")]
		public new event EventHandler MouseMove;
		[Category("Mouse")]
		[Description("Occurs when a mouse button is released.")]
		public new event EventHandler MouseUp;
		#endregion Public Events

		#region Event Triggers
		/// <summary>
		/// A null delegate means nobody subscribed, so the check avoids invoking null. The inner
		/// gauge's Turn carries nothing needed here, so a fresh EventArgs is sent.
		/// </summary>
		private void FireTurn()
		{
			if (Turn != null)
				Turn(this, new EventArgs());
		}
		/// <summary>
		/// Internal, so other types in the assembly can raise Click on behalf of this control; the
		/// mouse triggers below follow the same pattern.
		/// </summary>
		internal void FireClick(EventArgs e)
		{
			if (Click != null)
				Click(this, e);
		}
		internal void FireMouseDown(EventArgs e)
		{
			if (MouseDown != null)
				MouseDown(this, e);
		}
		internal void FireMouseEnter(EventArgs e)
		{
			if (MouseEnter != null)
				MouseEnter(this, e);
		}
		internal void FireMouseHover(EventArgs e)
		{
			if (MouseHover != null)
				MouseHover(this, e);
		}
		internal void FireMouseLeave(EventArgs e)
		{
			if (MouseLeave != null)
				MouseLeave(this, e);
		}
		internal void FireMouseMove(EventArgs e)
		{
			if (MouseMove != null)
				MouseMove(this, e);
		}
		internal void FireMouseUp(EventArgs e)
		{
			if (MouseUp != null)
				MouseUp(this, e);
		}
		#endregion Event Triggers

		#region Constructor
		/// <summary>
		/// InitializeComponent must run first because BuildGauge reads aGauge1, needle1 and
		/// angularTick1. Assigning GaugeType goes through the setter even though _gaugeType already
		/// holds Fuel, so it builds the first instrument and sets _needle.
		/// </summary>
		public AutomobileGauges()
		{
			InitializeComponent();

			this.GaugeType = GaugeType.Fuel;
		}
		#endregion Constructor

		#region IDisposable Implementation
		/// <summary>
		/// components is disposed only on an explicit dispose (disposing true) and only when
		/// non-null; base.Dispose runs in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion IDisposable Implementation

		#region Designer Generated Code

		/// <summary>
		/// Creates the inner gauge, one scale with one needle and one tick, and the image
		/// collection loaded from this control's resources. It wires each inner gauge event to a
		/// forwarding handler. BeginInit and EndInit bracket the property setup on aGauge1.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutomobileGauges));
			this.aGauge1 = new GALDALOR.Instruments.AGauge.AGauge();
			this.ImageCollection1 = new GALDALOR.Instruments.Common.ImageCollection();
			this.angularScale1 = new GALDALOR.Instruments.AGauge.AngularScale();
			this.needle1 = new GALDALOR.Instruments.AGauge.Needle();
			this.angularTick1 = new GALDALOR.Instruments.Common.AngularTick();
			((System.ComponentModel.ISupportInitialize)(this.aGauge1)).BeginInit();
			this.SuspendLayout();
			// 
			// aGauge1
			// 
			this.aGauge1.Anchor = ((AnchorStyles.Top|AnchorStyles.Bottom)
				|AnchorStyles.Left)
				|AnchorStyles.Right;
			this.aGauge1.Images = this.ImageCollection1;
			this.aGauge1.Location = new System.Drawing.Point(0, 0);
			this.aGauge1.Name = "aGauge1";
			this.aGauge1.Scales.Add(this.angularScale1);
			this.aGauge1.Size = new System.Drawing.Size(125, 125);
			this.aGauge1.TabIndex = 0;
			this.aGauge1.MouseLeave += new System.EventHandler(this.aGauge1_MouseLeave);
			this.aGauge1.Click += new System.EventHandler(this.aGauge1_Click);
			this.aGauge1.Turn += new System.EventHandler(this.Needle_Turn);
			this.aGauge1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aGauge1_MouseDown);
			this.aGauge1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.aGauge1_MouseMove);
			this.aGauge1.MouseEnter += new System.EventHandler(this.aGauge1_MouseEnter);
			this.aGauge1.MouseHover += new System.EventHandler(this.aGauge1_MouseHover);
			this.aGauge1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.aGauge1_MouseUp);
			// 
			// ImageCollection1
			// 
			this.ImageCollection1.DataStream = ((GALDALOR.Instruments.Common.XMLDataType)(resources.GetObject("ImageCollection1.DataStream")));
			// 
			// angularScale1
			// 
			this.angularScale1.Needles.Add(this.needle1);
			this.angularScale1.Position.X = 0F;
			this.angularScale1.Position.Y = 0F;
			this.angularScale1.Ticks.Add(this.angularTick1);
			// 
			// needle1
			// 
			this.needle1.BackColor = System.Drawing.Color.Yellow;
			this.needle1.LargeStep = 1;
			this.needle1.MouseControl = true;
			this.needle1.SnapIncrement = 1;
			// 
			// angularTick1
			// 
			this.angularTick1.BackColor = System.Drawing.Color.Yellow;
			this.angularTick1.Delta = 1F;
			this.angularTick1.Font = new System.Drawing.Font("Arial", 10F);
			this.angularTick1.LabelColor = System.Drawing.Color.Black;
			this.angularTick1.InnerRadius = 0.65F;
			this.angularTick1.OuterRadius = 0.85F;
			this.angularTick1.Width = 0.1F;
			this.angularTick1.LabelRadius = 1F;
			// 
			// AutomobileGauges
			// 
			this.Controls.Add(this.aGauge1);
			this.Name = "AutomobileGauges";
			this.Size = new System.Drawing.Size(125, 125);
			((System.ComponentModel.ISupportInitialize)(this.aGauge1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Designer Generated Code

		#region Public Interface

		#region Public Properties for BaseLibrary
		/// <summary>
		/// The line style used to render the outline of this object.
		/// </summary>
		[Category( "Appearance" )]
		[Description( "The line style used to render the outline of this object." )]		
		[DefaultValue( GALDALOR.Instruments.Common.BevelTypeEnum.None )]
		public GALDALOR.Instruments.Common.BevelTypeEnum BorderType
		{
			get
			{
				return aGauge1.BorderType;
			}
			set
			{
				// No rebuild is needed. The border is a property of aGauge1 itself, and BuildGauge
				// removes only scales and captions from it.
				aGauge1.BorderType = value;
			}
		}
		/// <summary>
		/// The border color.
		/// </summary>
		[Category( "Appearance" )]
		[Description( "The border color." )]		
		[DefaultValue( typeof(Color), "Black")]
		public Color BorderColor
		{
			get
			{
				return aGauge1.BorderColor;
			}
			set
			{
				aGauge1.BorderColor = value;
			}
		}
		/// <summary>
		/// The border width.
		/// </summary>
		[Category( "Appearance" )]
		[Description( "The border width." )]		
		[DefaultValue( 2 )]
		[Editor(typeof(FlashTrackBarValueEditor),typeof(UITypeEditor))]
		public int BorderWidth
		{
			get
			{
				return aGauge1.BorderWidth;
			}
			set
			{
				// Configure below sets the track bar to 0 to 5 when its context string equals
				// "BorderWidth", the name of this property.
				aGauge1.BorderWidth = value;
			}
		}
		#endregion Public Properties for BaseLibrary
		
		#region Public Properties
		/// <summary>
		/// The color of the BackGround.
		/// </summary>
		[Category( "Appearance" )]
		[Description( "The color of the BackGround." )]		
		[DefaultValue( typeof(Color), "Black")]
		public Color BackColor
		{
			get
			{
				return _backColor;
			}
			set
			{
				// Only the field changes here; the following BuildGauge copies it onto aGauge1.
				_backColor = value; 
				BuildGauge();
			}
		}
		/// <summary>
		/// The color of the Needle.
		/// </summary>
		[Category( "Appearance" )]
		[Description( "The color of the Needle." )]		
		[DefaultValue( typeof(Color), "Yellow")]
		public Color NeedleColor
		{
			get
			{
				return needle1.BackColor;
			}
			set
			{
				// needle1 is only a colour template. Without the rebuild, the needle now on screen
				// would keep its old colour.
				needle1.BackColor = value; 
				BuildGauge();
			}
		}
		/// <summary>
		/// The type of instrument to be displayed.
		/// </summary>
		[Category( "Appearance" ),
		RefreshProperties(RefreshProperties.All),
		Description("The type of instrument to be displayed.")]		
		public GaugeType GaugeType
		{
			get
			{
				return _gaugeType;
			}
			set
			{
				// Rebuilding throws away the previous needle, so the old Value is not carried
				// over. The new needle starts at its default, or at the value its case sets: 150
				// for Temp and 8 for Volts.
				_gaugeType = value; 
				BuildGauge();
			}
		}
		/// <summary>
		/// The value displayed by the needle within the instrument.
		/// </summary>
		[Category("Appearance"),
			Bindable(true),
			Description("The value displayed by the needle within the instrument.")]
		public double Value
		{
			get
			{
				// _needle is null only before the first build; returning 0 then gives readers a
				// value instead of an exception.
				if (_needle != null)
				{
					return _needle.Value;
				}
				return 0;
			}
			set
			{
				// A value set before any needle exists is dropped.
				if (_needle != null)
				{
					_needle.Value = value;
				}
			}
		}
		/// <summary>
		/// A value which enables mouse input to the needle.
		/// </summary>
		[Category("Behavior"),
		Description("A value which enables mouse input to the needle."),
		DefaultValue(true)]
		public bool MouseControl
		{
			get
			{
				return _mouseControl;
			}
			set
			{
				// The field lets the next BuildGauge reapply the setting. Setting _needle directly
				// makes the current needle react without a rebuild. This relies on the
				// constructor's first build having set _needle.
				_mouseControl = value;
				_needle.MouseControl = value;
			}
		}

		/// <summary>
		/// The color of the tick marks.
		/// </summary>
		[Description("The color of the tick marks."),
		Category("Appearance"),
		DefaultValue(typeof(Color), "Yellow")]
		public Color TickColor
		{
			get
			{
				return angularTick1.BackColor;
			}
			set
			{
				// One colour drives both marks and labels. BuildGauge reads angularTick1.BackColor
				// for ticks, for their labels and, on the Fuel gauge, for the E, 1/2 and F
				// captions.
				angularTick1.BackColor = value;
                angularTick1.LabelColor = value;	
				BuildGauge();
			}
		}
		/// <summary>
		/// The caption color for the selected gauge.
		/// </summary>
		[Description("The caption color for the selected gauge.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Yellow")]
		public Color CaptionColor
		{
			get
			{
				return _captionColor;
			}
			set
			{
				// On rebuild this colours each instrument's title caption: FUEL, OIL, MPH and
				// km/h, X1000r/min, TEMP or VOLTS. The speedometer's red "55" caption is
				// unaffected.
				_captionColor = value;	
				BuildGauge();
			}
		}

		/// <summary>
		/// The value indicating whether antialiasing will be applied
		/// </summary>
		[Category("Appearance"),
		Description("The value indicating whether antialiasing will be applied"),
		DefaultValue(System.Drawing.Drawing2D.SmoothingMode.AntiAlias)]
		public System.Drawing.Drawing2D.SmoothingMode SmoothingMode
		{
			// Passed straight to aGauge1; smoothing is not part of what BuildGauge rebuilds.
			get { return aGauge1.SmoothingMode; }
			set { aGauge1.SmoothingMode = value; }
		}

		/// <summary>
		/// Subscribed to aGauge1.Turn in InitializeComponent, and raises this control's own Turn
		/// event.
		/// </summary>
		private void Needle_Turn(object sender, System.EventArgs e)
		{
			this.FireTurn();
		}

		private void aGauge1_Click(object sender, System.EventArgs e)
		{
			FireClick( new EventArgs() );
		}

		/// <summary>
		/// The MouseEventArgs, with its button and location, is not passed on; subscribers get an
		/// empty EventArgs. The MouseMove and MouseUp handlers below do the same.
		/// </summary>
		private void aGauge1_MouseDown(object sender, MouseEventArgs e)
		{
			FireMouseDown( new EventArgs() );
		}

		private void aGauge1_MouseEnter(object sender, System.EventArgs e)
		{
			FireMouseEnter( new EventArgs() );
		}

		private void aGauge1_MouseHover(object sender, System.EventArgs e)
		{
			FireMouseHover( new EventArgs() );
		}

		private void aGauge1_MouseLeave(object sender, System.EventArgs e)
		{
			FireMouseLeave( new EventArgs() );
		}

		private void aGauge1_MouseMove(object sender, MouseEventArgs e)
		{
			FireMouseMove( new EventArgs() );
		}

		private void aGauge1_MouseUp(object sender, MouseEventArgs e)
		{
			FireMouseUp( new EventArgs() );
		}


		#endregion Public Properties

		#endregion Public Interface

		#region Private Helpers
		/// <summary>
		/// Rebuilds the instrument for _gaugeType. RemoveAll on Scales and Captions discards the
		/// previous instrument, including the designer's angularScale1 on the first call, so each
		/// case starts from an empty gauge. Each case creates its own scales, ticks, annulars,
		/// captions and needle, and copies colours from needle1, angularTick1 and the colour
		/// fields. It then stores its needle in _needle for Value and MouseControl.
		/// </summary>
		private void BuildGauge()
		{
			aGauge1.BeginInit();
			aGauge1.BackColor = this._backColor;
			aGauge1.Scales.RemoveAll();
			aGauge1.Captions.RemoveAll();

			switch (_gaugeType)
			{
				// Fuel: a 0 to 4 scale swept from StartAngle 290 to StopAngle 70, plus a 0 to 12
				// scale at the same position and angles that carries finer marks.
				case GaugeType.Fuel:
				{
					// Draw the Fuel Gauge		
					AngularScale fuelScale = new AngularScale();
					Needle fuelNeedle = new Needle();
					AngularTick fuelTick = new AngularTick();
					AngularScale fineScale = new AngularScale();
					AngularTick fineTick = new AngularTick();
					Caption captionE = new Caption();
					Caption captionHalf = new Caption();
					Caption captionF = new Caption();
					Annular pinCenter = new Annular();
					Caption captionFuel = new Caption();
					Annular reserveBackground = new Annular();

					aGauge1.Captions.Add(captionE);
					aGauge1.Captions.Add(captionHalf);
					aGauge1.Captions.Add(captionF);
					aGauge1.Captions.Add(captionFuel);

					aGauge1.Scales.Add(fuelScale);
					aGauge1.Scales.Add(fineScale);

					fuelScale.Annulars.Add(reserveBackground);
					fuelScale.MaxValue = 4;
					fuelScale.Needles.Add(fuelNeedle);
					fuelScale.Position = new PointFF( 0, -0.5f, false, true );
					fuelScale.StartAngle = 290;
					fuelScale.StopAngle = 70;
					fuelScale.Ticks.Add(fuelTick);


					fuelNeedle.BackColor = needle1.BackColor;
					fuelNeedle.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					fuelNeedle.Length = 0.91f;
					fuelNeedle.Style = NeedleStyle.Line;

					fuelTick.BackColor = TickColor;
					fuelTick.Delta = 1;
					fuelTick.Font = new Font( "Arial", 10 );
					fuelTick.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					fuelTick.InnerRadius = 0.918f;
					fuelTick.LabelColor = TickColor;
					// The tick numbers are hidden. The dial is labelled by the E, 1/2 and F
					// captions instead, while fuelTick marks each step of 1 up to StopValue 4.
					fuelTick.LabelVisible = false;
					fuelTick.OuterRadius = 1.1f;
					fuelTick.StopValue = 4;
					fuelTick.Width = 0.088f;


					fineScale.Annulars.Add(pinCenter);
					// fineScale shares the same position and sweep as fuelScale but has twelve
					// divisions. Its ticks (0 to 12, Delta 1) sit between the fuel ticks as finer
					// marks, three per fuel step.
					fineScale.MaxValue = 12;
					fineScale.Position = new PointFF( 0, -0.5f, false, true );
					fineScale.StartAngle = 290;
					fineScale.StopAngle = 70;
					fineScale.Ticks.Add(fineTick);


					fineTick.BackColor = TickColor;
					fineTick.Delta = 1;
					fineTick.Font = new Font( "Arial", 10 );
					fineTick.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					fineTick.InnerRadius = 0.991f;
					fineTick.LabelColor = TickColor;
					fineTick.LabelVisible = false;
					fineTick.OuterRadius = 1.088f;
					fineTick.StopValue = 12;
					fineTick.Width = 0.1f;


					// These three position captions take the tick colour rather than
					// _captionColor, so TickColor recolours them and CaptionColor does not.
					captionE.Color = angularTick1.BackColor;
					captionE.Font = new Font( "Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
					captionE.MultilineSpacing = 0;
					captionE.Position = new PointFF(-0.75384611f, -0.336f, true, true);
					captionE.Text = "E";


					captionHalf.Color = angularTick1.BackColor;
					captionHalf.Font = new Font( "Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
					captionHalf.MultilineSpacing = 0;
					captionHalf.Position = new PointFF( 0.0f, 0.224f, false, false );
					captionHalf.Text = "1/2";


					captionF.Color = angularTick1.BackColor;
					captionF.Font = new Font( "Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
					captionF.MultilineSpacing = 0;
					captionF.Position = new PointFF(0.7869822f, -0.3080001f, false, true );
					captionF.Text = "F";


					pinCenter.BackColor = Color.Black;
					pinCenter.FillType = FillType.LinearGradient;
					pinCenter.ForeColor = Color.DimGray;
					pinCenter.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					pinCenter.GradientMode = LinearGradientMode.ForwardDiagonal;
					pinCenter.InnerRadius = 0;
					pinCenter.OuterRadius = 0.105f;
					// pinCenter draws the hub at the scale centre. It is attached to fineScale
					// rather than fuelScale.
					pinCenter.StopValue = 30.9;


					captionFuel.Color = _captionColor;
					captionFuel.Font = new Font( "Arial Black", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
					captionFuel.MultilineSpacing = 0;
					captionFuel.Position = new PointFF(0.04142022f, -0.7839998f, false, true );
					captionFuel.Text = "FUEL";


					// Red band from the scale start up to 0.261 on the 4-unit scale, about 6.5
					// percent of the sweep (0.261 / 4), at the low end of the dial.
					reserveBackground.BackColor = Color.Red;
					reserveBackground.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					reserveBackground.InnerRadius = 0.976f;
					reserveBackground.OuterRadius = 1.106f;
					reserveBackground.StopValue = 0.261;

					// Every case must assign _needle, because the line after the switch
					// dereferences it.
					_needle = fuelNeedle;
					break;
				}
				// Oil: a single 0 to 80 scale at the same angles as Fuel, with red bands at both
				// ends and two sets of ticks.
				case GaugeType.Oil:
				{
					// ***************************************
					// Draw the Oil Pressure Gauge
					// ***************************************

					AngularScale OilScale = new AngularScale();
					Annular lowBackground = new Annular();
					Annular highBackground = new Annular();
					Annular pinCenter = new Annular();
					Needle oilNeedle = new Needle();
					AngularTick LargeTick = new AngularTick();
					AngularTick SmallTick = new AngularTick();
					Caption captionMain = new Caption();

					aGauge1.Captions.Add(captionMain);
					aGauge1.Scales.Add(OilScale);

					captionMain.Color = _captionColor;
					captionMain.Font = new Font( "Arial Black", 8.25f);
					captionMain.Position = new PointFF(0.0f, -0.784f, false, true );
					captionMain.Text = "OIL";

					OilScale.Annulars.Add(lowBackground);
					OilScale.Annulars.Add(highBackground);
					OilScale.MaxValue = 80;
					OilScale.Needles.Add(oilNeedle);
					OilScale.Position = new PointFF(0.0f, -0.42f, false, true);
					OilScale.StartAngle = 290.0f;
					OilScale.StopAngle = 70.0f;
					OilScale.Ticks.Add(LargeTick);
					OilScale.Ticks.Add(SmallTick);

					// Red band from the scale start to 5. highBackground adds a second red band
					// from 75 up to MaxValue 80.
					lowBackground.BackColor = Color.FromArgb(255, 0, 0);
					lowBackground.InnerRadius = 0.946f;
					lowBackground.OuterRadius = 1.100f;
					lowBackground.StopValue = 5;

					highBackground.BackColor = Color.FromArgb(255, 0, 0);
					highBackground.InnerRadius = 0.946f;
					highBackground.OuterRadius = 1.095f;
					highBackground.StartValue = 75;
					highBackground.StopValue = 80;

					pinCenter.BackColor = Color.FromArgb(0, 0, 0);
					pinCenter.FillType = FillType.LinearGradient;
					pinCenter.ForeColor = Color.FromArgb(105, 105, 105);
					pinCenter.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					pinCenter.GradientMode = LinearGradientMode.ForwardDiagonal;
					pinCenter.InnerRadius = 0.000f;
					pinCenter.OuterRadius = 0.150f;
					pinCenter.StopValue = 210;

					oilNeedle.BackColor = needle1.BackColor;
					oilNeedle.Length = 0.91f;
					oilNeedle.Style = NeedleStyle.Line;

					LargeTick.BackColor = angularTick1.BackColor;
					// Labelled major marks every 40 up to 80. Their labels are drawn at
					// LabelRadius 0.761, inside the marks, which start at InnerRadius 0.918.
					LargeTick.Delta = 40;
					LargeTick.Font = new Font( "Microsoft Sans Serif", 8.25f, FontStyle.Bold);
					LargeTick.InnerRadius = 0.918f;
					LargeTick.LabelColor = angularTick1.BackColor;
					LargeTick.LabelRadius = 0.761f;
					LargeTick.OuterRadius = 1.100f;
					LargeTick.StopValue = 80;
					LargeTick.Width = 0.100f;

					SmallTick.BackColor = angularTick1.BackColor;
					SmallTick.Delta = 10;
					SmallTick.Font = new Font( "Arial", 10);
					SmallTick.InnerRadius = 0.976f;
					SmallTick.LabelColor = Color.FromArgb(255, 255, 0);
					SmallTick.LabelVisible = false;
					SmallTick.OuterRadius = 1.100f;
					// Unlabelled minor marks every 10 from 10 to 70. The 0 and 80 ends are left to
					// LargeTick, and the minor mark at 40 coincides with a major one.
					SmallTick.StartValue = 10;
					SmallTick.StopValue = 70;
					SmallTick.Width = 0.100f;

					_needle = oilNeedle;
					break;
				}
				// Speedometer: a 0 to 140 scale and an inner 0 to 220 scale, both at position 0,0
				// with no angles set, plus three captions.
				case GaugeType.Speedometer:
				{
					// ***************************************
					// Draw the Speedometer Gauge
					// ***************************************

					Caption captionMPH = new Caption();
					Caption captionKM = new Caption();
					Caption captionValue = new Caption();

					aGauge1.Captions.Add(captionMPH);
					aGauge1.Captions.Add(captionKM);
					aGauge1.Captions.Add(captionValue);

					captionMPH.Color = _captionColor;
					captionMPH.Font = new Font( "Arial Black", 8.25f);
					captionMPH.MultilineSpacing = 0;
					captionMPH.Position = new PointFF(0.0f, -0.924f, false, true );
					captionMPH.Text = "MPH";

					captionKM.Color = _captionColor;
					captionKM.Font = new Font( "Microsoft Sans Serif", 3.75f);
					captionKM.MultilineSpacing = 0;
					captionKM.Position = new PointFF(-0.024852f, -0.588f, true, true);
					captionKM.Text = "km/h";


					captionValue.Color = Color.FromArgb(255, 0, 0);
					captionValue.Font = new Font( "Microsoft Sans Serif", 5.25f, FontStyle.Bold);
					captionValue.MultilineSpacing = 0;
					captionValue.Position = new PointFF(-0.521893f, 0.896f, true, false );
					// Fixed text; nothing in this control updates it from the needle's Value.
					captionValue.Text = "55";



					AngularScale speedScale = new AngularScale();
					aGauge1.Scales.Add(speedScale);

					Annular pinCenter = new Annular();

					speedScale.MaxValue = 140;

					Needle needle = new Needle();
					speedScale.Needles.Add(needle);

					speedScale.Position = new PointFF(0f, 0f, false, false);

					AngularTick largeTick = new AngularTick();
					speedScale.Ticks.Add(largeTick);

					AngularTick smallTick = new AngularTick();
					speedScale.Ticks.Add(smallTick);


					pinCenter.BackColor = System.Drawing.Color.Black;
					pinCenter.FillType = GALDALOR.Instruments.Common.FillType.LinearGradient;
					pinCenter.ForeColor = Color.DimGray;
					pinCenter.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					pinCenter.InnerRadius = 0.0f;
					pinCenter.OuterRadius = 0.100f;
					pinCenter.StopValue = 180.0f;

					needle.BackColor = needle1.BackColor;
					needle.BorderColor = System.Drawing.Color.FromArgb(0x80, 0x80, 0x80);
					needle.BorderType = GALDALOR.Instruments.Common.BorderType.Raised;
					needle.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					needle.Length = 0.9f;
					needle.Style = GALDALOR.Instruments.Common.NeedleStyle.Line;
					needle.Width = 0.08f;

					largeTick.BackColor = angularTick1.BackColor;
					// Labelled marks every 10 up to 140. smallTick adds unlabelled marks every 5
					// from 5 to 135, so every other small mark lands on a large one.
					largeTick.Delta = 10;
					largeTick.Font = new Font( "Microsoft Sans Serif", 6.0f, FontStyle.Bold);
					largeTick.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					largeTick.InnerRadius = 1.076f;
					largeTick.LabelColor = angularTick1.BackColor;
					largeTick.LabelRadius = 0.957f;
					largeTick.OuterRadius = 1.226f;
					largeTick.StopValue = 140.0f;
					largeTick.Width = 0.088f;

					smallTick.BackColor = angularTick1.BackColor;
					smallTick.Delta = 5;
					smallTick.Font = new Font( "Arial", 10);
					smallTick.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					smallTick.InnerRadius = 1.12f;
					smallTick.LabelColor = Color.FromArgb(255, 255, 0);
					smallTick.LabelVisible = false;
					smallTick.OuterRadius = 1.212f;
					smallTick.StartValue = 5.0f;
					smallTick.StopValue = 135f;
					smallTick.Width = 0.1f;


					AngularScale scale2 = new AngularScale();
					aGauge1.Scales.Add(scale2);

					// scale2 has no needle and sets no angles, so it shares speedScale's default
					// sweep. If both map values linearly, 220 here lines up with 140 outside, and
					// a needle at 100 points at about 157 (100 × 220 / 140) on this ring.
					scale2.MaxValue = 220;
					scale2.Position = new PointFF(0f, 0f, false, false);

					AngularTick tick3 = new AngularTick();
					scale2.Ticks.Add(tick3);


					tick3.BackColor = angularTick1.BackColor;
					tick3.Delta = 20;
					tick3.Font = new Font( "Microsoft Sans Serif", 3.75f);
					tick3.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					// tick3 sits inside the speed marks (radii 0.72 to 0.806 against 1.076 to
					// 1.226), with small 3.75 point labels at radius 0.65, every 20 up to 220.
					tick3.InnerRadius = 0.72f;
					tick3.LabelColor = angularTick1.BackColor;
					tick3.LabelRadius = 0.65f;
					tick3.OuterRadius = 0.806f;
					tick3.StopValue = 220f;
					tick3.Width = 0.037f;

					_needle = needle;
					break;
				}
				// Tachometer: a 0 to 9 scale with orange and red bands at the top end, and a
				// second 0 to 36 scale that carries only unlabelled fine marks.
				case GaugeType.Tachometer:
				{
					// ***************************************
					// Draw the TachoMeter Gauge
					// ***************************************

					Caption captionRPM = new Caption();
					AngularScale tachoScale = new AngularScale();
					Annular orangeZone = new Annular();
					Annular redZone = new Annular();
					Annular pinCenter = new Annular();
					Needle needle = new Needle();
					AngularTick largeTick = new AngularTick();
					AngularScale scale2 = new AngularScale();
					AngularTick tick2 = new AngularTick();

					aGauge1.Captions.Add(captionRPM);
					aGauge1.Scales.Add(tachoScale);
					aGauge1.Scales.Add(scale2);

					captionRPM.Color = _captionColor;
					captionRPM.Font = new Font( "Arial", 6.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
					captionRPM.MultilineSpacing = 0;
					captionRPM.Position = new PointFF(0.0f, 0.420f, false, false );
					captionRPM.Text = "X1000r/min";

					tachoScale.Annulars.Add(orangeZone);
					tachoScale.Annulars.Add(redZone);
					tachoScale.Annulars.Add(pinCenter);
					tachoScale.MaxValue = 9;
					tachoScale.Needles.Add(needle);
					tachoScale.Position = new PointFF(0.0f, 0.0f, false, false);
					tachoScale.Ticks.Add(largeTick);

					orangeZone.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
					orangeZone.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					orangeZone.InnerRadius = 1.060f;
					orangeZone.OuterRadius = 1.223f;
					// Orange from 7.25 to 8.0, then red from 8.0 to MaxValue 9.0. Both bands use
					// the same radii and meet at 8.0 without overlapping.
					orangeZone.StartValue = 7.25;
					orangeZone.StopValue = 8.0;

					redZone.BackColor = System.Drawing.Color.Red;
					redZone.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					redZone.InnerRadius = 1.060f;
					redZone.OuterRadius = 1.223f;
					redZone.StartValue = 8.0;
					redZone.StopValue = 9.0;

					pinCenter.BackColor = System.Drawing.Color.Black;
					pinCenter.FillType = GALDALOR.Instruments.Common.FillType.LinearGradient;
					pinCenter.ForeColor = Color.DimGray;
					pinCenter.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					pinCenter.GradientMode = LinearGradientMode.ForwardDiagonal;
					pinCenter.InnerRadius = 0.000f;
					pinCenter.OuterRadius = 0.100f;
					pinCenter.StopValue = 11.800000190734863;

					needle.BackColor = needle1.BackColor;
					needle.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					needle.Length = 0.9f;
					needle.Style = GALDALOR.Instruments.Common.NeedleStyle.Line;
					needle.Width = 0.08f;

					largeTick.BackColor = this.angularTick1.BackColor;
					largeTick.Delta = 1;
					largeTick.Font = new Font( "Arial", 6.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
					largeTick.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					largeTick.InnerRadius = 1.076f;
					largeTick.LabelColor = this.angularTick1.BackColor;
					largeTick.LabelRadius = 0.984f;
					largeTick.OuterRadius = 1.226f;
					largeTick.StopValue = 9;
					largeTick.Width = 0.100f;

					// 36 is four times tachoScale's 9. With both scales at default angles, tick2's
					// step of 1 puts four intervals in each labelled unit, one mark every 0.25 on
					// the main scale.
					scale2.MaxValue = 36;
					scale2.Position = new PointFF(0f, 0f, false, false);
					scale2.Ticks.Add(tick2);

					tick2.BackColor = this.angularTick1.BackColor;
					tick2.Delta = 1;
					tick2.Font = new Font( "Arial", 10);
					tick2.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					tick2.InnerRadius = 1.130f;
					tick2.LabelColor = Color.Yellow;
					tick2.LabelVisible = false;
					tick2.OuterRadius = 1.226f;
					tick2.StopValue = 36;
					tick2.Width = 0.071f;

					_needle = needle;
					break;
				}
				// Temperature: a 160 to 260 scale at the same 290 to 70 angles as Fuel and Oil,
				// with three tick sets of decreasing spacing.
				case GaugeType.Temp:
				{
					// ***************************************
					// Draw the Temperature Gauge
					// ***************************************

					Caption captionTemp = new Caption();
					AngularScale tempScale = new AngularScale();
					Annular hotBackground = new Annular();
					Annular overheatBackground = new Annular();
					// pinCenter is configured but is never added to tempScale.Annulars, and
					// overheatBackground is never added either, so only the orange 230 to 240 band
					// is drawn.
					Annular pinCenter = new Annular();
					Needle needle = new Needle();
					AngularTick largeTick = new AngularTick();
					AngularTick mediumTick = new AngularTick();
					AngularTick smallTick = new AngularTick();

					aGauge1.Captions.Add(captionTemp);
					aGauge1.Scales.Add(tempScale);

					captionTemp.Color = _captionColor;
					captionTemp.Font = new Font( "Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
					captionTemp.MultilineSpacing = 0;
					captionTemp.Position = new PointFF(0.0f, -0.728f, false, true );
					captionTemp.Text = "TEMP";

					tempScale.Annulars.Add(hotBackground);
					tempScale.MaxValue = 260;
					tempScale.MinValue = 160;
					tempScale.Needles.Add(needle);
					tempScale.Position = new PointFF(0f, -0.44f, false, true);
					tempScale.StartAngle = 290;
					tempScale.StopAngle = 70;
					tempScale.Ticks.Add(largeTick);
					tempScale.Ticks.Add(mediumTick);
					tempScale.Ticks.Add(smallTick);

					hotBackground.BackColor = Color.FromArgb(255, 128, 0);
					hotBackground.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					hotBackground.InnerRadius = 0.966F;
					hotBackground.OuterRadius = 1.095f;
					// Orange band from 230 to 240 on the 160 to 260 scale, 30 percent of the sweep
					// below the top.
					hotBackground.StartValue = 230;
					hotBackground.StopValue = 240;

					overheatBackground.BackColor = Color.Red;
					overheatBackground.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					overheatBackground.InnerRadius = 0.975f;
					overheatBackground.OuterRadius = 1.095f;
					overheatBackground.StartValue = 240;
					overheatBackground.StopValue = 260.0f;

					pinCenter.BackColor = Color.Black;
					pinCenter.FillType = FillType.LinearGradient;
					pinCenter.ForeColor = Color.DimGray;
					pinCenter.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					pinCenter.GradientMode = LinearGradientMode.ForwardDiagonal;
					pinCenter.InnerRadius = 0;
					pinCenter.OuterRadius = 0.105f;
					pinCenter.StartValue = 100;
					pinCenter.StopValue = 357;

					needle.BackColor = needle1.BackColor;
					needle.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					needle.Length = 0.91f;
					needle.Style = GALDALOR.Instruments.Common.NeedleStyle.Line;
					needle.Value = 150;
					needle.Width = 0.08f;

					largeTick.BackColor = this.angularTick1.BackColor;
					// Large labelled marks every 50 from 160, at 160, 210 and 260.
					largeTick.Delta = 50;
					largeTick.Font = new Font( "Arial Black", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
					largeTick.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					largeTick.InnerRadius = 0.918F;
					largeTick.LabelColor = this.angularTick1.BackColor;
					largeTick.LabelRadius = 0.692f;
					largeTick.OuterRadius = 1.1f;
					largeTick.StartValue = 160;
					largeTick.StopValue = 260;
					largeTick.Width = 0.100f;

					mediumTick.BackColor = this.angularTick1.BackColor;
					// Medium marks every 25 from 185 to 235, at 185, 210 and 235; only 210
					// coincides with a large mark.
					mediumTick.Delta = 25;
					mediumTick.Font = new Font( "Arial", 10);
					mediumTick.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					mediumTick.InnerRadius = 0.912f;
					mediumTick.LabelColor = Color.Black;
					mediumTick.LabelVisible = false;
					mediumTick.OuterRadius = 1.1f;
					mediumTick.StartValue = 185;
					mediumTick.StopValue = 235;
					mediumTick.Width = 0.100f;

					smallTick.BackColor = this.angularTick1.BackColor;
					// Small marks every 12.5 across the whole 160 to 260 range, nine in all. They
					// fall on every large and medium position and halfway between them, for
					// example at 172.5 and 197.5.
					smallTick.Delta = 12.5f;
					smallTick.Font = new Font( "Arial", 10);
					smallTick.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					smallTick.InnerRadius = 0.965F;
					smallTick.LabelColor = Color.Black;
					smallTick.LabelVisible = false;
					smallTick.OuterRadius = 1.1f;
					smallTick.StartValue = 160;
					smallTick.StopValue = 260;
					smallTick.Width = 0.100f;

					_needle = needle;
					break;
				}
				// Volts: an 8 to 16 scale at the same angles as Temp, with red bands at both ends
				// and a green band around 12.
				case GaugeType.Volts:
				{
					// ***************************************
					// Draw the Volts Gauge
					// ***************************************

					Caption captionVolts = new Caption();
					AngularScale voltsScale = new AngularScale();
					Annular lowBackground = new Annular();
					Annular goodBackground = new Annular();
					Annular highBackground = new Annular();
					Annular pincenter = new Annular();

					aGauge1.Captions.Add(captionVolts);
					aGauge1.Scales.Add(voltsScale);

					captionVolts.Color = _captionColor;
					captionVolts.Font = new Font( "Arial Black", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
					captionVolts.MultilineSpacing = 0;
					captionVolts.Position = new PointFF(0.0f, -0.728f, false, true );
					captionVolts.Text = "VOLTS";

					voltsScale.Annulars.Add(lowBackground);
					voltsScale.Annulars.Add(goodBackground);
					voltsScale.Annulars.Add(highBackground);
					voltsScale.MaxValue = 16;
					voltsScale.MinValue = 8;
					voltsScale.Position = new PointFF(0f, -0.4f, false, true);
					voltsScale.StartAngle = 290;
					voltsScale.StopAngle = 70;

					lowBackground.BackColor = Color.Red;
					lowBackground.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					lowBackground.InnerRadius = 0.9510F;
					lowBackground.OuterRadius = 1.100f;
					lowBackground.StartValue = 8;
					lowBackground.StopValue = 8.5;

					goodBackground.BackColor = Color.Lime;
					goodBackground.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					goodBackground.InnerRadius = 0.971f;
					goodBackground.OuterRadius = 1.1f;
					// Green band from 11.5 to 12.5, between the red bands at 8 to 8.5 and 15.5 to
					// 16.
					goodBackground.StartValue = 11.5;
					goodBackground.StopValue = 12.5;

					highBackground.BackColor = Color.Red;
					highBackground.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					highBackground.InnerRadius = 0.960F;
					highBackground.OuterRadius = 1.100f;
					highBackground.StartValue = 15.5;
					highBackground.StopValue = 16.0;

					pincenter.BackColor = Color.Black;
					pincenter.FillType = FillType.LinearGradient;
					pincenter.ForeColor = Color.DimGray;
					pincenter.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					pincenter.GradientMode = LinearGradientMode.ForwardDiagonal;
					pincenter.InnerRadius = 0.000f;
					pincenter.IsStartValueNegative = true;
					pincenter.OuterRadius = 0.105f;
					pincenter.StartValue = -0.10000000149011612;
					pincenter.StopValue = 21.100000381469727;

					Needle voltneedle = new Needle();
					voltsScale.Needles.Add(voltneedle);

					voltneedle.BackColor = this.needle1.BackColor;
					voltneedle.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					voltneedle.Length = 0.91f;
					voltneedle.Style = GALDALOR.Instruments.Common.NeedleStyle.Line;
					// Starts the needle at MinValue 8, the bottom of this scale.
					voltneedle.Value = 8;
					voltneedle.Width = 0.08f;

					AngularTick largetick = new AngularTick();
					voltsScale.Ticks.Add(largetick);

					largetick.BackColor = this.angularTick1.BackColor;
					// Labelled marks every 2 from 8 to 16 (8, 10, 12, 14, 16). smalltick also
					// steps by 2 but starts at 9, so its marks at 9, 11, 13 and 15 fall midway
					// between the labels.
					largetick.Delta = 2;
					largetick.Font = new Font( "Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
					largetick.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					largetick.InnerRadius = 0.918F;
					largetick.LabelColor = this.angularTick1.BackColor;
					largetick.LabelRadius = 0.761f;
					largetick.OuterRadius = 1.100f;
					largetick.StartValue = 8;
					largetick.StopValue = 16;
					largetick.Width = 0.100f;

					AngularTick smalltick = new AngularTick();
					voltsScale.Ticks.Add(smalltick);

					smalltick.BackColor = this.angularTick1.BackColor;
					smalltick.Delta = 2;
					smalltick.Font = new Font( "Arial", 10);
					smalltick.GradientExtents = new RectangleFF(-1, -1, 2, 2, true, true);
					smalltick.InnerRadius = 0.979f;
					smalltick.LabelColor = Color.Black;
					smalltick.LabelVisible = false;
					smalltick.OuterRadius = 1.100f;
					smalltick.StartValue = 9;
					smalltick.StopValue = 15;
					smalltick.Width = 0.100f;

					_needle = voltneedle;
					break;
				}
			}
			// Runs after whichever case executed, so the stored MouseControl setting carries over
			// to every rebuilt needle.
			_needle.MouseControl = _mouseControl;

			// Ends the initialization block opened by BeginInit at the top of the method.
			aGauge1.EndInit();
		}
		#endregion Private Helpers

		#region IFlashTrackInfo Implementor
		/// <summary>
		/// An explicit implementation, so it is reachable only through an IFlashTrackInfo
		/// reference. By default the bar spans Scales[0], the first scale the current case added:
		/// for example 8 to 16 for Volts, 160 to 260 for Temp, and a maximum of 140 for the
		/// Speedometer. The "BorderWidth" context replaces this with 0 to 5.
		/// </summary>
		void IFlashTrackInfo.Configure(string context, FlashTrackBar bar)
		{
			bar.Min = aGauge1.Scales[0].MinValue;
			bar.Max = aGauge1.Scales[0].MaxValue;
			bar.ShowValue = true;

			if (context ==  "BorderWidth")
			{
				bar.Min = 0;
				bar.Max = 5;
			}
		}
		#endregion IFlashTrackInfo Implementor
	}
}
