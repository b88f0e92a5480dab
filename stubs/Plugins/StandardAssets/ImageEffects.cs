// Stand-in for Unity Standard Assets' ImageEffects: helpers shared by the image effects.
using UnityEngine;

public static class ImageEffects
{
	/// <summary>
	/// Draws source into destination through the distortion material (rendering is inert here: a blit).
	/// </summary>
	public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
	{
		Graphics.Blit(source, destination, material);
	}
}
