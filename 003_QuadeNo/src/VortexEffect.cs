using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu ("Image Effects/Displacement/Vortex")]
public class VortexEffect : ImageEffectBase
{
	/// <summary>
	/// Larger default radius than twirl; the rendering call is otherwise identical.
	/// </summary>
	public Vector2 radius = new Vector2(0.4f, 0.4f);
	public float angle = 50.0f;	
	public Vector2 center = new Vector2(0.5f, 0.5f);
	
	// Called by the camera to apply the image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
	}
}
