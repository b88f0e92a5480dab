/// <summary>
/// One line of the credits scroll.
/// </summary>
public class ThankListTemplate
{
    public string text;
    public string fontColor;
    public uint fontSize;
    public uint space;
}
