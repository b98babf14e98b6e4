using System.Drawing;
using System.Drawing.Text;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// Text centred on Position, in gauge units. Lines split at '\n' have MultilineSpacing line
	/// heights between them.
	/// </summary>
	public class Caption : GaugePart
	{
		string _text = "";
		PointFF _position;
		Font _font = new Font("Arial", 10f);
		Color _color = Color.Black;
		TextRenderingHint _textRendering;
		float _multilineSpacing;

		public Caption()
		{
			Position = new PointFF(0, 0);
		}

		public string Text { get { return _text; } set { Set(ref _text, value); } }
		public Font Font { get { return _font; } set { Set(ref _font, value); } }
		public Color Color { get { return _color; } set { Set(ref _color, value); } }
		public TextRenderingHint TextRendering { get { return _textRendering; } set { Set(ref _textRendering, value); } }
		public float MultilineSpacing { get { return _multilineSpacing; } set { Set(ref _multilineSpacing, value); } }

		public PointFF Position
		{
			get { return _position; }
			set { SetPoint(ref _position, value); }
		}
	}
}
