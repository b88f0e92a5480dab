// Stand-in for NGUI 3's BetterList<T>: a growable list used for geometry buffers.
using System.Collections.Generic;

public class BetterList<T>
{
	private readonly List<T> mList = new List<T>();

	public void Add(T item)
	{
		mList.Add(item);
	}
}
