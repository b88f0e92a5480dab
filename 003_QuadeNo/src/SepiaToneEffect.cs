/*
 * Passes each rendered camera frame through the inherited effect material into the destination.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu ("Image Effects/Color Adjustments/Sepia Tone")]
public class SepiaToneEffect : ImageEffectBase
{
	void OnRenderImage (RenderTexture source, RenderTexture destination) {		
		Graphics.Blit(source, destination, material);	
	}
}
