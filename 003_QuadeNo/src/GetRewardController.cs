/*
 * Turns a loot reward message into a scrollable list of reward tiles, one tile per item template
 * plus one per shown parameter award. Awake stores the singleton, finds the "reward" scroll and
 * wires the close button, so it must run before InitRewardInfo, which reads that scroll.
 * InitRewardInfo first tallies counts by template id across all the reward lists, then creates an
 * item tile for each tally, then adds parameter tiles, and finally repositions the grid. Item
 * tiles carry their item id on their button so that OnClickOneItem can open the item view.
 */
using System.Collections.Generic;
using UnityEngine;
using data;

public class GetRewardController : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null while no panel exists.
    /// </summary>
    static GetRewardController instance;
    public static GetRewardController Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("reward");

        // Clicks on the close button are sent as an OnClickClose message to this panel's own game
        // object.
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickClose";
    }

    SpriteLink spriteLink;
    ScrollList scroll;

    public void InitRewardInfo(data.PBLootReward reward)
    {
        if (reward != null)
        {
            // Maps template id to display count. Ids from every list share this one dictionary, so
            // the same id found in two lists ends up on a single tile with the summed count.
            Dictionary<uint, uint> dicReward = new Dictionary<uint, uint>();

            //base items...
            for (int i = 0; i < reward.equips.Count; i++)
            {
                // Each equip counts as one, so three equips with template 7 leave dicReward[7] =
                // 3.
                uint id = reward.equips[i].template_id;
                if (!dicReward.ContainsKey(id))
                {
                    dicReward[id] = 1;
                }
                else
                {
                    dicReward[id] += 1;
                }
            }

            for (int i = 0; i < reward.form_book.Count; i++)
            {
                uint id = reward.form_book[i].template_id;
                if (!dicReward.ContainsKey(id))
                {
                    dicReward[id] = 1;
                }
                else
                {
                    dicReward[id] += 1;
                }
            }
            for (int i = 0; i < reward.org_air.Count; i++)
            {
                uint id = reward.org_air[i].template_id;
                if (!dicReward.ContainsKey(id))
                {
                    dicReward[id] = 1;
                }
                else
                {
                    dicReward[id] += 1;
                }
            }
            for (int i = 0; i < reward.skill.Count; i++)
            {
                uint id = reward.skill[i].template_id;
                if (!dicReward.ContainsKey(id))
                {
                    dicReward[id] = 1;
                }
                else
                {
                    dicReward[id] += 1;
                }
            }
            for (int i = 0; i < reward.warrior_cards.Count; i++)
            {
                // Warrior cards are tallied by the template of their base warrior.
                uint id = reward.warrior_cards[i].base_warrior.template_id;
                if (!dicReward.ContainsKey(id))
                {
                    dicReward[id] = 1;
                }
                else
                {
                    dicReward[id] += 1;
                }
            }
            for (int i = 0; i < reward.words.Count; i++)
            {
                uint id = reward.words[i].template_id;
                if (!dicReward.ContainsKey(id))
                {
                    dicReward[id] = 1;
                }
                else
                {
                    dicReward[id] += 1;
                }
            }
            for (int i = 0; i < reward.template_awards.Count; i++)
            {
                uint id = reward.template_awards[i].template_id;
                if (!dicReward.ContainsKey(id))
                {
                    // Unlike the lists above, a template award adds its own num rather than one;
                    // starting at zero lets a first award of num 5 give exactly 5.
                    dicReward[id] = 0;
                }
                dicReward[id] += reward.template_awards[i].num;
            }

            //add to scroll...
            foreach (var rewardPair in dicReward.Keys)
            {
                uint num = dicReward[rewardPair];
                // A tally stays zero only when all its contributions were template awards with num
                // 0, and such ids get no tile.
                if (num == 0) continue;

                ItemBase tmpItem = ConfigInstance.Instance().GetItem(rewardPair);
                // Ids that the item config does not know are skipped silently, so they never
                // appear in the list.
                if (tmpItem == null) continue;
                GameObject go = UIHelper.AddChild(scroll.grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_060HuoDeDaoJu_Res));
                SpriteLink tmpSpriteLink = go.GetComponent<SpriteLink>();

                IconDynAtlasManager.Instance.SetSprite(tmpSpriteLink.GetPackedSprite("icon"), tmpItem.m_AtlasPath, tmpItem.m_SpriteName);
                UIHelper.SetQualitySpriteByQuality(tmpSpriteLink.GetPackedSprite("quality"), tmpItem.Quality);
                tmpSpriteLink.GetSpriteText("num").text = "" + num;

                // The tag is hidden first because only the types tested below show it; soul items
                // get one string id and the other listed item types get another.
                tmpSpriteLink.GetTransform("hun").gameObject.SetActive(false);
                if (tmpItem.ItemType == (uint)data.EItemType.SOUL)
                {
                    tmpSpriteLink.GetTransform("hun").gameObject.SetActive(true);
                    LanguageManager.Instance.SetSpriteTextWithStringId(tmpSpriteLink.GetSpriteText("fragment"), "acupoint.hun");
                }
                else if (tmpItem.ItemType == (uint)data.EItemType.EItemType_TELVAREL ||
                        tmpItem.ItemType == (uint)data.EItemType.EItemType_QI ||
                        tmpItem.ItemType == (uint)data.EItemType.EItemType_ZHAN ||
                        tmpItem.ItemType == (uint)data.EItemType.EItemType_SHEN ||
                        tmpItem.ItemType == (uint)data.EItemType.ITEM_TYPE_EQUIP)
                {
                    tmpSpriteLink.GetTransform("hun").gameObject.SetActive(true);
                    LanguageManager.Instance.SetSpriteTextWithStringId(tmpSpriteLink.GetSpriteText("fragment"), "static.lack");
                }

                // The name is wrapped in the colour prefix for the item's quality and the closing
                // "[-]" tag.
                LanguageManager.Instance.SetSpriteText(tmpSpriteLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(data.EItemQuality)tmpItem.Quality]
                                                                                            + tmpItem.m_ItemName + "[-]");


                UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(tmpSpriteLink.GetButton("btn").gameObject);
                btnMsg.target = gameObject;
                // The item id rides on the button so the shared OnClickOneItem handler can tell
                // which tile was pressed.
                btnMsg.data = tmpItem.ItemID;
                btnMsg.functionName = "OnClickOneItem";
            }

            //add the param rewards...
            for (int i = 0; i < reward.param_awards.Count; i++)
            {
                //the speak info is not for show. filter it!
                if (reward.param_awards[i].param_award_type == (uint)EParamAwardType.EParamAwardType_ADD_INFORMATION ||
                    reward.param_awards[i].value == 0)
                {
                    continue;
                }
                // Parameter awards are not tallied: each remaining entry gets its own tile, and
                // the tag stays hidden.
                GameObject go = UIHelper.AddChild(scroll.grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_060HuoDeDaoJu_Res));
                SpriteLink tmpSpriteLink = go.GetComponent<SpriteLink>();
                tmpSpriteLink.GetTransform("hun").gameObject.SetActive(false);

                UIHelper.InitRewardParamSprite(tmpSpriteLink.GetPackedSprite("icon"), (data.EParamAwardType)reward.param_awards[i].param_award_type);

                // Every parameter tile uses quality 1 for both the frame and the name colour, and
                // the name text is looked up using the enum member's name as the string id.
                UIHelper.SetQualitySpriteByQuality(tmpSpriteLink.GetPackedSprite("quality"), 1);

                //set the name...
                LanguageManager.Instance.SetSpriteText(tmpSpriteLink.GetSpriteText("name"),
                            Consts.ItemQualityColorStr[(data.EItemQuality)1] + LanguageManager.Instance.GetTextById(((data.EParamAwardType)reward.param_awards[i].param_award_type).ToString()) + "[-]");

                tmpSpriteLink.GetSpriteText("num").text = "" + reward.param_awards[i].value;
            }
        }
        // Runs even when reward is null, so the grid is laid out in either case.
        scroll.grid.Reposition();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    public void OnClickOneItem(GameObject go)
    {
        // Reads back the id stored on the tile's UIButtonMessage when the tile was built.
        uint itemId = (uint)go.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowItem(itemId);
    }

    void OnClickClose()
    {
        // Closes the dialog on the module anchor layer.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
}
