using UnityEngine;

/// <summary>
/// If you want to be able to attach items to specific spots on your characters, you need to create attachment points.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot = InvBaseItem.Slot.None;
	
	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Attach the specified item to this socket.
	/// </summary>

	public GameObject Attach (GameObject prefab)
	{
		// Attaching the same prefab again keeps the existing child rather than creating another.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			// The previous model is destroyed before any new one is created. Passing null just
			// clears the socket.
			if (mChild != null) Destroy(mChild);

			if (mPrefab != null)
			{
				var t = transform;
				
				mChild = Instantiate(mPrefab, t.position, t.rotation) as GameObject;
				var ct = mChild.transform;
				ct.parent = t;
				// Resetting the local transform makes the model sit exactly on the socket and
				// inherit its scale.
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
