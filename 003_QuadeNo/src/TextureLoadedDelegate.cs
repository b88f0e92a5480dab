/// <summary>
/// Called by ImageManager when an image is in an atlas: the atlas, the image's sprite name in it,
/// and the object the caller handed in.
/// </summary>
public delegate void TextureLoadedDelegate(UIAtlasDyn atlas, string spriteName, object obj);
