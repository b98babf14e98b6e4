using System;
using System.ComponentModel;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// The images a gauge carries, kept as the designer's DataStream. Nothing draws them.
	/// </summary>
	public class ImageCollection : Component
	{
		XMLDataType _dataStream;

		public XMLDataType DataStream
		{
			get { return _dataStream; }
			set { _dataStream = value; }
		}
	}

	/// <summary>
	/// The serialized form of an ImageCollection's images.
	/// </summary>
	[Serializable]
	public class XMLDataType
	{
	}
}
