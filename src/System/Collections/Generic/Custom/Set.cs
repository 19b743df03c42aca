/*
 * Minimal set built on a Dictionary whose keys and values are the same item; DwgDMApplication uses
 * it for open documents. Membership goes by the item's Equals and GetHashCode, and enumeration
 * yields the keys in no defined order.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace System.Collections.Generic.Custom
{
    class Set<T> : IEnumerable<T>
{
	/// <returns>The number of items in the collection.</returns>
	virtual public int Count {
		get{
			return this._dict.Count;
		}
	}
	Dictionary<T, T> _dict = new Dictionary<T, T>();

	public Set()
	{
	}
	virtual public IEnumerator<T> GetEnumerator()
	{
		{
			return _dict.Keys.GetEnumerator();
		}
	}
	virtual public System.Collections.IEnumerator GetEnumerator2()
	{
		{
			return _dict.Keys.GetEnumerator();
		}
	}

    /// <summary>
    /// The non-generic interface goes through GetEnumerator2.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator(){
		return GetEnumerator2();
	}
	public void Add( T value)
	{
		{
			// Dictionary.Add throws ArgumentException for an item already present and
			// ArgumentNullException for null.
			this._dict.Add( value, value);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool Contains( T value)
	{
		{
			return this._dict.ContainsKey( value);
		}
	}

	public void Clear()
	{
		{
			this._dict.Clear();
		}
	}

	public void Remove( T value)
	{
		// Removing an item that is not present does nothing.
		_dict.Remove( value);
	}
}

}
