/*
 * A WinForms amps meter built from one AGauge that fills the control and holds a single
 * counterclockwise scale spanning 0 to 90 degrees. The scale carries danger, warning and black
 * decoration annulars, major and minor ticks, a red line needle and an "Amps" caption. Public
 * properties forward to these inner components. Value, WarningValue and DangerValue also clamp or
 * reconcile their input and then call CheckState, which raises exactly one of Warning, Danger or
 * Safe. Mouse, click and turn events from the inner gauge are relayed through private handlers to
 * this control's own subscribers. A companion designer hides several inherited properties from the
 * property grid.
 */
namespace GALDALOR.Instruments.AGauge
{
    using GALDALOR.Instruments.Common;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// <para>
    /// The <b>AmpMeter</b> represents an Amps instrument.
    /// </para>
    /// 
    /// </summary>
	
	[
	ToolboxBitmap(typeof(GALDALOR.Instruments.AGauge.AmpMeter)),
	Designer(typeof(GALDALOR.Instruments.AGauge.AmpMeterDesigner)),
    Serializable()
	]

    public class AmpMeter : System.Windows.Forms.UserControl, IFlashTrackInfo
    {
		#region Components


        /// <summary>
		/// The <see cref="AGauge"/> component on which this component is based.
		/// </summary>
        AGauge aGauge1;

        /// <summary>
        /// A component that allows you to embed images into your 
        /// sample library.
        /// </summary>
        GALDALOR.Instruments.Common.ImageCollection ImageCollection1;

        /// <summary>
        /// The Amps <see cref="AngularScale"/> component.
        /// </summary>
        AngularScale AmpScale;

    
        /// <summary>
        /// The red colored region used to indicate a 
        /// danger condition.
        /// </summary>
        Annular DangerRegion;
        
        /// <summary>
        /// The yellow colored region used to indicate a 
        /// warning condition.
        /// </summary>
        Annular WarningRegion;

        /// <summary>
        /// The black colored semi-circular annular that separates
        /// the arc and the major ticks.
        /// </summary>
        Annular Decoration;
        
        /// <summary>
        ///  The red needle that indicates the Amps.
        /// </summary>
        Needle AmpNeedle;

        /// <summary>
        ///  The component responsible for determining the major ticks that appear with
        ///  in the semi-circular arc.
        /// </summary>
        AngularTick MajorTicks;

        /// <summary>
        /// The component responsible for determining the minor ticks that appear with
        /// in the semi-circular arc.
        /// </summary>
        AngularTick MinorTicks;

        /// <summary>
        /// The caption component.
        /// </summary>
        Caption caption1;

		#endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components = null;



		#region Unused Components

        AngularScale angularScale1;
        Needle needle1;
        AngularTick angularTick1;
        AngularScale angularScale2;
        Needle needle2;
        AngularTick angularTick2;
        AngularScale angularScale3;
        Needle needle3;
        AngularTick angularTick3;
		#endregion

        #region  Declarations        
        /// <summary>
        /// Backing delegates for the custom event accessors below. Each stays null until something
        /// subscribes, which is why every Fire method checks for null before invoking.
        /// </summary>
        event EventHandler warningHandler;
        event EventHandler dangerHandler;
        event EventHandler safeHandler;
        event EventHandler clickHandler;
        event EventHandler mouseDownHandler;
        event EventHandler mouseEnterHandler;
        event EventHandler mouseHoverHandler;
        event EventHandler mouseLeaveHandler;
        event EventHandler turnHandler;
        event EventHandler mouseMoveHandler;
        event EventHandler mouseUpHandler;

        #endregion		


        /// <summary>
        /// Occurs when the needle value enters the warning zone.
        /// </summary>
        [Category("Action"), Description("Occurs when the needle value enters the warning zone.")]
        public event EventHandler Warning
        {
            add { warningHandler += value; }
            remove { warningHandler -= value; }
        }
        
