namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// A rectangle whose flags restore negative coordinates, as PointFF's do.
	/// </summary>
	public class RectangleFF
	{
		public readonly float X;
		public readonly float Y;
		public readonly float Width;
		public readonly float Height;

		public RectangleFF(float x, float y, float width, float height, bool isXNegative, bool isYNegative)
		{
			X = isXNegative && x > 0 ? -x : x;
			Y = isYNegative && y > 0 ? -y : y;
			Width = width;
			Height = height;
		}
	}
}
