/// <summary>
/// When a SoundEffect plays on the animated object: as its animation starts or as it ends.
/// </summary>
public enum ItemState
{
	Start,
	End,
}
