using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu ("Image Effects/Displacement/Twirl")]
public class TwirlEffect : ImageEffectBase
{	
	public Vector2 radius = new Vector2(0.3f, 0.3f);
	public float angle = 50.0f;	
	public Vector2 center = new Vector2(0.5f, 0.5f);
	
	// Called by the camera to apply the image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		// Same call as the vortex effect; only the default radius differs, 0.3 here.
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
	}
}
