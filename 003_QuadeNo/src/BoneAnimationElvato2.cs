using UnityEngine;

/// <summary>
/// The bone animation of the warrior models made with the second tool version: plays like
/// BoneAnimationElvato and also keeps the name of the shader the model is drawn with.
/// </summary>
public class BoneAnimationElvato2 : BoneAnimationElvato
{
	public string CharShaderName = string.Empty;
}
