// Stand-in for Unity Standard Assets' ImageEffectBase: the base of camera image effects, giving them a material made from their shader.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;

	private Material mMaterial;

	protected Material material
	{
		get
		{
			if (mMaterial == null)
				mMaterial = new Material(shader);
			return mMaterial;
		}
	}
}
