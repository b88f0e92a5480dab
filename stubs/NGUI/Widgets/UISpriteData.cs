// Stand-in for NGUI 3's UISpriteData: a sprite's name and its place in the atlas texture, in pixels from the top left.
public class UISpriteData
{
	public string name;
	public int x;
	public int y;
	public int width;
	public int height;
}
