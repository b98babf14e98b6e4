using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.AGauge
{
	/// <summary>
	/// Represents a maximum and minimum gauge.
	/// </summary>
	[Serializable]
	[ToolboxBitmap(typeof(MaxMinGauge))]
	public class MaxMinGauge  : SimpleAngularGauge, IFlashTrackInfo
	{
		#region [Data Members]
		
		Needle _maxNeedle;
		Needle _minNeedle;
		
		/// <summary>
		/// Sign flags: 0 means not yet used, 1 means a negative flag arrived before the first
		/// assignment and the next positive value is negated, 2 means a value has been assigned and
		/// the flag can only flip the sign.
		/// </summary>
		int _isMaximumNegative;
		int _isMinimumNegative;
		
		#endregion
		
		#region [Constructor]
		
		/// <summary>
		/// Constructs a new MaxMinGauge instance.
		/// </summary>
		public MaxMinGauge()
			: base()
		{
			// Both tracking needles live on the first scale. They start at 5 to match the
			// DefaultValue of Value, Maximum and Minimum.
			_minNeedle = Scales[0].Needles.Create();
			_maxNeedle = Scales[0].Needles.Create();
			
			_maxNeedle.Width = 0.1F;
			_maxNeedle.Style = NeedleStyle.Line;
			_maxNeedle.Length = 0.5F;
			_maxNeedle.BackColor = Color.Red;
			_maxNeedle.Value = 5;
			_minNeedle.Width = 0.1F;
			_minNeedle.Style = NeedleStyle.Line;
			_minNeedle.Length = 0.5F;
			_minNeedle.BackColor = Color.Blue;
			_minNeedle.Value = 5;
			
			// Catches needle movement that does not pass through this class's Value setter, so the
			// maximum and minimum still follow the reading.
			Turn += new EventHandler(needle_Turn);
		}
		
		#endregion
		
		#region [Value]
		
		/// <summary>
		/// Gets or sets the value of the needle.
		/// </summary>
		[System.ComponentModel.Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		[System.ComponentModel.Bindable(true)]
		[System.ComponentModel.Description("Gets or sets the value of the needle.")]
		[System.ComponentModel.DefaultValue(5.0)]
		public new double Value
		{
			get { return base.Value; }
			set
			{
				// Handle negative real number persistence issue
				if (_isValueNegative == 1 && value > 0)
				{
					value = -value;
				}
				_isValueNegative = 2;
				
				// The primary needle moves first, so the tracking needles are compared against the
				// new reading.
				base.Value = value;
				if (value > _maxNeedle.Value)
				{
					_maxNeedle.Value = value;
				}
				if (value < _minNeedle.Value)
				{
					_minNeedle.Value = value;
				}
			}
		}
		#endregion
		
		#region [Properties]
		
		/// <summary>
		/// Gets or sets the maximum value.
		/// </summary>
		[System.ComponentModel.Description("The value indicating the maximum extent traveled by the primary needle.")]
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		[System.ComponentModel.DefaultValue(5.0)]
		public double Maximum
		{
			get { return _maxNeedle.Value; }
			set
			{
				// Handle negative real number persistence issue
				if (_isMaximumNegative == 1 && value > 0)
				{
					value = -value;
				}
				_isMaximumNegative = 2;
				
				// Enforce maximum value constraint
				if (value<Value)     
				{
					value = Value;
				}
				// Set value
				_maxNeedle.Value = value;
			}
		}
		/// <summary>
		/// Resolves issue preventing designer from persisting negative values.
		/// </summary>
		/// <remarks>
		/// This is not intended to be consumed programmatically.
		/// </remarks>
		[System.ComponentModel.Description("Design-time property used to overcome .NET inability to properly persist negative real values at design time.")]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(false)]
		public bool IsMaximumNegative
		{
			get { return Maximum < 0; }
			set
			{
				// After the first Maximum assignment, setting true negates a positive Maximum
				// directly, and setting false does nothing. Before it, true is remembered so that
				// the pending value is negated, e.g. a later Maximum = 3 is stored as -3.
				if (_isMaximumNegative == 2)
				{
					if (value && Maximum > 0)
					{
						Maximum = -Maximum;
					}
				}
				else
				{
					if (value)
					{
						_isMaximumNegative = 1;
					}
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the minimum value.
		/// </summary>
		[System.ComponentModel.Description("The value indicating the minimum extent traveled by the primary needle.")]
		[System.ComponentModel.DefaultValue(5.0)]
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		public double Minimum
		{
			get { return _minNeedle.Value; }
			set
			{
				// Handle negative real number persistence issue
				if (_isMinimumNegative == 1 && value > 0)
				{
					value = -value;
				}
				_isMinimumNegative = 2;
				
				// Enforce minimum value constraint
				if (value > Value)
				{
					value = Value;
				}
				// Set value
				_minNeedle.Value = value;
			}
		}
		/// <summary>
		/// Resolves issue preventing designer from persisting negative values.
		/// </summary>
		/// <remarks>
		/// This is not intended to be consumed programmatically.
		/// </remarks>
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Description("Design-time property used to overcome .NET inability to properly persist negative real values at design time.")]
		[System.ComponentModel.Browsable(false)]
		public bool IsMinimumNegative
		{
			get { return Minimum < 0; }
			set
			{
				// Mirrors IsMaximumNegative: with state 2 it flips a positive Minimum, otherwise
				// true only marks the pending value for negation.
				if (_isMinimumNegative == 2)
				{
					if (value && Minimum > 0)
					{
						Minimum = -Minimum;
					}
				}
				else
				{
					if (value)
					{
						_isMinimumNegative = 1;
					}
				}
			}
		}
		
		#endregion
		
		#region [Methods]
		
		/// <summary>
		/// Resets the maximum and minimum needle values.
		/// </summary>
		[System.ComponentModel.Description("Resets the maximum and minimum needle values.")]
		public void Reset()
		{
			// Collapses both tracking needles onto the current reading, so tracking starts over
			// from there.
			_minNeedle.Value = Value;
			_maxNeedle.Value = Value;
		}
		
		#endregion
		
		#region [IFlashTrackInfo Members]
		void IFlashTrackInfo.Configure(string context, FlashTrackBar bar)
		{
			// By default the editor bar spans the gauge's value range. The named contexts below
			// replace it with their own limits.
			bar.Min = MinValue;
			bar.Max = MaxValue;
			bar.ShowValue = true;
			if (context == "Scale")
			{
				bar.Min = 0.1;
				bar.Max = 2;
			}
			if (context == "TickWidth")
			{
				bar.Min = 0.01;
				bar.Max = 0.2;
			}
			if (context == "NeedleWidth")
			{
				bar.Min = 0.01;
				bar.Max = 0.75;
			}
		}
		#endregion
		
		#region [Event Handlers]
		
		/// <summary>
		/// Responds to the needle moving.
		/// </summary>
		/// <param name="sender">Instance raising the event.</param>
		/// <param name="e">Event data that provides information about the event.</param>
		void needle_Turn(object sender, EventArgs e)
		{
			if (Value>_maxNeedle.Value)
			{
				_maxNeedle.Value = Value;
			}
			if (Value < _minNeedle.Value)
			{
				_minNeedle.Value = Value;
			}
		}
		#endregion
	}
}
