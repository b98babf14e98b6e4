namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// A point in gauge units whose X and Y can be set in place. The flags restore negative values
	/// that the designer could not persist: a flag that is true negates a positive coordinate.
	/// </summary>
	public class PointFF : GaugePart
	{
		float _x;
		float _y;

		public PointFF(float x, float y)
		{
			_x = x;
			_y = y;
		}

		public PointFF(float x, float y, bool isXNegative, bool isYNegative)
			: this(isXNegative && x > 0 ? -x : x, isYNegative && y > 0 ? -y : y)
		{
		}

		public float X
		{
			get { return _x; }
			set { Set(ref _x, value); }
		}

		public float Y
		{
			get { return _y; }
			set { Set(ref _y, value); }
		}
	}
}
