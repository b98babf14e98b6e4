/*
 * Shows the current local time as an analog clock drawn by one gauge child control with two
 * overlaid full-circle scales: a 60-step scale that carries the minute and second needles, and a
 * 12-step scale that carries the hour needle. A one-second timer, enabled in InitializeComponent,
 * reads the clock on each tick and moves the three needles. The public appearance properties pass
 * their values to the gauge and to its ticks, rings and needles. The child's mouse events are
 * raised again as the control's own events. AnalogClockDesigner trims the property list shown at
 * design time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using GALDALOR.Instruments;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments
{
	namespace AGauge
	{
		/// <summary>
		/// The DesignerAttribute makes the design surface use AnalogClockDesigner, which removes
		/// several inherited properties from the property grid.
		/// </summary>
		[DesignerAttribute(typeof(AnalogClockDesigner))]
		[Serializable, ToolboxBitmapAttribute(typeof(AnalogClock))]
		public class AnalogClock : System.Windows.Forms.UserControl, IFlashTrackInfo
		{
			#region Event source members
			/// <summary>
			/// Each event here hides the inherited Control event of the same name. Subscribers who
			/// hold an AnalogClock reference therefore get only what the Fire methods below raise,
			/// and the aGauge1 handlers always raise them with plain EventArgs.
			/// </summary>
			[Description("Occurs when the control is clicked.")]
			[Category("Action")]
			public event EventHandler Click;
			[Description("Occurs when the mouse is pressed.")]
			[Category("Mouse")]
			public event EventHandler MouseDown;
			[Category("Mouse"), Description("Occurs when the mouse enters the visible part of the control.")]
			public event EventHandler MouseEnter;
			[Category("Mouse"), Description("Occurs when the mouse remains stationary inside of the control for an amount of time.")]
			public event EventHandler MouseHover;
			[Category("Mouse"), Description("Occurs when the mouse leaves the visible part of the control.")]
			public event EventHandler MouseLeave;
			[Description("Occurs when the mouse is moved.")]
			[Category("Mouse")]
			public event EventHandler MouseMove;
			[Category("Mouse"), Description("Occurs when a mouse button is released.")]
			public event EventHandler MouseUp;

			/// <summary>
			/// The null check skips raising the event when nothing has subscribed, because an event
			/// field with no handlers is null.
			/// </summary>
			internal void FireClick(EventArgs e)
			{
				if(Click != null)
					Click(this, e);
			}
			internal void FireMouseDown(EventArgs e)
			{
				if(MouseDown != null)
					MouseDown(this, e);
			}
			internal void FireMouseEnter(EventArgs e)
			{
				if(MouseEnter != null)
					MouseEnter(this, e);
			}
			internal void FireMouseHover(EventArgs e)
			{
				if(MouseHover != null)
					MouseHover(this, e);
			}
			internal void FireMouseLeave(EventArgs e)
			{
				if(MouseLeave != null)
					MouseLeave(this, e);
			}
			internal void FireMouseMove(EventArgs e)
			{
				if(MouseMove != null)
					MouseMove(this, e);
			}
			internal void FireMouseUp(EventArgs e)
			{
				if(MouseUp != null)
					MouseUp(this, e);
			}

			#endregion

			#region UserControl Designer			
			/// <summary>
			/// aGauge1 fills the whole control, so it draws the clock and receives the mouse input
			/// that the wrapper handlers pass on.
			/// </summary>
			private GALDALOR.Instruments.AGauge.AGauge aGauge1;
			private GALDALOR.Instruments.Common.ImageCollection ImageCollection1;
			private GALDALOR.Instruments.AGauge.AngularScale minuteScale;
			private GALDALOR.Instruments.AGauge.Needle Minutes;
			private GALDALOR.Instruments.Common.AngularTick minuteTick;
			private GALDALOR.Instruments.AGauge.AngularScale hourScale;
			private GALDALOR.Instruments.AGauge.Needle Seconds;
			private GALDALOR.Instruments.Common.Annular Backdrop;
			private GALDALOR.Instruments.Common.Annular ClockRim;
			private GALDALOR.Instruments.AGauge.Needle Hours;
			private GALDALOR.Instruments.Common.AngularTick hourTick;
			/// <summary>
			/// Ticks once a second to move the needles. It is owned by components and is disposed
			/// along with them.
			/// </summary>
			private System.Windows.Forms.Timer timer1;
			private GALDALOR.Instruments.Common.Annular annular1;
			private System.ComponentModel.IContainer components;
			#endregion

			#region Constructor

			/// <summary>
			/// The needles show their designer values (minute 50, second 45) until the first timer
			/// tick, one second after construction.
			/// </summary>
			public AnalogClock()
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
			}

			#endregion

			#region Clean up any resources being used
			/// <summary>
			/// Disposing components also disposes timer1, because timer1 was created with that
			/// container, so no further ticks reach the needles.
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
			#endregion

			#region Designer generated code
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogClock));
				this.aGauge1 = new GALDALOR.Instruments.AGauge.AGauge();
				this.ImageCollection1 = new GALDALOR.Instruments.Common.ImageCollection();
				this.minuteScale = new GALDALOR.Instruments.AGauge.AngularScale();
				this.Backdrop = new GALDALOR.Instruments.Common.Annular();
				this.ClockRim = new GALDALOR.Instruments.Common.Annular();
				this.Minutes = new GALDALOR.Instruments.AGauge.Needle();
				this.Seconds = new GALDALOR.Instruments.AGauge.Needle();
				this.minuteTick = new GALDALOR.Instruments.Common.AngularTick();
				this.hourScale = new GALDALOR.Instruments.AGauge.AngularScale();
				this.annular1 = new GALDALOR.Instruments.Common.Annular();
				this.Hours = new GALDALOR.Instruments.AGauge.Needle();
				this.hourTick = new GALDALOR.Instruments.Common.AngularTick();
				this.timer1 = new System.Windows.Forms.Timer(this.components);
				((System.ComponentModel.ISupportInitialize)(this.aGauge1)).BeginInit();
				this.SuspendLayout();
				// 
				// aGauge1
				// 
				this.aGauge1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
				this.aGauge1.Images = this.ImageCollection1;
				this.aGauge1.Location = new System.Drawing.Point(0, 0);
				this.aGauge1.Name = "aGauge1";
				this.aGauge1.Scales.Add(this.minuteScale);
				this.aGauge1.Scales.Add(this.hourScale);
				this.aGauge1.Size = new System.Drawing.Size(144, 168);
				this.aGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				this.aGauge1.TabIndex = 0;
				this.aGauge1.MouseLeave += new System.EventHandler(this.aGauge1_MouseLeave);
				this.aGauge1.Click += new System.EventHandler(this.aGauge1_Click);
				this.aGauge1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.aGauge1_MouseMove);
				this.aGauge1.MouseEnter += new System.EventHandler(this.aGauge1_MouseEnter);
				this.aGauge1.MouseHover += new System.EventHandler(this.aGauge1_MouseHover);
				this.aGauge1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.aGauge1_MouseDown);
				this.aGauge1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.aGauge1_MouseUp);
				// 
				// ImageCollection1
				// 
				this.ImageCollection1.DataStream = ((GALDALOR.Instruments.Common.XMLDataType)(resources.GetObject("ImageCollection1.DataStream")));
				// 
				// minuteScale
				// 
				this.minuteScale.Annulars.Add(this.Backdrop);
				this.minuteScale.Annulars.Add(this.ClockRim);
				this.minuteScale.MaxValue = 60;
				this.minuteScale.Needles.Add(this.Minutes);
				this.minuteScale.Needles.Add(this.Seconds);
				this.minuteScale.Position.X = 0F;
				this.minuteScale.Position.Y = 0F;
				this.minuteScale.StartAngle = 0F;
				this.minuteScale.StopAngle = 360F;
				this.minuteScale.Ticks.Add(this.minuteTick);
				// 
				// Backdrop
				// 
				this.Backdrop.BackColor = System.Drawing.Color.Goldenrod;
				this.Backdrop.FillType = GALDALOR.Instruments.Common.FillType.Gradient;
				this.Backdrop.ForeColor = System.Drawing.Color.Khaki;
				this.Backdrop.InnerRadius = 0F;
				this.Backdrop.OuterRadius = 1.2F;
				this.Backdrop.StopValue = 60;
				// 
				// ClockRim
				// 
				this.ClockRim.BackColor = System.Drawing.Color.Goldenrod;
				this.ClockRim.FillType = GALDALOR.Instruments.Common.FillType.Gradient;
				this.ClockRim.ForeColor = System.Drawing.Color.Cornsilk;
				this.ClockRim.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
				this.ClockRim.InnerRadius = 1.2F;
				this.ClockRim.OuterRadius = 1.25F;
				this.ClockRim.StopValue = 60;
				// 
				// Minutes
				// 
				this.Minutes.LargeStep = 1;
				this.Minutes.SnapIncrement = 1;
				this.Minutes.Style = GALDALOR.Instruments.Common.NeedleStyle.Thick;
				this.Minutes.Width = 0.085F;
				this.Minutes.Length = 0.9F;
				this.Minutes.Value = 50;
				// 
				// Seconds
				// 
				this.Seconds.BackColor = System.Drawing.Color.Red;
				this.Seconds.LargeStep = 1;
				this.Seconds.SnapIncrement = 1;
				this.Seconds.Style = GALDALOR.Instruments.Common.NeedleStyle.Thick;
				this.Seconds.Width = 0.078F;
				this.Seconds.Length = 0.9F;
				this.Seconds.Value = 45;
				// 
				// minuteTick
				// 
				this.minuteTick.Delta = 1F;
				this.minuteTick.Font = new System.Drawing.Font("Arial", 10F);
				this.minuteTick.LabelColor = System.Drawing.Color.Black;
				this.minuteTick.LabelVisible = false;
				this.minuteTick.InnerRadius = 0.759F;
				this.minuteTick.OuterRadius = 0.85F;
				this.minuteTick.Width = 0.05F;
				this.minuteTick.StartValue = 1;
				this.minuteTick.StopValue = 60;
				this.minuteTick.LabelRadius = 1F;
				// 
				// hourScale
				// 
				this.hourScale.Annulars.Add(this.annular1);
				this.hourScale.MaxValue = 12;
				this.hourScale.Needles.Add(this.Hours);
				this.hourScale.Position.X = 0F;
				this.hourScale.Position.Y = 0F;
				this.hourScale.StartAngle = 0F;
				this.hourScale.StopAngle = 360F;
				this.hourScale.Ticks.Add(this.hourTick);
				// 
				// annular1
				// 
				this.annular1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
				this.annular1.InnerRadius = 0F;
				this.annular1.OuterRadius = 0.1F;
				this.annular1.StopValue = 60;
				// 
				// Hours
				// 
				this.Hours.LargeStep = 1;
				this.Hours.SnapIncrement = 1;
				this.Hours.Style = GALDALOR.Instruments.Common.NeedleStyle.Thick;
				this.Hours.Width = 0.085F;
				this.Hours.Length = 0.55F;
				// 
				// hourTick
				// 
				this.hourTick.Delta = 1F;
				this.hourTick.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.hourTick.LabelColor = System.Drawing.Color.Black;
				this.hourTick.Style = GALDALOR.Instruments.Common.TickStyle.Angled;
				this.hourTick.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
				this.hourTick.InnerRadius = 0.65F;
				this.hourTick.OuterRadius = 0.85F;
				this.hourTick.Width = 0.143F;
				this.hourTick.StartValue = 1;
				this.hourTick.StopValue = 12;
				this.hourTick.LabelRadius = 1F;
				// 
				// timer1
				// 
				this.timer1.Enabled = true;
				this.timer1.Interval = 1000;
				this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
				// 
				// AnalogClock
				// 
				this.Controls.Add(this.aGauge1);
				this.Name = "AnalogClock";
				this.Size = new System.Drawing.Size(144, 168);
				((System.ComponentModel.ISupportInitialize)(this.aGauge1)).EndInit();
				this.ResumeLayout(false);

			}
			#endregion

			#region UserControl Wrapper Properties
			[DefaultValue(false), Category("Appearance"), Description("The orientation style of the labels.")]
			public bool LabelRotated
			{
				get
				{
					return hourTick.LabelRotated;
				}
				set
				{
					hourTick.LabelRotated = value;
				}
			}

			/// <summary>
			/// aGauge1 covers the control, so the back color must be copied to it before it can be
			/// seen.
			/// </summary>
			protected override void OnBackColorChanged(EventArgs e)
			{
				base.OnBackColorChanged(e);
				aGauge1.BackColor = this.BackColor;
			}

			/// <summary>
			/// Only hourTick takes the font, because minuteTick has its labels hidden.
			/// </summary>
			protected override void OnFontChanged(EventArgs e)
			{
				base.OnFontChanged(e);
				hourTick.Font = this.Font;
			}

			[DefaultValue(typeof(Color), "Black"), Category("Appearance"), Description("The color of the ticks.")]
			public Color TickColor
			{
				get
				{
					// Reads minuteTick only. The setter gives both tick sets the same color, so
					// after any set the two agree.
					return minuteTick.BackColor;
				}
				set
				{
					minuteTick.BackColor = value;
					hourTick.BackColor = value;
				}
			}
		    
			[DefaultValue(typeof(Color), "Black"), Category("Appearance"), Description("The color of the clock labels.")]
			public Color LabelColor
			{
				get
				{
					return hourTick.LabelColor;
				}
				set
				{
					hourTick.LabelColor = value;
				}
			}

			[DefaultValue(typeof(Color), "Goldenrod"), Category("Appearance")]
			[Description("The color of the clock face.")]
			public Color FaceColor
			{
				get
				{
					return Backdrop.BackColor;
				}
				set
				{
					// The rim follows the face color, while the getter reports Backdrop's color.
					Backdrop.BackColor = value;
					ClockRim.BackColor = value;
				}
			}

			[DefaultValue(typeof(Color), "Black"), Category("Appearance")]
			[Description("The color of the needles.")]
			public Color NeedleColor
			{
				get
				{
					return Hours.BackColor;
				}
				set
				{
					// Seconds is left out and keeps its red. annular1, the small annulus of outer
					// radius 0.1, follows the other hands.
					Hours.BackColor = value;
					Minutes.BackColor = value;
					annular1.BackColor = value;
				}
			}

			[DefaultValue(SmoothingMode.AntiAlias), Category("Appearance")]
			[Description("The value indicating whether the control will apply antialiasing.")]
			public SmoothingMode SmoothingMode
			{
				get
				{
					return aGauge1.SmoothingMode;
				}
				set
				{
					aGauge1.SmoothingMode = value;
				}
			}

			[DefaultValue(BevelTypeEnum.Flat), Category("Appearance"), Description("The line style used to render the outline of this object.")]
			public BevelTypeEnum BorderType
			{
				get
				{
					return aGauge1.BorderType;
				}
				set
				{
					aGauge1.BorderType = value;
				}
			}

			[DefaultValue(typeof(Color), "Black"), Category("Appearance"), Description("The border color.")]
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

			[DefaultValue(2), Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor)), Category("Appearance"), Description("The border width.")]
			public int BorderWidth
			{
				get
				{
					return aGauge1.BorderWidth;
				}
				set
				{
					aGauge1.BorderWidth = value;
				}
			}

			[DefaultValue(TextRenderingHint.AntiAlias), Category("Appearance"), Description("The value indicating whether the label renders with antialiasing.")]
			public TextRenderingHint TextRendering
			{
				get
				{
					return hourTick.TextRendering;
				}
				set
				{
					hourTick.TextRendering = value;
				}
			}

			/// <summary>
			/// Gives the editing bar a range of 0 to 5 with its value shown, whatever the context
			/// string is.
			/// </summary>
			void IFlashTrackInfo.Configure(string context, FlashTrackBar bar)
			{
				bar.Min = 0;
				bar.Max = 5;
				bar.ShowValue = true;
			}
			/// <summary>
			/// Turns the local time into needle values: the hour goes on the 12-step scale, and the
			/// minute and second go on the 60-step one.
			/// </summary>
			private void timer1_Tick(object sender, System.EventArgs e)
			{
				double hr;
				int mi, se;
    
				hr = System.DateTime.Now.Hour;
				mi = System.DateTime.Now.Minute;
				se = System.DateTime.Now.Second;

				// Maps afternoon hours onto the 12-step dial. Hours 0 and 12 pass through
				// unchanged.
				if(hr > 12)
				{
					hr -= 12;
				}

				// Adds the fraction of the hour so the hour hand moves between marks. At 14:30, hr
				// becomes 2 + 30/60 = 2.5.
				hr += ((double)mi / 60);

				Hours.Value = hr;
				Minutes.Value = mi;
				Seconds.Value = se;
			}

			#endregion

		    #region UserControl Event Wrappers

			/// <summary>
			/// Passes the child's click on as the clock's own Click event.
			/// </summary>
			private void aGauge1_Click(object sender, System.EventArgs e)
			{
				FireClick(new EventArgs());
			}

			/// <summary>
			/// The mouse button and position in e are dropped, because the public events take plain
			/// EventArgs.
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

			#endregion
		}
	}
}