        /// <summary>
        /// Occurs when the needle value enters the danger zone.
        /// </summary>
        [Category("Action"), Description("Occurs when the needle value enters the danger zone.")]
        public event EventHandler Danger
        {
            add { dangerHandler += value; }
            remove { dangerHandler -= value; }
        }

        /// <summary>
        /// Occurs when the needle value enters the safe zone.
        /// </summary>
        [Category("Action"), Description("Occurs when the needle value enters the safe zone.")]
        public event EventHandler Safe
        {
            add { safeHandler += value; }
            remove { safeHandler -= value; }
        }


        // Barrowed events

        /// <summary>
        /// Occurs when the mouse is used to update the needle value.
        /// </summary>
        [Category("Action"), Description("Occurs when the mouse is used to update the needle value.")]
        public event EventHandler Turn
        {
            // Subscribers here are reached only through aGauge1_Turn, which relays the inner
            // gauge's Turn event.
            add{turnHandler+= value;}
            remove{turnHandler-= value;}
        }

        /// <summary>
        /// Occurs when the control is clicked.
        /// </summary>
        [Category("Action"), Description("Occurs when the control is clicked.")]
        public event EventHandler Click
        {
            // Handlers added here are stored in clickHandler rather than on the inherited Control
            // event. They are invoked when the inner gauge is clicked. Because aGauge1 covers the
            // whole control, that is where clicks land.
            add { clickHandler += value; }
            remove { clickHandler -= value; }
        }


        /// <summary>
        /// Occurs when a mouse button is pressed.
        /// </summary>
        [Category("Mouse"), Description("Occurs when a mouse button is pressed.")]
        public event EventHandler MouseDown
        {
            add{ mouseDownHandler+= value;}
            remove{mouseDownHandler-= value;}
        }

        /// <summary>
        /// Occurs when the mouse enters the visible part of the control.
        /// </summary>
        [Category("Mouse"), Description("Occurs when the mouse enters the visible part of the control.")]
        public event EventHandler MouseEnter
        {
            add{mouseEnterHandler+= value;}
            remove{mouseEnterHandler-= value;}
        }

        /// <summary>
        /// Occurs when the mouse remains stationary inside of the control for an amount of time.
        /// </summary>
        [Category("Mouse"), Description("Occurs when the mouse remains stationary inside of the control for an amount of time.")]
        public event EventHandler MouseHover
        {
            add{mouseHoverHandler+= value;}
            remove{mouseHoverHandler-= value;}
        }

        /// <summary>
        /// Occurs when the mouse leaves the visible part of the control.
        /// </summary>
        [Category("Mouse"), Description("Occurs when the mouse leaves the visible part of the control.")]
        public event EventHandler MouseLeave
        {
            add {mouseLeaveHandler+= value;}
            remove {mouseLeaveHandler-= value;}
        }

        /// <summary>
        /// Occurs when the mouse is moved.
        /// </summary>
        [Category("Mouse"), Description("Occurs when the mouse is moved.")]
        public event EventHandler MouseMove
        {
            add{mouseMoveHandler+= value;}
            remove{mouseMoveHandler-= value;}
        }


        /// <summary>
        /// Occurs when a mouse button is released.
        /// </summary>
        [Category("Mouse"), Description("Occurs when a mouse button is released.")]
        public event EventHandler MouseUp
        {
            add{mouseUpHandler+= value;}
            remove{mouseUpHandler-= value;}
        }


        #region Fire Methods
        /// <summary>
        /// Called only from CheckState, so it fires on every value or threshold update that lands
        /// in the warning range, not just when the needle first enters it. The sender is the
        /// AmpMeter, not the inner gauge.
        /// </summary>
        void FireWarning()
        {
            if (warningHandler!=null) 
            {
                warningHandler(this,new EventArgs());
            }
        }

        void FireDanger()
        {
            if (dangerHandler!=null)
            {
                dangerHandler(this,new EventArgs());
            }
        }

        void FireSafe()
        {
            if (safeHandler!=null)
            {
                safeHandler(this,new EventArgs());
            }
        }

