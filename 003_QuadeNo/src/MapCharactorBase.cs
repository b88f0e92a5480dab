/*
 * Base for map actors such as the hero, other players, NPCs and buildings. Unity's Awake calls the
 * subclass OnAwake, which sets the type, and Start enables an attached NavMeshAgent and then calls
 * OnStart. Move gives the agent a destination and speed and marks the actor Moving. OnUpdate is
 * not a Unity message, so it runs only when something calls it; it waits until the agent is within
 * its stopping distance, then returns to Standing, plays Idle and fires the reach-target delegate.
 * StopMove ends a move without firing that delegate, and for the hero both paths switch the
 * SmoothFollow camera mode.
 */
using UnityEngine;

public abstract class MapCharactorBase : MonoBehaviour {

	public delegate void MoveToTargetDelegate(MapCharactorBase oneChar);
	
	public enum EMapCharType {
		None,
		Hero, //主角
		OtherPlayer, //其他玩家
		NPC, //NPC角色
		Building, //地图建筑
	}
	
	public enum EMapCharMoveState {
		Standing,
		Moving,
	}
	
	public enum EMapCharAnim {
		None,
		Idle,
		RandomIdle,
		Walk,
	}
	
	// 位移动画播放速度
	protected float nowSpeedRatio = 1f;
	// 到达点目的地点判定距离
	public const float REACH_RANGE = 10f;
	
	// 人物移动速度基础值
	protected float nowMoveSpeed = 8f;
	
	/// <summary>
	/// Stays None until a subclass's OnAwake sets it.
	/// </summary>
	protected EMapCharType type;
	
	/// <summary>
	/// 角色类型, 由子类在OnAwake回调中初始化
	/// </summary>
	public EMapCharType CharType {
		get {
			return type;
		}
	}
	
	/// <summary>
	/// 每个子类自己实现初始化行为
	/// </summary>
	public abstract void OnAwake();

	/// <summary>
	/// 每个子类照着自己的参数需求初始化
	/// </summary>
	public abstract void Init(object param);
	
	public abstract void PlayAnim(EMapCharAnim anim);
	
	// 导航类
	private UnityEngine.NavMeshAgent m_NavMeshAgent;
	/// <summary>
	/// Only one callback is held, and each SetMoveToTargetDelegate call replaces the previous one.
	/// </summary>
	private MoveToTargetDelegate reachTargetDelegate;
	protected EMapCharMoveState state = EMapCharMoveState.Standing;
	
	public virtual void OnStart() {
	}
	
	// 调整朝向
	public virtual void AdjustDir(bool right) {
	}

	void Awake() {
		OnAwake();
	}
	
	void Start() {
		if (navMeshAgent != null) {
			navMeshAgent.enabled = true;
		}
		OnStart();
	}

	private UnityEngine.NavMeshAgent navMeshAgent {
		get {
			// The lookup is cached once found, but while no agent is attached GetComponent runs
			// again on every access.
			if (m_NavMeshAgent == null) m_NavMeshAgent = gameObject.GetComponent<UnityEngine.NavMeshAgent>();
			
			return m_NavMeshAgent;
		}
	}
	
	/// <summary>
	/// 计算移动终点
	/// </summary>
	/// <value>The end position.</value>
	public Vector3 EndPosition {
		get {
			// With no agent or no path, the current local position counts as the end point.
			if (navMeshAgent != null && navMeshAgent.hasPath) {
				return navMeshAgent.pathEndPosition;
			}
			return transform.localPosition;
		}
	}
	
	public void SetMoveToTargetDelegate(MoveToTargetDelegate del) {
		reachTargetDelegate = del;
	}

	private object movePurpose;

	public object NowMovePurpose {
		get {
			return movePurpose;
		}
	}
	
	/// <summary>
	/// move to targetPos, if no enabled agent return (0, 0, 0)
	/// </summary>
	/// <param name="targetPos">target position</param>
	public Vector3 Move(Vector3 targetPos, object purpose, bool moveToNPC, float speedRatio) {
		// Purpose, speed ratio and Moving state are set even when no usable agent exists, in which
		// case nothing moves and the result is Vector3.zero.
		movePurpose = purpose;
		nowSpeedRatio = speedRatio;
		state = EMapCharMoveState.Moving;
		if (navMeshAgent != null && navMeshAgent.enabled) {
			navMeshAgent.SetDestination(targetPos);
			navMeshAgent.Resume();
			// Speed is the ratio times the base 8, e.g. 1.5 gives 12.
			navMeshAgent.speed = speedRatio * nowMoveSpeed;
			if (moveToNPC) {
				// A stopping distance of 3 halts the actor short of an NPC's position, and 0 means
				// walking to the exact point.
				navMeshAgent.stoppingDistance = 3f;
			} else {
				navMeshAgent.stoppingDistance = 0;
			}
			PlayAnim(EMapCharAnim.Walk);
			if (type == EMapCharType.Hero && SmoothFollow.Instance != null) {
				SmoothFollow.Instance.SetCameraPos(false);
			}
			return navMeshAgent.pathEndPosition;
		}
		return Vector3.zero;
	}
	
	public void StopMove() {
		// Does nothing while Standing, so repeated calls do not replay Idle or move the camera
		// again.
		if (state != EMapCharMoveState.Standing) {
			if (navMeshAgent != null) {
				navMeshAgent.Stop();
			}
			state = EMapCharMoveState.Standing;
			nowSpeedRatio = 1f;
			PlayAnim(EMapCharAnim.Idle);
			if (type == EMapCharType.Hero && SmoothFollow.Instance != null) {
				SmoothFollow.Instance.SetCameraPos(true);
			}
		}
	}
	
	public virtual void OnUpdate(float delta) {
		if (state == EMapCharMoveState.Moving && navMeshAgent != null) {
			// While pathPending is true, remainingDistance does not yet belong to the new path, so
			// arrival is checked only after the path is ready.
			if (navMeshAgent.enabled && !navMeshAgent.pathPending
				&& navMeshAgent.remainingDistance <= navMeshAgent.stoppingDistance
			) {
				state = EMapCharMoveState.Standing;
				nowSpeedRatio = 1f;
				PlayAnim(EMapCharAnim.Idle);
				if (type == EMapCharType.Hero && SmoothFollow.Instance != null) {
					SmoothFollow.Instance.SetCameraPos(true);
				}
				// The delegate fires after the state is reset, so a callback that calls Move
				// starts a new move that stays Moving.
				if (reachTargetDelegate != null) {
					reachTargetDelegate(this);
				}
			} else {
				// Faces right when the next steering point lies at a larger x than the actor, and
				// left otherwise.
				if (navMeshAgent.steeringTarget.x - transform.localPosition.x > 0) {
					AdjustDir(true);
				} else {
					AdjustDir(false);
				}
			}
		}
	}
}
