using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GALDALOR.Instruments.AGauge;

namespace GALDALOR.Instruments.Tests
{
	/// <summary>
	/// Reaches a control's inner gauge, draws it and sends it mouse input, as a user would.
	/// </summary>
	static class Gauges
	{
		public static AGauge.AGauge Inner(Control control)
		{
			return control as AGauge.AGauge ?? (AGauge.AGauge)control.Controls[0];
		}

		public static Bitmap Render(Control control)
		{
			AGauge.AGauge gauge = Inner(control);
			Bitmap bitmap = new Bitmap(gauge.Width, gauge.Height);
			gauge.DrawToBitmap(bitmap, new Rectangle(0, 0, gauge.Width, gauge.Height));
			return bitmap;
		}

		/// <summary>
		/// The pixel at angle degrees and radius units around scale's pivot.
		/// </summary>
		public static Point Polar(AGauge.AGauge gauge, AngularScale scale, double angle, double radius)
		{
			double a = angle * Math.PI / 180;
			PointF p = gauge.ToPixel(scale.Position.X + radius * scale.Scale * Math.Sin(a), scale.Position.Y + radius * scale.Scale * Math.Cos(a));
			return Point.Round(p);
		}

		public static Color PixelAt(Control control, AngularScale scale, double angle, double radius)
		{
			using(Bitmap bitmap = Render(control))
			{
				Point p = Polar(Inner(control), scale, angle, radius);
				return bitmap.GetPixel(p.X, p.Y);
			}
		}

		/// <summary>
		/// Presses the left button at angle around scale's pivot, then drags to the same point.
		/// </summary>
		public static void Drag(Control control, AngularScale scale, double angle)
		{
			AGauge.AGauge gauge = Inner(control);
			Point p = Polar(gauge, scale, angle, 0.5);
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
			Call(gauge, typeof(Control), "OnMouseDown", e);
			Call(gauge, typeof(Control), "OnMouseMove", e);
		}

		public static object Call(object target, Type type, string method, params object[] args)
		{
			return type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
		}
	}
}