        /// <summary>
        /// The relay Fire methods take the event data as a parameter. The handlers below always
        /// pass a fresh EventArgs, so subscribers never see the inner gauge's original arguments.
        /// </summary>
        internal void FireTurn(EventArgs e)
        {
            if (turnHandler!=null)
            {
                turnHandler(this,e);
            }
        }

        internal void FireClick(EventArgs e)
        {
            if (clickHandler!=null)
            {
                clickHandler(this,e);

            }
        }

        /// <summary>
        /// Although this wraps a mouse event, the delegate type is plain EventHandler. The button
        /// and position of the MouseEventArgs from aGauge1 are therefore not forwarded.
        /// </summary>
        internal  void FireMouseDown(EventArgs e)
        {
            if (mouseDownHandler!=null)
            {
                mouseDownHandler(this,e);
            }
        }

        internal void FireMouseEnter(EventArgs e)
        {
            if (mouseEnterHandler!=null)
            {
                mouseEnterHandler(this,e);
            }
        }

        internal void FireMouseHover(EventArgs e)
        {
            if (mouseHoverHandler!=null)
            {
                mouseHoverHandler(this,e);
            }
        }

        internal void FireMouseLeave(EventArgs e)
        {
            if (mouseLeaveHandler!=null)
            {
                mouseLeaveHandler(this,e);
            }
        }

        internal void FireMouseMove(EventArgs e)
        {
            if (mouseMoveHandler!=null)
            {
                mouseMoveHandler(this,e);
            }
        }

        internal void FireMouseUp(EventArgs e)
        {
            if (mouseUpHandler!=null)
            {
                mouseUpHandler(this,e);
            }
        }
        #endregion


        /// <summary>
        /// Initializes a new instance of the AmpMeter.
        /// </summary>
        public AmpMeter()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            // The inner gauge is in Controls, so base.Dispose handles it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
			}

