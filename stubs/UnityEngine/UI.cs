// Stand-in for Unity's engine: the UnityEngine.UI namespace, which one script imports and none uses.
namespace UnityEngine.UI
{
	public static class Placeholder
	{
	}
}
