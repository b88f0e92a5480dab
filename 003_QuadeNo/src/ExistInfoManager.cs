using System.Collections.Generic;
using data;

/// <summary>
/// The items got since the player last looked at their bag: new warrior souls and other new
/// template items, for the "new" marks of the menus.
/// </summary>
public class ExistInfoManager
{
    private static ExistInfoManager instance;

    public static ExistInfoManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ExistInfoManager();
            }

            return instance;
        }
    }

    public List<uint> newTemplates = new List<uint>();

    private List<uint> checkSoulIds = new List<uint>();

    /// <summary>
    /// Marks a template item just got as new; a warrior soul counts among the new souls.
    /// </summary>
    public void CheckTemplate(uint templateId)
    {
        List<uint> list = newTemplates;
        ItemBase item = ConfigInstance.Instance().GetItem(templateId);
        if (item != null)
        {
            BagTypeConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_BagType) as BagTypeConfig;
            BagTypeTemplate template = config.GetBagTypeTemplate(item.ItemType);
            if (template != null && template.bagType == (uint)EBagType.BagType_WarriorSouls)
            {
                list = checkSoulIds;
            }
        }

        if (!list.Contains(templateId))
        {
            list.Add(templateId);
        }
    }

    public bool HasNewTemplate()
    {
        return newTemplates.Count > 0;
    }

    public bool hasNewWarriorSoul()
    {
        return checkSoulIds.Count > 0;
    }

    public int NewWarriorSoulNum
    {
        get { return checkSoulIds.Count; }
    }

    public void ClearCheckSoulIds()
    {
        checkSoulIds.Clear();
    }
}
