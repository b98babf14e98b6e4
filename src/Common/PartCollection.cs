using System.Collections;
using System.Collections.Generic;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// The scales, annulars, needles, ticks or captions of one owner. Adding a part hands it the
	/// owner, and every change repaints the gauge.
	/// </summary>
	public class PartCollection<TBase, T> : IEnumerable<T> where TBase : GaugePart where T : TBase, new()
	{
		readonly List<TBase> _parts = new List<TBase>();
		readonly object _owner;

		internal PartCollection(object owner)
		{
			_owner = owner;
		}

		public T this[int index]
		{
			get { return (T)_parts[index]; }
		}

		public void Add(TBase part)
		{
			part.Owner = _owner;
			_parts.Add(part);
			GaugePart.Notify(_owner);
		}

		public void AddRange(TBase[] parts)
		{
			foreach(TBase part in parts)
				Add(part);
		}

		/// <summary>
		/// Makes a new part with its defaults, adds it and returns it.
		/// </summary>
		public T Create()
		{
			T part = new T();
			Add(part);
			return part;
		}

		public void RemoveAll()
		{
			foreach(TBase part in _parts)
				part.Owner = null;
			_parts.Clear();
			GaugePart.Notify(_owner);
		}

		public IEnumerator<T> GetEnumerator()
		{
			foreach(TBase part in _parts)
				yield return (T)part;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
