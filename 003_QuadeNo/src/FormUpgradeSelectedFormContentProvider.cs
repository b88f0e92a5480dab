/*
 * Forwards each grid content-provider call to a FormUpgradeController: count, fetch,
 * initialization and release. On release, only the object is passed on and the index is dropped.
 */
using UnityEngine;

public class FormUpgradeSelectedFormContentProvider : IUIGridDynContentProvider
{
	private FormUpgradeController _content;
	
	public FormUpgradeSelectedFormContentProvider(FormUpgradeController content)
	{
		_content = content;
	}
	
	public override GameObject FetchGameObject(int index)
	{
		return _content.FetchObj(index);
	}
	
	public override int GetContentCount()
	{
		return _content.GetContentCount();
	}
	
	public override void InitGameObject(int index)
	{
		_content.InitObj(index);
	}
	
	public override void ReleaseGameObject(int index, GameObject go)
	{
		_content.RealeaseObj(go);
	}
}
