using System.Collections.Generic;
using QuadeNo;

/// <summary>
/// The credits scroll, parsed from its text (文本, 颜色 as an NGUI hex colour, 字号, 间距 in pixels).
/// </summary>
public class ThankListConfig : QuadeNoConfigBase
{
    private List<ThankListTemplate> credits = new List<ThankListTemplate>();

    public ThankListConfig(string name) : base(name) {}

    public override bool LoadConfigFromText(string text)
    {
        FxConfig config = new FxConfig();
        if (!config.LoadConfigFromText(text))
        {
            return false;
        }
        credits.Clear();
        for (int i = 0; i < config.GetCount(); ++i)
        {
            ThankListTemplate line = new ThankListTemplate();
            line.text = config.GetString(i, "文本");
            line.fontColor = config.GetString(i, "颜色");
            line.fontSize = uint.Parse(config.GetString(i, "字号"));
            line.space = uint.Parse(config.GetString(i, "间距"));
            credits.Add(line);
        }
        return true;
    }

    public List<ThankListTemplate> GetCredits()
    {
        return credits;
    }
}
