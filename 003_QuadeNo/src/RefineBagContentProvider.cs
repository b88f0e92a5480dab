/*
 * Adapts a RefineBag to the dynamic grid's content-provider interface by forwarding each fetch,
 * count, init and release call to it; release passes only the GameObject.
 */
using UnityEngine;

public class RefineBagContentProvider : IUIGridDynContentProvider {
	
	private RefineBag _content = null;
	public RefineBagContentProvider(RefineBag content)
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
		_content.ReleaseObj(go);
	}
	
}//end of class
