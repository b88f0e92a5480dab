// Stand-in for Unity's engine: the enums that scripts name.
namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		None,
		/// <summary>
		/// Escape is 1 here, 27 in Unity.
		/// </summary>
		Escape,
		Home
	}

	public enum WrapMode
	{
		Default,
		Once,
		Loop
	}

	public enum CameraClearFlags
	{
		Skybox,
		Nothing
	}

	public enum TextureFormat
	{
		ARGB32
	}

	public enum FullScreenMovieControlMode
	{
		Hidden
	}

	public enum FullScreenMovieScalingMode
	{
		AspectFit
	}
}
