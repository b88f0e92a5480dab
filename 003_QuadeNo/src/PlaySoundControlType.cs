/// <summary>
/// When a sound effect plays: from an animation event or directly.
/// </summary>
public enum PlaySoundControlType
{
    Anim,
    Direct,
}
