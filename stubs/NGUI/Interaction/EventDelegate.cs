// Stand-in for NGUI 3's EventDelegate as this project changed it: the callback takes the new value as an object.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback(object obj);

	private readonly Callback mCallback;

	public EventDelegate(Callback call)
	{
		mCallback = call;
	}

	/// <summary>
	/// Adds the callback to the list unless the same callback is already in it.
	/// </summary>
	public static void Add(List<EventDelegate> list, Callback callback)
	{
		if (list == null || callback == null)
			return;
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i].mCallback == callback)
				return;
		}
		list.Add(new EventDelegate(callback));
	}

	/// <summary>
	/// Replaces whatever the list holds with this one callback.
	/// </summary>
	public static void Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null)
			return;
		list.Clear();
		Add(list, callback);
	}

	/// <summary>
	/// Calls every callback of the list with the value.
	/// </summary>
	internal static void Execute(List<EventDelegate> list, object value)
	{
		if (list == null)
			return;
		// A callback may change the list: run over a copy.
		EventDelegate[] copy = list.ToArray();
		for (int i = 0; i < copy.Length; ++i)
		{
			if (copy[i].mCallback != null)
				copy[i].mCallback(value);
		}
	}
}
