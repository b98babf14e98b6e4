/*
 * Exercises the composite controls through the Gauges helpers. Each test builds a control, reaches
 * its inner AGauge, and then does one of three things: sets properties, samples rendered pixels at
 * a polar position, or sends mouse input by reflection. It then asserts on needle values, senders
 * or colours. Handlers either record the sender or append event names to a list, so the order of
 * raises is checked as well as their count. Pixel positions are taken by angle and radius around a
 * scale's pivot, so they depend on the control's size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GALDALOR.Instruments.AGauge;
using GALDALOR.Instruments.Common;
using Xunit;

namespace GALDALOR.Instruments.Tests
{
	public class AnalogClockTests
	{
		[Fact]
		public void HandsShowTheLocalTimeAfterATick()
		{
			AnalogClock clock = new AnalogClock();
			AGauge.AGauge gauge = Gauges.Inner(clock);
			DateTime before, after;
			// The tick reads the clock itself, so this retries until no minute boundary fell
			// between the two readings. Otherwise the expected minute and hour fraction could
			// differ from what the tick saw.
			do
			{
				before = DateTime.Now;
				Gauges.Call(clock, typeof(AnalogClock), "timer1_Tick", null, EventArgs.Empty);
				after = DateTime.Now;
			} while(before.Minute != after.Minute);

			// Converts to a twelve-hour dial: 15:30 gives 3 + 30/60 = 3.5 on the hour needle,
			// while hours 0 and 12 stay as they are.
			double hours = before.Hour > 12 ? before.Hour - 12 : before.Hour;
			Assert.Equal(hours + before.Minute / 60.0, gauge.Scales[1].Needles[0].Value, 9);
			Assert.Equal(before.Minute, gauge.Scales[0].Needles[0].Value);
			// Seconds can only be bounded by the two readings. Because both fall in the same
			// minute, before.Second is at most after.Second.
			Assert.InRange(gauge.Scales[0].Needles[1].Value, before.Second, after.Second);
		}

		[Fact]
		public void FaceIsDrawnInFaceColor()
		{
			AnalogClock clock = new AnalogClock();
			clock.FaceColor = Color.Blue;
			// Samples radius 1.17 at 45 degrees around scale 0's pivot. It tests for strong blue
			// and weak red rather than an exact ARGB value.
			Color face = Gauges.PixelAt(clock, Gauges.Inner(clock).Scales[0], 45, 1.17);
			Assert.True(face.B > 200 && face.R < 60, face.ToString());
		}

		[Fact]
		public void ReraisesTheInnerGaugesClickAsItself()
		{
			AnalogClock clock = new AnalogClock();
			object sender = null;
			clock.Click += delegate(object s, EventArgs e) { sender = s; };
			// Invokes the inner gauge's protected OnClick by reflection, as a real click on it
			// would, and the handler must see the clock as sender.
			Gauges.Call(Gauges.Inner(clock), typeof(Control), "OnClick", EventArgs.Empty);
			Assert.Same(clock, sender);
		}
	}

	public class AutomobileGaugesTests
	{
		/// <summary>
		/// Each row gives a gauge type and the Min and Max that Configure must put on a
		/// FlashTrackBar for the Value property.
		/// </summary>
		[Theory]
		[InlineData(GaugeType.Fuel, 0, 4)]
		[InlineData(GaugeType.Oil, 0, 80)]
		[InlineData(GaugeType.Speedometer, 0, 140)]
		[InlineData(GaugeType.Tachometer, 0, 9)]
		[InlineData(GaugeType.Temp, 160, 260)]
		[InlineData(GaugeType.Volts, 8, 16)]
		public void EachGaugeTypeReportsItsNeedleRange(GaugeType type, double min, double max)
		{
			AutomobileGauges gauges = new AutomobileGauges();
			gauges.GaugeType = type;
			FlashTrackBar bar = new FlashTrackBar();
			((IFlashTrackInfo)gauges).Configure("Value", bar);
			Assert.Equal(min, bar.Min);
			Assert.Equal(max, bar.Max);
		}

		[Fact]
		public void FuelGaugeDrawsItsRedReserveBand()
		{
			AutomobileGauges gauges = new AutomobileGauges();
			// No GaugeType is set, so this pixel at radius 1.04 and 295 degrees is drawn with the
			// type the control starts with.
			Assert.Equal(Color.Red.ToArgb(), Gauges.PixelAt(gauges, Gauges.Inner(gauges).Scales[0], 295, 1.04).ToArgb());
		}

		[Fact]
		public void DraggingTheNeedleMovesItAndRaisesTurnAsItself()
		{
			AutomobileGauges gauges = new AutomobileGauges();
			gauges.GaugeType = GaugeType.Oil;
			object sender = null;
			gauges.Turn += delegate(object s, EventArgs e) { sender = s; };
			// Angle 0 on the oil scale, which runs 0 to 80, is expected near 40; the range allows
			// for pixel rounding.
			Gauges.Drag(gauges, Gauges.Inner(gauges).Scales[0], 0);
			Assert.Same(gauges, sender);
			Assert.InRange(gauges.Value, 39, 41);
		}
	}

	public class AmpMeterTests
	{
		/// <summary>
		/// Subscribes to all four events and appends each name as it fires, so one list records
		/// both which events were raised and in what order.
		/// </summary>
		static List<string> Zones(AmpMeter meter)
		{
			List<string> zones = new List<string>();
			meter.Warning += delegate { zones.Add("Warning"); };
			meter.Danger += delegate { zones.Add("Danger"); };
			meter.Safe += delegate { zones.Add("Safe"); };
			meter.Turn += delegate { zones.Add("Turn"); };
			return zones;
		}

		[Fact]
		public void ValueIsClampedToTheScale()
		{
			AmpMeter meter = new AmpMeter();
			// Values clamp to the 0 to 10 scale: -2 becomes 0 and 15 becomes 10.
			meter.Value = -2;
			Assert.Equal(0, meter.Value);
			meter.Value = 15;
			Assert.Equal(10, meter.Value);
		}

		[Fact]
		public void EveryValueRaisesItsZoneAndTheSharedBoundaryIsAWarning()
		{
			AmpMeter meter = new AmpMeter();
			List<string> zones = Zones(meter);
			// 3 gives Safe, 4 and 7 give Warning, and 7.5 gives Danger. Setting 7.5 twice records
			// Danger twice, so a zone event is raised on every set, not only when the zone
			// changes.
			meter.Value = 3;
			meter.Value = 4;
			meter.Value = 7;
			meter.Value = 7.5;
			meter.Value = 7.5;
			Assert.Equal(new[] {"Safe", "Warning", "Warning", "Danger", "Danger"}, zones);
		}

		[Fact]
		public void DangerValueMovesTheEndOfTheWarningBand()
		{
			AmpMeter meter = new AmpMeter();
			// 6.5 is set before the handlers attach, so only the two property changes are
			// recorded. Lowering DangerValue to 6 puts 6.5 in danger, then WarningValue 9 is
			// pulled back to 6, and each change raises Danger.
			meter.Value = 6.5;
			List<string> zones = Zones(meter);
			meter.DangerValue = 6;
			meter.WarningValue = 9;
			Assert.Equal(new[] {"Danger", "Danger"}, zones);
			Assert.Equal(6, meter.WarningValue);
		}

		[Fact]
		public void NeedleIsDrawnRedAtItsValue()
		{
			AmpMeter meter = new AmpMeter();
			meter.Value = 5;
			// With Value 5, the pixel at 45 degrees and radius 0.5 must lie under the needle and
			// be red.
			Color needle = Gauges.PixelAt(meter, Gauges.Inner(meter).Scales[0], 45, 0.5);
			Assert.Equal(Color.Red.ToArgb(), needle.ToArgb());
		}

		[Fact]
		public void DragIntoTheRedBandRaisesTurnThenDanger()
		{
			AmpMeter meter = new AmpMeter();
			meter.MouseControl = true;
			List<string> zones = Zones(meter);
			// The drag raises Turn first, then the zone of the new value 9.
			Gauges.Drag(meter, Gauges.Inner(meter).Scales[0], 9);
			Assert.Equal(new[] {"Turn", "Danger"}, zones);
			Assert.Equal(9, meter.Value);
		}
	}

	public class CompassTests
	{
		[Fact]
		public void NegativeHeadingIsTurnedPositive()
		{
			Compass compass = new Compass();
			// -90 is stored as 270, and the card scale's StartAngle is set to the negated heading,
			// -270.
			compass.Heading = -90;
			Assert.Equal(270, compass.Heading);
			Assert.Equal(-270, compass.Scales[0].StartAngle);
		}

		[Fact]
		public void MarkerIsDrawnAtTwelveOClock()
		{
			Compass compass = new Compass();
			compass.Size = new Size(150, 150);
			// Scale 1 is sampled at angle 0 and radius 1.1 with the control at 150 by 150.
			Assert.Equal(Color.Red.ToArgb(), Gauges.PixelAt(compass, compass.Scales[1], 0, 1.1).ToArgb());
		}

		[Fact]
		public void TextCardHasEveryIntercardinalAndFifteenDegreeMarkOnce()
		{
			Compass compass = new Compass();
			// Ticks[0] gives 24 marks, from 0 to 345, so 360 does not repeat 0. Ticks[2] gives
			// only the four intercardinal angles, each labelled in turn.
			AngularTick minor = compass.Scales[0].Ticks[0], intercardinal = compass.Scales[0].Ticks[2];
			Assert.Equal(24, minor.Marks(0, 360).Count);
			Assert.Equal(345, minor.Marks(0, 360)[23]);
			List<double> marks = intercardinal.Marks(0, 360);
			Assert.Equal(new double[] {45, 135, 225, 315}, marks);
			Assert.Equal(new[] {"NE", "SE", "SW", "NW"}, new[] {0, 1, 2, 3}.Select(i => intercardinal.Label(marks, i)));
		}

		[Fact]
		public void DraggingTurnsTheHeading()
		{
			Compass compass = new Compass();
			compass.Size = new Size(150, 150);
			compass.MouseControl = true;
			// Dragging to 90 on scale 1 sets the heading to 270, to one decimal place.
			Gauges.Drag(compass, compass.Scales[1], 90);
			Assert.Equal(270, compass.Heading, 1);
		}
	}

	public class SimpleAngularGaugeTests
	{
		[Fact]
		public void BandsFollowWarningDangerAndMaxValue()
		{
			SimpleAngularGauge gauge = new SimpleAngularGauge();
			gauge.WarningValue = 5;
			gauge.DangerValue = 8;
			gauge.MaxValue = 20;
			PartCollection<Annular, Annular> bands = gauge.Scales[0].Annulars;
			// Reads the start and stop of all four annulars as one array: three bands split at
			// WarningValue, DangerValue and MaxValue, and a fourth spanning 0 to MaxValue.
			Func<double[]> edges = () => new[] {bands[0].StartValue, bands[0].StopValue, bands[1].StartValue,
				bands[1].StopValue, bands[2].StartValue, bands[2].StopValue, bands[3].StartValue, bands[3].StopValue};
			Assert.Equal(new double[] {0, 5, 5, 8, 8, 20, 0, 20}, edges());
			// MaxValue 6, below DangerValue 8, pulls every edge above 6 down to 6. Raising
			// MaxValue back restores 8, because DangerValue itself is kept.
			gauge.MaxValue = 6;
			Assert.Equal(new double[] {0, 5, 5, 6, 6, 6, 0, 6}, edges());
			gauge.MaxValue = 20;
			Assert.Equal(new double[] {0, 5, 5, 8, 8, 20, 0, 20}, edges());
			Assert.Equal(8, gauge.DangerValue);
		}

		[Fact]
		public void NegativeFlagRestoresTheSignInEitherOrder()
		{
			SimpleAngularGauge flagFirst = new SimpleAngularGauge();
			// The flag negates a positive value whichever of the two is set first.
			flagFirst.IsValueNegative = true;
			flagFirst.Value = 3;
			SimpleAngularGauge valueFirst = new SimpleAngularGauge();
			valueFirst.Value = 3;
			valueFirst.IsValueNegative = true;
			SimpleAngularGauge warningFlagFirst = new SimpleAngularGauge();
			warningFlagFirst.IsWarningValueNegative = true;
			warningFlagFirst.WarningValue = 3;
			Assert.Equal(-3, flagFirst.Value);
			Assert.Equal(-3, valueFirst.Value);
			Assert.Equal(-3, warningFlagFirst.WarningValue);
		}

		[Fact]
		public void WarningBandIsDrawnYellowOnItsArc()
		{
			SimpleAngularGauge gauge = new SimpleAngularGauge();
			gauge.Size = new Size(150, 150);
			AngularScale scale = gauge.Scales[0];
			// AngleOf(7.5) on the default scale lies in the warning band, which is sampled at
			// radius 0.8.
			Assert.Equal(Color.Yellow.ToArgb(), Gauges.PixelAt(gauge, scale, scale.AngleOf(7.5), 0.8).ToArgb());
		}
	}

	public class MaxMinGaugeTests
	{
		[Fact]
		public void NeedlesTrackTheExtremesWithinTheirConstraintsUntilReset()
		{
			// After setting 8 and then 2, the extremes are 8 and 2. Maximum 1 is raised to the
			// current value 2, and Minimum 9 is lowered to 2. Reset then takes the current value 6
			// for both.
			MaxMinGauge gauge = new MaxMinGauge();
			gauge.Value = 8;
			gauge.Value = 2;
			Assert.Equal(8, gauge.Maximum);
			Assert.Equal(2, gauge.Minimum);
			gauge.Maximum = 1;
			gauge.Minimum = 9;
			Assert.Equal(2, gauge.Maximum);
			Assert.Equal(2, gauge.Minimum);
			gauge.Value = 6;
			gauge.Reset();
			Assert.Equal(6, gauge.Maximum);
			Assert.Equal(6, gauge.Minimum);
		}

		[Fact]
		public void MaximumFollowsADragUp()
		{
			MaxMinGauge gauge = new MaxMinGauge();
			gauge.Size = new Size(150, 150);
			gauge.MouseControl = true;
			gauge.Value = 5;
			// Dragging to the angle of 9 moves Value to about 9, and Maximum follows it up.
			Gauges.Drag(gauge, gauge.Scales[0], gauge.Scales[0].AngleOf(9));
			Assert.InRange(gauge.Value, 8.9, 9.1);
			Assert.Equal(gauge.Value, gauge.Maximum);
		}
	}
}
