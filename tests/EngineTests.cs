/*
 * Checks the gauge engine directly. It covers value-to-angle mapping on AngularScale, step and
 * mark generation and labels on AngularTick, negative flags on PointFF and RectangleFF, and
 * repaint counting around BeginInit and EndInit. It also covers needle dragging with snapping and
 * with clamping outside the sweep.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GALDALOR.Instruments.AGauge;
using GALDALOR.Instruments.Common;
using Xunit;

namespace GALDALOR.Instruments.Tests
{
	public class ScaleGeometryTests
	{
		[Fact]
		public void ValuesTurnClockwiseFromStartAngle()
		{
			AngularScale scale = new AngularScale();
			// The default scale maps 0 to 10 onto 220 to 500 degrees, 28 degrees per unit, so 5
			// gives 360. Angles are not wrapped into 0 to 360.
			Assert.Equal(220, scale.AngleOf(0));
			Assert.Equal(360, scale.AngleOf(5));
			Assert.Equal(500, scale.AngleOf(10));
		}

		[Fact]
		public void CounterclockwiseValuesTurnBackFromStopAngle()
		{
			AngularScale scale = new AngularScale();
			scale.Direction = RotationDirectionEnum.Counterclockwise;
			scale.StartAngle = 0;
			scale.StopAngle = 90;
			// Counterclockwise puts MinValue at StopAngle: 0 gives 90 and 10 gives 0.
			Assert.Equal(90, scale.AngleOf(0));
			Assert.Equal(0, scale.AngleOf(10));
		}

		[Fact]
		public void SweepRunsThroughThreeHundredSixty()
		{
			AngularScale scale = new AngularScale();
			scale.StartAngle = 270;
			scale.StopAngle = 90;
			// 270 to 90 sweeps through 360, 180 degrees for 0 to 10, so 5 sits at 360. ValueAt(0)
			// reads angle 0 as 360 and gives back 5.
			Assert.Equal(360, scale.AngleOf(5));
			Assert.Equal(5, scale.ValueAt(0), 9);
		}
	}

	public class TickTests
	{
		/// <summary>
		/// Each row gives a range, a wanted count and the expected step. 10 in 3 needs 3.33, and
		/// the next step of 1, 2 or 5 times a power of ten is 5. 100 in 6 needs 16.7, giving 20.
		/// 0.5 in 10 gives 0.05.
		/// </summary>
		[Theory]
		[InlineData(10, 10, 1)]
		[InlineData(10, 3, 5)]
		[InlineData(100, 6, 20)]
		[InlineData(0.5, 10, 0.05)]
		public void AutoTickTakesTheSmallestStepOfOneTwoOrFive(double range, int count, double step)
		{
			Assert.Equal(step, AngularTick.AutoStep(range, count), 9);
		}

		[Fact]
		public void AutoSubCountAddsMarksInsideEachStep()
		{
			AngularTick tick = new AngularTick();
			tick.AutoTick = true;
			tick.AutoCount = 5;
			tick.AutoSubCount = 1;
			// -10 to 10 with AutoCount 5 needs 4, so the step is 5. AutoSubCount 1 adds one mark
			// inside each step, at 2.5.
			Assert.Equal(new double[] {-10, -7.5, -5, -2.5, 0, 2.5, 5, 7.5, 10}, tick.Marks(-10, 10));
		}

		[Fact]
		public void MarksRunFromStartValueToStopValueInclusive()
		{
			AngularTick tick = new AngularTick();
			tick.StartValue = 160;
			tick.StopValue = 260;
			tick.Delta = 12.5f;
			// 160 to 260 in steps of 12.5 is 8 steps, so 9 marks ending exactly on 260. The 0 to
			// 10 passed in does not bound them.
			List<double> marks = tick.Marks(0, 10);
			Assert.Equal(9, marks.Count);
			Assert.Equal(260, marks[8]);
		}

		[Fact]
		public void OuterAndInnerLabelsOnlyTheEnds()
		{
			AngularTick tick = new AngularTick();
			tick.LabelType = LabelType.OuterAndInner;
			List<double> marks = tick.Marks(0, 10);
			// With OuterAndInner, only the first and last of the eleven marks get text, and index
			// 5 gets null.
			Assert.Equal("0", tick.Label(marks, 0));
			Assert.Null(tick.Label(marks, 5));
			Assert.Equal("10", tick.Label(marks, 10));
		}
	}

	public class PointTests
	{
		[Fact]
		public void NegativeFlagsNegateOnlyPositiveCoordinates()
		{
			PointFF point = new PointFF(0.5f, -0.5f, true, true);
			RectangleFF rectangle = new RectangleFF(1, -1, 2, 2, true, false);
			// A flagged 0.5 becomes -0.5, and a flagged -0.5 stays -0.5. The rectangle's flagged X
			// 1 becomes -1, and its unflagged Y keeps -1.
			Assert.Equal(new[] {-0.5f, -0.5f, -1f, -1f}, new[] {point.X, point.Y, rectangle.X, rectangle.Y});
		}
	}

	public class RepaintTests
	{
		[Fact]
		public void PartChangesRepaintExceptBetweenBeginInitAndEndInit()
		{
			AGauge.AGauge gauge = new AGauge.AGauge();
			// Creating the handle lets invalidation raise Invalidated.
			gauge.CreateControl();
			AGauge.Needle needle = gauge.Scales.Create().Needles.Create();
			int repaints = 0;
			gauge.Invalidated += delegate { repaints++; };
			needle.Value = 3;
			gauge.Scales[0].Position.X = 0.5f;
			// Both the needle's value and the nested Position's X repaint the gauge, once each.
			Assert.Equal(2, repaints);
			gauge.BeginInit();
			needle.Value = 4;
			Assert.Equal(2, repaints);
			gauge.EndInit();
			// Inside BeginInit the change does not repaint, and EndInit repaints once.
			Assert.Equal(3, repaints);
		}
	}

	public class MouseTests
	{
		/// <summary>
		/// Builds a 200 by 200 gauge with one default scale and needle, sets its mouse control and
		/// snap increment, and records each Turn.
		/// </summary>
		static AGauge.AGauge Gauge(bool mouseControl, double snap, List<string> turns)
		{
			AGauge.AGauge gauge = new AGauge.AGauge();
			gauge.Size = new Size(200, 200);
			AGauge.Needle needle = gauge.Scales.Create().Needles.Create();
			needle.MouseControl = mouseControl;
			needle.SnapIncrement = snap;
			gauge.Turn += delegate { turns.Add("Turn"); };
			return gauge;
		}

		[Fact]
		public void DragSnapsToSnapIncrementFromMinValue()
		{
			List<string> turns = new List<string>();
			AGauge.AGauge gauge = Gauge(true, 2, turns);
			gauge.Scales[0].MinValue = 1;
			// With MinValue 1 and snap 2, the allowed values are 1, 3, 5 and so on. 4.4 is nearer
			// 5, so the needle takes 5, and the press-and-move raises one Turn.
			Gauges.Drag(gauge, gauge.Scales[0], gauge.Scales[0].AngleOf(4.4));
			Assert.Equal(5, gauge.Scales[0].Needles[0].Value);
			Assert.Single(turns);
		}

		/// <summary>
		/// 150 and 210 lie in the gap outside the 220 to 500 sweep, and 500 is the same direction
		/// as 140. 150 is 10 from 140, so it takes 10; 210 is 10 from 220, so it takes 0.
		/// </summary>
		[Theory]
		[InlineData(150, 10)]
		[InlineData(210, 0)]
		public void OutsideTheSweepTheNearerEndIsTaken(double angle, double value)
		{
			List<string> turns = new List<string>();
			AGauge.AGauge gauge = Gauge(true, 0, turns);
			gauge.Scales[0].Needles[0].Value = 5;
			Gauges.Drag(gauge, gauge.Scales[0], angle);
			Assert.Equal(value, gauge.Scales[0].Needles[0].Value);
		}

		[Fact]
		public void NeedleWithoutMouseControlNeverMoves()
		{
			List<string> turns = new List<string>();
			AGauge.AGauge gauge = Gauge(false, 0, turns);
			// Without mouse control the needle stays at 0 and no Turn is raised.
			Gauges.Drag(gauge, gauge.Scales[0], 90);
			Assert.Equal(0, gauge.Scales[0].Needles[0].Value);
			Assert.Empty(turns);
		}
	}
}