            base.Dispose(disposing);
		}


		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmpMeter));
            this.aGauge1 = new GALDALOR.Instruments.AGauge.AGauge();
            this.caption1 = new GALDALOR.Instruments.Common.Caption();
            this.ImageCollection1 = new GALDALOR.Instruments.Common.ImageCollection();
            this.AmpScale = new GALDALOR.Instruments.AGauge.AngularScale();
            this.DangerRegion = new GALDALOR.Instruments.Common.Annular();
            this.WarningRegion = new GALDALOR.Instruments.Common.Annular();
            this.Decoration = new GALDALOR.Instruments.Common.Annular();
            this.AmpNeedle = new GALDALOR.Instruments.AGauge.Needle();
            this.MajorTicks = new GALDALOR.Instruments.Common.AngularTick();
            this.MinorTicks = new GALDALOR.Instruments.Common.AngularTick();
            this.angularScale1 = new GALDALOR.Instruments.AGauge.AngularScale();
            this.needle1 = new GALDALOR.Instruments.AGauge.Needle();
            this.angularTick1 = new GALDALOR.Instruments.Common.AngularTick();
            this.angularScale2 = new GALDALOR.Instruments.AGauge.AngularScale();
            this.needle2 = new GALDALOR.Instruments.AGauge.Needle();
            this.angularTick2 = new GALDALOR.Instruments.Common.AngularTick();
            this.angularScale3 = new GALDALOR.Instruments.AGauge.AngularScale();
            this.needle3 = new GALDALOR.Instruments.AGauge.Needle();
            this.angularTick3 = new GALDALOR.Instruments.Common.AngularTick();
            ((System.ComponentModel.ISupportInitialize)(this.aGauge1)).BeginInit();
            this.SuspendLayout();
            // 
            // aGauge1
            // 
            this.aGauge1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aGauge1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.aGauge1.Captions.AddRange(new GALDALOR.Instruments.Common.Caption[] {
            this.caption1});
            this.aGauge1.Images = this.ImageCollection1;
            this.aGauge1.Location = new System.Drawing.Point(0, 0);
            this.aGauge1.Name = "aGauge1";
            this.aGauge1.Scales.AddRange(new GALDALOR.Instruments.Common.Scale[] {
            this.AmpScale});
            this.aGauge1.Size = new System.Drawing.Size(125, 125);
            this.aGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.aGauge1.TabIndex = 0;
            this.aGauge1.Click += new System.EventHandler(this.aGauge1_Click);
            this.aGauge1.Turn += new System.EventHandler(this.aGauge1_Turn);
            this.aGauge1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aGauge1_MouseDown);
            this.aGauge1.MouseEnter += new System.EventHandler(this.aGauge1_MouseEnter);
            this.aGauge1.MouseLeave += new System.EventHandler(this.aGauge1_MouseLeave);
            this.aGauge1.MouseHover += new System.EventHandler(this.aGauge1_MouseHover);
            this.aGauge1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.aGauge1_MouseMove);
            this.aGauge1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.aGauge1_MouseUp);
            // 
            // caption1
            // 
            this.caption1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.caption1.MultilineSpacing = 0F;
            this.caption1.Position.X = 0.708434F;
            this.caption1.Position.Y = 0.98F;
            this.caption1.Text = "Amps";
            this.caption1.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // 
            // ImageCollection1
            // 
            this.ImageCollection1.DataStream = ((GALDALOR.Instruments.Common.XMLDataType)(resources.GetObject("ImageCollection1.DataStream")));
            // 
            // AmpScale
            // 
            this.AmpScale.Annulars.AddRange(new GALDALOR.Instruments.Common.Annular[] {
            this.DangerRegion,
            this.WarningRegion,
            this.Decoration});
            this.AmpScale.Direction = GALDALOR.Instruments.Common.RotationDirectionEnum.Counterclockwise;
            this.AmpScale.Needles.AddRange(new GALDALOR.Instruments.Common.Needle[] {
            this.AmpNeedle});
            this.AmpScale.Position.X = -0.9F;
            this.AmpScale.Position.Y = -0.8F;
            this.AmpScale.Scale = 1.75F;
            this.AmpScale.StartAngle = 0F;
            this.AmpScale.StopAngle = 90F;
            this.AmpScale.Ticks.AddRange(new GALDALOR.Instruments.Common.AngularTick[] {
            this.MajorTicks,
            this.MinorTicks});
            // 
            // DangerRegion
            // 
            this.DangerRegion.BackColor = System.Drawing.Color.Red;
            this.DangerRegion.InnerRadius = 0.73F;
            this.DangerRegion.OuterRadius = 0.83F;
            this.DangerRegion.StartValue = 7;
            // 
            // WarningRegion
            // 
            this.WarningRegion.BackColor = System.Drawing.Color.Yellow;
            this.WarningRegion.InnerRadius = 0.73F;
            this.WarningRegion.OuterRadius = 0.83F;
            this.WarningRegion.StartValue = 4;
            this.WarningRegion.StopValue = 7;
            // 
            // Decoration
            // 
            this.Decoration.BackColor = System.Drawing.Color.Black;
            this.Decoration.InnerRadius = 0.83F;
            // 
            // AmpNeedle
            // 
            this.AmpNeedle.BackColor = System.Drawing.Color.Red;
            this.AmpNeedle.BorderType = GALDALOR.Instruments.Common.BorderType.Exterior;
            this.AmpNeedle.LargeStep = 1;
            this.AmpNeedle.SnapIncrement = 1;
            this.AmpNeedle.Style = GALDALOR.Instruments.Common.NeedleStyle.Line;
            // 
            // MajorTicks
            // 
            this.MajorTicks.Delta = 2F;
            this.MajorTicks.Font = new System.Drawing.Font("Arial", 6F);
            this.MajorTicks.LabelColor = System.Drawing.Color.Black;
            this.MajorTicks.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.MajorTicks.InnerRadius = 0.65F;
            this.MajorTicks.OuterRadius = 0.85F;
            this.MajorTicks.Width = 0.05F;
            this.MajorTicks.LabelRadius = 0.938F;
            // 
            // MinorTicks
            // 
            this.MinorTicks.Delta = 0.5F;
            this.MinorTicks.Font = new System.Drawing.Font("Arial", 10F);
            this.MinorTicks.LabelColor = System.Drawing.Color.Black;
            this.MinorTicks.LabelType = GALDALOR.Instruments.Common.LabelType.OuterAndInner;
            this.MinorTicks.InnerRadius = 0.73F;
            this.MinorTicks.OuterRadius = 0.85F;
            this.MinorTicks.Width = 0.05F;
            this.MinorTicks.LabelRadius = 1F;
            // 
            // angularScale1
            // 
            this.angularScale1.Needles.AddRange(new GALDALOR.Instruments.Common.Needle[] {
            this.needle1});
            this.angularScale1.Position.X = 0F;
            this.angularScale1.Position.Y = 0F;
            this.angularScale1.Ticks.AddRange(new GALDALOR.Instruments.Common.AngularTick[] {
            this.angularTick1});
            // 
            // needle1
            // 
            this.needle1.LargeStep = 1;
            this.needle1.SnapIncrement = 1;
            // 
            // angularTick1
            // 
            this.angularTick1.Delta = 1F;
            this.angularTick1.Font = new System.Drawing.Font("Arial", 10F);
            this.angularTick1.LabelColor = System.Drawing.Color.Black;
            this.angularTick1.InnerRadius = 0.65F;
            this.angularTick1.OuterRadius = 0.85F;
            this.angularTick1.Width = 0.1F;
            this.angularTick1.LabelRadius = 1F;
            // 
            // angularScale2
            // 
            this.angularScale2.Needles.AddRange(new GALDALOR.Instruments.Common.Needle[] {
            this.needle2});
            this.angularScale2.Position.X = 0F;
            this.angularScale2.Position.Y = 0F;
            this.angularScale2.Ticks.AddRange(new GALDALOR.Instruments.Common.AngularTick[] {
            this.angularTick2});
            // 
            // needle2
            // 
            this.needle2.LargeStep = 1;
            this.needle2.SnapIncrement = 1;
            // 
            // angularTick2
            // 
            this.angularTick2.Delta = 1F;
            this.angularTick2.Font = new System.Drawing.Font("Arial", 10F);
            this.angularTick2.LabelColor = System.Drawing.Color.Black;
            this.angularTick2.InnerRadius = 0.65F;
            this.angularTick2.OuterRadius = 0.85F;
            this.angularTick2.Width = 0.1F;
            this.angularTick2.LabelRadius = 1F;
            // 
            // angularScale3
            // 
            this.angularScale3.Needles.AddRange(new GALDALOR.Instruments.Common.Needle[] {
            this.needle3});
            this.angularScale3.Position.X = 0F;
            this.angularScale3.Position.Y = 0F;
            this.angularScale3.Ticks.AddRange(new GALDALOR.Instruments.Common.AngularTick[] {
            this.angularTick3});
            // 
            // needle3
            // 
            this.needle3.LargeStep = 1;
            this.needle3.SnapIncrement = 1;
            // 
            // angularTick3
            // 
            this.angularTick3.Delta = 1F;
            this.angularTick3.Font = new System.Drawing.Font("Arial", 10F);
            this.angularTick3.LabelColor = System.Drawing.Color.Black;
            this.angularTick3.InnerRadius = 0.65F;
            this.angularTick3.OuterRadius = 0.85F;
            this.angularTick3.Width = 0.1F;
            this.angularTick3.LabelRadius = 1F;
            // 
            // AmpMeter
            // 
            this.Controls.Add(this.aGauge1);
            this.Name = "AmpMeter";
            this.Size = new System.Drawing.Size(125, 125);
            ((System.ComponentModel.ISupportInitialize)(this.aGauge1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region Properties

        /// <summary>
        /// The line style used to render the outline of this object.
        /// </summary>
        [Category("Appearance"), Description("The line style used to render the outline of this object."), DefaultValue(GALDALOR.Instruments.Common.BevelTypeEnum.Raised)]
        public GALDALOR.Instruments.Common.BevelTypeEnum BorderType
        {
            // Border settings live on the inner gauge, so these properties read and write aGauge1
            // directly and keep no state of their own.
            get { return aGauge1.BorderType; }
            set { aGauge1.BorderType = value; }
        }

        /// <summary>
        /// The border color.
        /// </summary>
        [Category("Appearance"), Description("The border color."), DefaultValue(typeof(Color), "Black")]
        public Color BorderColor
        {
            get { return aGauge1.BorderColor; }
            set { aGauge1.BorderColor = value; }
        }


        /// <summary>
        /// The border width.
        /// </summary>
        [Category("Appearance"), Description("The border width."), DefaultValue(2), Editor(typeof(FlashTrackBarValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public int BorderWidth
        {
            get { return aGauge1.BorderWidth; }
            set { aGauge1.BorderWidth = value; }
        }


        /// <summary>
        /// The value indicating whether the text renders with antialiasing.
        /// </summary>
        [Category("Appearance"), Description("The value indicating whether the text renders with antialiasing."),DefaultValue(System.Drawing.Text.TextRenderingHint.AntiAlias)]
        public System.Drawing.Text.TextRenderingHint TextRendering
        {
            // The getter reports only the major tick setting. The setter writes both the major
            // tick labels and the caption, while the minor ticks keep their own rendering hint.
            get { return MajorTicks.TextRendering; }
            set { MajorTicks.TextRendering=value;
                  caption1.TextRendering=value;
                }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Fires the <see cref="System.Windows.Forms.Control.BackColorChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> representing the event data.</param>
        protected override void OnBackColorChanged(EventArgs e) 
        {
            base.OnBackColorChanged(e);
            // The inner gauge is anchored on all four sides at the control's size and paints its
            // own background. The new color is copied to it after the base call, once BackColor
            // already holds the new value.
            aGauge1.BackColor=BackColor;
        }

        #endregion

        #region Additional Properties

        /// <summary>
        /// The needle color.
        /// </summary>
        [Category("Appearance"), Description("The needle color."), DefaultValue(typeof(Color), "Red")]
        public Color NeedleColor
        {
            get { return AmpNeedle.BackColor; }
            set { AmpNeedle.BackColor=value; }
        }


        /// <summary>
        /// The warning value displayed by the gauge.       
        /// </summary>
        [Category("Appearance"), Bindable(true), Description("The warning value displayed by the gauge."), DefaultValue(4.0), Editor(typeof(GALDALOR.Instruments.Common.FlashTrackBarValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double WarningValue
        {
            // Reading returns the start of the yellow region. Writing clamps the value into the
            // range 0 to DangerRegion.StartValue and trims the region's stop so it never passes
            // the danger start. With the defaults (warning 4–7, danger from 7): setting 9 sets
            // start to 9, which is capped to 7, and the stop stays 7, so the region collapses to
            // 7–7. Setting -2 gives a region of 0–7.
            get { return WarningRegion.StartValue; }
            set{ if (value < 0)
                 {
                    value=0;
                 }

                WarningRegion.StartValue=value;

                if (WarningRegion.StartValue>=DangerRegion.StartValue)
                {
                    WarningRegion.StartValue=DangerRegion.StartValue;
                }
 

                if (WarningRegion.StopValue>=DangerRegion.StartValue)
                {
                    WarningRegion.StopValue=DangerRegion.StartValue;
                }
                CheckState();
            }
        }


        /// <summary>
        /// The danger value displayed by the gauge.       
        /// </summary>
        [Category("Appearance"), Bindable(true), Description("The danger value displayed by the gauge."), DefaultValue(7.0), Editor(typeof(GALDALOR.Instruments.Common.FlashTrackBarValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double DangerValue
        {
            get { return DangerRegion.StartValue; }
            // DangerRegion.StopValue is first pulled down to the scale maximum. The new start is
            // then stored without any range check. The warning stop follows the danger start only
            // when the danger start is above the warning start. Example: with warning 4–7, setting
            // 6 makes the warning region 4–6. Setting 3 leaves the warning region at 4–7,
            // overlapping danger, and CheckState then reports Warning for values in the overlap.
            set{ if (DangerRegion.StopValue>AmpScale.MaxValue)
                 {
                    DangerRegion.StopValue=AmpScale.MaxValue;
                 }
                 DangerRegion.StartValue=value;

                if (DangerRegion.StartValue >WarningRegion.StartValue)
                {
                    WarningRegion.StopValue=DangerRegion.StartValue;
                }
                CheckState();
            }
        }


        /// <summary>
        /// The needle value displayed by the gauge.
        /// </summary>
        [Category("Appearance"), Bindable(true), Description("The needle value displayed by the gauge."), DefaultValue(0.0), Editor(typeof(GALDALOR.Instruments.Common.FlashTrackBarValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public double Value
        {
            // The needle value is clamped to 0 through AmpScale.MaxValue before it is stored. For
            // example, if MaxValue were 10, setting 12 stores 10 and setting -1 stores 0.
            // CheckState then runs even when the value did not change.
            get { return this.AmpNeedle.Value; }
            set
            {
                if (value<0)
                {
                    value=0;
                }
                if (value>AmpScale.MaxValue)
                {
                    value=AmpScale.MaxValue;
                }

                AmpNeedle.Value=value;
                CheckState();
            }
        }


        /// <summary>
        /// A value which enables mouse input to the needle.
        /// </summary>
        [Category("Behavior"), Description("A value which enables mouse input to the needle."), DefaultValue(false)]
        public bool MouseControl
        {
            // This forwards the needle's mouse-input flag. Needle movement caused by the mouse
            // comes back through aGauge1_Turn, which re-evaluates the zones.
            get { return AmpNeedle.MouseControl; }
            set
            {
                AmpNeedle.MouseControl=value;
            }
        }

        /// <summary>
        /// The caption displayed by the gauge.
        /// </summary>
        [Category("Appearance"), Description("The caption displayed by the gauge."), DefaultValue("Amps")]
        public string Caption
        {
            // The caption text is drawn at the fixed position set in InitializeComponent (X 0.708,
            // Y 0.98), so a longer string may reach beyond the gauge face.
            get { return caption1.Text; }
            set { caption1.Text=value; }
        }

 
        /// <summary>
        /// The value indicating whether the control will apply antialiasing.
        /// </summary>
        [Category("Appearance"), Description("The value indicating whether the control will apply antialiasing."), DefaultValue(System.Drawing.Drawing2D.SmoothingMode.AntiAlias)]
        public System.Drawing.Drawing2D.SmoothingMode SmoothingMode
        {
            // Antialiasing applies to the whole inner gauge drawing. Caption and tick text
            // antialiasing is controlled separately by TextRendering.
            get { return aGauge1.SmoothingMode; }
            set { aGauge1.SmoothingMode=value; }
        }

        /// <summary>
        /// The caption font.
        /// </summary>
        [Category("Appearance"), Description("The caption font.")]
        public System.Drawing.Font CaptionFont
        {
            get { return caption1.Font; }
            set { caption1.Font=value; }
        }


        /// <summary>
        /// The label font.
        /// </summary>
        [Category("Appearance"), Description("The label font.")]
        public System.Drawing.Font LabelFont
        {
            // Only the major tick labels use this font. The minor ticks keep their own Arial 10
            // font set in InitializeComponent.
            get { return MajorTicks.Font; }
            set { MajorTicks.Font=value; }
        }


        /// <summary>
        /// The minor tick delta.
        /// </summary>
        [Category("Appearance"), Description("The minor tick delta."), DefaultValue(0.5F)]
        public float MinorTickDelta
        {
            // The minor tick Delta is in the same units as MajorTicks.Delta, which is 2. With the
            // default of 0.5, each major interval holds four minor intervals.
            get { return MinorTicks.Delta; }
            set { MinorTicks.Delta=value; }
        }

        #endregion

        #region  Supporting Methods

        /// <summary>
        /// The warning test runs before the danger test, so a value that sits in both ranges
        /// reports Warning. With the defaults, Value 7 satisfies 7 &gt;= 4 and 7 &lt;= 7 and raises
        /// Warning. Value 8 raises Danger if it is at or below DangerRegion.StopValue. Value 2
        /// raises Safe. One event is raised on every call, whether or not the zone changed.
        /// </summary>
        void CheckState()
        {
            if ((Value>=WarningRegion.StartValue)&&((Value<=WarningRegion.StopValue))) 
            {

                FireWarning();
                
            }
            else if ((Value>=DangerRegion.StartValue)&&((Value<=DangerRegion.StopValue))) 
            {
                FireDanger();
            }
            else 
            {
                FireSafe();
            }
        }


        #endregion

        #region Event Handlers

        /// <summary>
        /// Turn is relayed before CheckState runs. Subscribers therefore get the turn notification
        /// first, then the zone event. Value reads AmpNeedle.Value directly, so the zone reflects
        /// the needle's new position.
        /// </summary>
        private void aGauge1_Turn(object sender, System.EventArgs e)
        {
            FireTurn(new EventArgs());
            CheckState();
        }

        private void aGauge1_Click(object sender, System.EventArgs e)
        {
            FireClick(new EventArgs());
        }

        /// <summary>
        /// The MouseEventArgs from the inner gauge is discarded and replaced with an empty
        /// EventArgs, matching the EventHandler type of this control's MouseDown.
        /// </summary>
        private void aGauge1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            FireMouseDown(new EventArgs());
        }

        private void aGauge1_MouseEnter(object sender, System.EventArgs e)
        {
            FireMouseEnter(new EventArgs());
        }

        private void aGauge1_MouseHover(object sender, System.EventArgs e)
        {
            FireMouseHover(new EventArgs());
        }

        private void aGauge1_MouseLeave(object sender, System.EventArgs e)
        {
            FireMouseLeave(new EventArgs());
        }

        private void aGauge1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            FireMouseMove(new EventArgs());
        }

        private void aGauge1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            FireMouseUp(new EventArgs());
        }

        /// <summary>
        /// This is an explicit interface implementation, so Configure is reachable only through
        /// IFlashTrackInfo, as the FlashTrackBar value editors use it. Every context first gets the
        /// range 0 to AmpScale.MaxValue with the value shown. The "BorderWidth" context then
        /// narrows the range to 0–5. Any other string, including an unrecognized one, keeps the
        /// scale range.
        /// </summary>
        void GALDALOR.Instruments.Common.IFlashTrackInfo.Configure(string context, GALDALOR.Instruments.Common.FlashTrackBar bar)
        {

            bar.Min=0 ;
            bar.Max=AmpScale.MaxValue;
            bar.ShowValue=true;

            if (context=="BorderWidth")
            {
                bar.Min=0;
                bar.Max=5;

            }


        }

        #endregion

    }

    /// <summary>
    /// The <b>AmpMeterDesigner</b> provides a dynamic designer that allows limited property editing
    /// of the <see cref="AmpMeter"/> at designtime. 
    /// </summary>
	public class AmpMeterDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        /// <summary>
        /// The method that is called before the property display is show. This method allows limited
        /// editing of the properties.
        /// </summary>
        /// <param name="Properties">The collection of properties that will be shown.</param>
        protected override void PostFilterProperties(System.Collections.IDictionary Properties)
		{
			// The base filter runs first so the dictionary is fully populated. Then the listed
			// inherited properties, which have no effect on the meter's drawing, are removed.
			// IDictionary.Remove leaves the dictionary unchanged when a key is absent, so a
			// missing name causes no error.
			base.PostFilterProperties (Properties);

			foreach(string propName in new string[] { "BackgroundImage", "Font" , "Enabled","ForeColor","RightToLeft","Text" })
				Properties.Remove(propName);
		}
    }
}
