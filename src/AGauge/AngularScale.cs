using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.AGauge
{
	/// <summary>
	/// A scale from MinValue to MaxValue over an arc from StartAngle to StopAngle, in degrees
	/// clockwise from 12 o'clock, around its pivot Position. Each radius, length and width of its
	/// annulars, ticks and needles is multiplied by Scale.
	/// </summary>
	public class AngularScale : GALDALOR.Instruments.Common.Scale
	{
		readonly PartCollection<Annular, Annular> _annulars;
		readonly PartCollection<GALDALOR.Instruments.Common.Needle, Needle> _needles;
		readonly PartCollection<AngularTick, AngularTick> _ticks;
		double _minValue = 0;
		double _maxValue = 10;
		float _startAngle = 220;
		float _stopAngle = 140;
		PointFF _position;
		RotationDirectionEnum _direction;
		float _scale = 1;

		public AngularScale()
		{
			_annulars = new PartCollection<Annular, Annular>(this);
			_needles = new PartCollection<GALDALOR.Instruments.Common.Needle, Needle>(this);
			_ticks = new PartCollection<AngularTick, AngularTick>(this);
			Position = new PointFF(0, 0);
		}

		public PartCollection<Annular, Annular> Annulars { get { return _annulars; } }
		public PartCollection<GALDALOR.Instruments.Common.Needle, Needle> Needles { get { return _needles; } }
		public PartCollection<AngularTick, AngularTick> Ticks { get { return _ticks; } }
		public double MinValue { get { return _minValue; } set { Set(ref _minValue, value); } }
		public double MaxValue { get { return _maxValue; } set { Set(ref _maxValue, value); } }
		public float StartAngle { get { return _startAngle; } set { Set(ref _startAngle, value); } }
		public float StopAngle { get { return _stopAngle; } set { Set(ref _stopAngle, value); } }
		public RotationDirectionEnum Direction { get { return _direction; } set { Set(ref _direction, value); } }
		public float Scale { get { return _scale; } set { Set(ref _scale, value); } }

		public PointFF Position
		{
			get { return _position; }
			set { SetPoint(ref _position, value); }
		}

		#region Geometry

		/// <summary>
		/// The arc in degrees: StopAngle - StartAngle, plus 360 while it is not positive.
		/// </summary>
		internal double Sweep
		{
			get
			{
				double sweep = _stopAngle - _startAngle;
				while(sweep <= 0)
					sweep += 360;
				return sweep;
			}
		}

		/// <summary>
		/// The angle of value, not clamped to the scale.
		/// </summary>
		internal double AngleOf(double value)
		{
			double part = (value - _minValue) / (_maxValue - _minValue);
			if(_direction == RotationDirectionEnum.Counterclockwise)
				return _stopAngle - part * Sweep;
			return _startAngle + part * Sweep;
		}

		/// <summary>
		/// The value at angle; outside the sweep, the value of the nearer end.
		/// </summary>
		internal double ValueAt(double angle)
		{
			double sweep = Sweep;
			double offset = ((angle - _startAngle) % 360 + 360) % 360;
			double part = offset <= sweep ? offset / sweep : (offset - sweep < 360 - offset ? 1 : 0);
			if(_direction == RotationDirectionEnum.Counterclockwise)
				part = 1 - part;
			return _minValue + part * (_maxValue - _minValue);
		}

		/// <summary>
		/// The pixel at along units from the pivot in the direction of angle and across units to
		/// its right, both times Scale.
		/// </summary>
		PointF At(AGauge gauge, double angle, double along, double across)
		{
			double a = angle * Math.PI / 180;
			double sin = Math.Sin(a), cos = Math.Cos(a);
			return gauge.ToPixel(_position.X + (along * sin + across * cos) * _scale,
				_position.Y + (along * cos - across * sin) * _scale);
		}

		/// <summary>
		/// The pixel square around the pivot with a radius of radius units times Scale.
		/// </summary>
		RectangleF Square(AGauge gauge, double radius)
		{
			PointF pivot = gauge.ToPixel(_position.X, _position.Y);
			float r = (float)(radius * _scale * gauge.Unit);
			return new RectangleF(pivot.X - r, pivot.Y - r, 2 * r, 2 * r);
		}

		#endregion

		#region Drawing

		internal void DrawAnnulars(Graphics g, AGauge gauge)
		{
			foreach(Annular annular in _annulars)
			{
				double a1 = AngleOf(annular.StartValue), a2 = AngleOf(annular.StopValue);
				float start = (float)Math.Min(a1, a2) - 90;
				float span = (float)Math.Min(Math.Abs(a2 - a1), 360);
				RectangleF outer = Square(gauge, annular.OuterRadius), inner = Square(gauge, annular.InnerRadius);
				if(span <= 0 || outer.Width <= 0)
					continue;
				using(GraphicsPath path = new GraphicsPath())
				using(Brush brush = AnnularBrush(annular, outer))
				{
					if(span >= 360)
					{
						path.AddEllipse(outer);
						if(inner.Width > 0)
							path.AddEllipse(inner);
					}
					else if(inner.Width > 0)
					{
						path.AddArc(outer, start, span);
						path.AddArc(inner, start + span, -span);
						path.CloseFigure();
					}
					else
						path.AddPie(outer.X, outer.Y, outer.Width, outer.Height, start, span);
					g.FillPath(brush, path);
				}
			}
		}

		/// <summary>
		/// GradientExtents are in units of the outer radius around the pivot, y upwards.
		/// </summary>
		static Brush AnnularBrush(Annular annular, RectangleF outer)
		{
			if(annular.FillType == FillType.LinearGradient)
			{
				RectangleFF extents = annular.GradientExtents;
				float r = outer.Width / 2, cx = outer.X + r, cy = outer.Y + r;
				RectangleF area = new RectangleF(cx + extents.X * r, cy - (extents.Y + extents.Height) * r, extents.Width * r, extents.Height * r);
				return new LinearGradientBrush(area, annular.BackColor, annular.ForeColor, annular.GradientMode);
			}
			if(annular.FillType == FillType.Gradient)
			{
				using(GraphicsPath circle = new GraphicsPath())
				{
					circle.AddEllipse(outer);
					PathGradientBrush brush = new PathGradientBrush(circle);
					brush.CenterColor = annular.ForeColor;
					brush.SurroundColors = new Color[] {annular.BackColor};
					return brush;
				}
			}
			return new SolidBrush(annular.BackColor);
		}

		internal void DrawTicks(Graphics g, AGauge gauge)
		{
			foreach(AngularTick tick in _ticks)
			{
				List<double> marks = tick.Marks(_minValue, _maxValue);
				float w = tick.Width / 2, ri = tick.InnerRadius, ro = tick.OuterRadius;
				for(int i = 0; i < marks.Count; i++)
				{
					double a = AngleOf(marks[i]);
					PointF[] shape;
					if(tick.Style == TickStyle.Needle)
						shape = new PointF[] {At(gauge, a, ri, w), At(gauge, a, ro, 0), At(gauge, a, ri, -w)};
					else if(tick.Style == TickStyle.Angled)
					{
						double half = tick.Width / (ri + ro) * 180 / Math.PI;
						shape = new PointF[] {At(gauge, a + half, ri, 0), At(gauge, a + half, ro, 0), At(gauge, a - half, ro, 0), At(gauge, a - half, ri, 0)};
					}
					else
						shape = new PointF[] {At(gauge, a, ri, w), At(gauge, a, ro, w), At(gauge, a, ro, -w), At(gauge, a, ri, -w)};
					Fill(g, shape, tick.BackColor, tick.BorderType, tick.BorderColor);

					string label = tick.LabelVisible ? tick.Label(marks, i) : null;
					if(label != null)
						DrawText(g, label, tick.Font, tick.LabelColor, tick.TextRendering, At(gauge, a, tick.LabelRadius, 0), tick.LabelRotated ? (float)a : 0);
				}
			}
		}

		internal void DrawNeedles(Graphics g, AGauge gauge)
		{
			foreach(Needle needle in _needles)
			{
				if(!needle.Visible)
					continue;
				double a = AngleOf(needle.Value);
				float w = needle.Width / 2, length = needle.Length;
				PointF[] shape;
				if(needle.Style == NeedleStyle.Thick)
					shape = new PointF[] {At(gauge, a, 0, w), At(gauge, a, length - w, w), At(gauge, a, length, 0), At(gauge, a, length - w, -w), At(gauge, a, 0, -w)};
				else
					shape = new PointF[] {At(gauge, a, 0, w), At(gauge, a, length, 0), At(gauge, a, 0, -w)};
				Fill(g, shape, needle.BackColor, needle.BorderType, needle.BorderColor);
			}
		}

		static void Fill(Graphics g, PointF[] shape, Color color, BorderType borderType, Color borderColor)
		{
			using(SolidBrush brush = new SolidBrush(color))
				g.FillPolygon(brush, shape);
			if(borderType != BorderType.None)
				using(Pen pen = new Pen(borderColor))
					g.DrawPolygon(pen, shape);
		}

		/// <summary>
		/// Draws text centred on centre, turned by angle degrees clockwise.
		/// </summary>
		internal static void DrawText(Graphics g, string text, Font font, Color color, System.Drawing.Text.TextRenderingHint rendering, PointF centre, float angle)
		{
			GraphicsState state = g.Save();
			g.TextRenderingHint = rendering;
			g.TranslateTransform(centre.X, centre.Y);
			g.RotateTransform(angle);
			using(StringFormat format = new StringFormat())
			using(SolidBrush brush = new SolidBrush(color))
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				g.DrawString(text, font, brush, 0, 0, format);
			}
			g.Restore(state);
		}

		#endregion
	}
}
