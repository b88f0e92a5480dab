/*
 * Moves this object after a target in each LateUpdate. The position eases toward the target's
 * world position plus wantedPos, and the local Euler angles ease toward wantedRot. Each axis uses
 * Lerp weighted by damping times deltaTime and snaps once all three axes are within minDistance.
 * SetCameraPos chooses the stand pair or the move pair for those targets. Awake applies the move
 * pair, and setting reset reapplies the current choice on the next frame so that edited offsets
 * take effect.
 */
using UnityEngine;


public class SmoothFollow : MonoBehaviour {
    /// <summary>
    /// Set in Awake; the most recent SmoothFollow replaces any earlier one.
    /// </summary>
    private static SmoothFollow instance;
    // 坐标
	public Vector3 CameraInitPos = new Vector3(0f, 4f, 16f);
	public Vector3 PlayerCameraPos = new Vector3(0f, 4f, 12f);
	public Vector3 MoveCameraRotation = new Vector3(6f,180f, 0f);
	public Vector3 StandCameraPos = new Vector3(0f, 4f, 12f);
	public Vector3 StandCameraRotation = new Vector3(6f, 180f, 0f);
    public Transform target;
		
    /// <summary>
    /// The Lerp weight is damping times deltaTime, clamped to 1 by Mathf.Lerp. At 50 fps, x gets
    /// 100 × 0.02 = 2 and snaps to the target, while z gets 5 × 0.02 = 0.1 and closes 10% of the
    /// gap each frame.
    /// </summary>
    private float xDamping = 100f;
    private float yDamping = 100f;
    private float zDamping = 5f;
    /// <summary>
    /// A shared threshold for position units and rotation degrees.
    /// </summary>
    private float minDistance = 0.1f;
	
    private float xRotDamping = 10f;
    private float yRotDamping = 10f;
    private float zRotDamping = 5f;
    bool bLookat = true;
	
    /// <summary>
    /// A one-shot flag: LateUpdate reapplies SetCameraPos and then clears it.
    /// </summary>
    public bool reset;
    public bool useStandCamera;
	
	private Vector3 wantedPos;
	private Vector3 wantedRot;
    
    public static SmoothFollow Instance
    {
        get
        {
            return instance;
        }
    }
    void Awake () 
	{
        instance = this;
        SetCameraPos(false);
    }

    /// <summary>
    /// Jumps at once to the target plus CameraInitPos with no easing; later LateUpdates ease back
    /// toward wantedPos. target must be set.
    /// </summary>
    public void SetToInitPos()
    {
        float x = target.position.x + this.CameraInitPos.x;
        float y = target.position.y + this.CameraInitPos.y;
        float z = target.position.z + this.CameraInitPos.z;
		transform.position = new Vector3(x,y,z);
    }
    
    // 设置相机坐标和沿方向
    public void SetCameraPos(bool standCamera = false)
    {
		// Only the targets change here; the object moves to them over the following frames.
		useStandCamera = standCamera;
		if (useStandCamera)
		{
			this.wantedPos = this.StandCameraPos;
			this.wantedRot = this.StandCameraRotation;
		}
		else
		{
        	this.wantedPos = this.PlayerCameraPos;
        	this.wantedRot = this.MoveCameraRotation;
		}
    }
	
    [AddComponentMenu("Camera-Control/Smooth Follow")]  
    void LateUpdate () 
	{
        if (!target)
        {
            return;
        }
        if ( this.reset )
        {
			this.SetCameraPos(this.useStandCamera);	
			this.reset = false;			
        }

        PosChange();
        RotChange();

    }

    /// <summary>
    /// 设置位置，在update中调用
    /// </summary>
    void PosChange()
    {
        float x = target.position.x + this.wantedPos.x;
        float y = target.position.y + this.wantedPos.y;
        float z = target.position.z + this.wantedPos.z;

        float nx = transform.position.x;
        float ny = transform.position.y;
        float nz = transform.position.z;

        // An exact match means there is nothing to do this frame.
        if (x.Equals(nx) && y.Equals(ny) && z.Equals(nz))
        {
            return;
        }

        // When all three axes are within minDistance, snap exactly instead of lerping toward the
        // target indefinitely.
        if (Mathf.Abs(x - nx) < minDistance && Mathf.Abs(y - ny) < minDistance && Mathf.Abs(z - nz) < minDistance)
        {
            nx = x;
            ny = y;
            nz = z;

			transform.position = new Vector3(nx, ny, nz);            
        }
        else
        {
            float dt = Time.deltaTime;
            nx = Mathf.Lerp(nx, x, xDamping * dt);
            ny = Mathf.Lerp(ny, y, yDamping * dt);
            nz = Mathf.Lerp(nz, z, zDamping * dt);
			
			transform.position = new Vector3(nx, ny, nz);   
        }
    }

    /// <summary>
    /// 设置方向， 在update中调用
    /// </summary>
    void RotChange()
    {
        // Angles are interpolated as plain numbers per axis, each with its own damping.
        float nrx = transform.localEulerAngles.x;
        float nry = transform.localEulerAngles.y;
        float nrz = transform.localEulerAngles.z;

        if (this.wantedRot.x.Equals(nrx) && this.wantedRot.y.Equals(nry) && this.wantedRot.z.Equals(nrz))
        {
            return;
        }
        if (Mathf.Abs(wantedRot.x - nrx) < minDistance && Mathf.Abs(wantedRot.y - nry) < minDistance && Mathf.Abs(wantedRot.z - nrz) < minDistance)
        {
            nrx = wantedRot.x;
            nry = wantedRot.y;
            nrz = wantedRot.z;
			
			transform.localEulerAngles = new Vector3(nrx,nry,nrz);
        }
        else
        {
            float dt = Time.deltaTime;
            nrx = Mathf.Lerp(nrx, wantedRot.x, xRotDamping * dt);
            nry = Mathf.Lerp(nry, wantedRot.y, yRotDamping * dt);
            nrz = Mathf.Lerp(nrz, wantedRot.z, zRotDamping * dt);
			
			transform.localEulerAngles = new Vector3(nrx,nry,nrz);
        }
    }
}
