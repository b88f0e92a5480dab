/*
 * A base MonoBehaviour for map-window hooks: it stores an object array from SetParams and offers
 * virtual callbacks that do nothing here, with the initial map position defaulting to the origin.
 */
using UnityEngine;

/// <summary>
/// 地图窗口逻辑扩展 初始化MapControl组件时添加相关组件，组件参见子类
/// </summary>
public class IMapControlExtend : MonoBehaviour {
	protected object[] mParams;
	
	public void SetParams(object[] objs) {
		mParams = objs;
	}
	
	public virtual Vector3 GetInitMapPos() {
		return Vector3.zero;
	}
	
	public virtual void OnLoadMapData() {
	}
	
	public virtual void OnDrawMap() {
	}
	
	public virtual void OnInitMapCharactors() {
	}
	
	public virtual void OnHeroMoveToTarget(MapCharactorBase oneChar) {
	}
	
	public virtual void OnLoadMapCompleted() {
	}
}
