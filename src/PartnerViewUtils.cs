/*
 * Static helpers shared by partner views. FillPartnerItem draws a partner cell's portrait, name,
 * level or unlock hint and red point. GetUseItemDatas gathers bag items whose factionName contains
 * a given group into UseItemData entries keyed by bind state and config id.
 */
using System;
using System.Collections.Generic;
using ILGame;
using UI_Partner;
using UnityEngine;
using BrinoVex;

public class PartnerViewUtils
{
    /// <summary>
    /// Stores the partner in item.data and wraps the cell in a new HeadButton on every call. An
    /// unlocked partner shows text 73098 formatted with reborn level and level. A locked one shows
    /// a hint chosen by unlock type; level types show 73099 when isCanUnLock is set, otherwise
    /// 20511 with the first two unlockEvent values.
    /// </summary>
    public static void FillPartnerItem(UI_PartnerItem item, Partner partner)
    {
        item.data = partner;
        HeadButton btn = new HeadButton(item.m_item);
        btn.SetBdg(partner.ConfigModel.background);
        btn.SetBody(partner.ConfigModel.body);
        btn.SetEye(partner.ConfigModel.eye);
        btn.SetHair(partner.ConfigModel.hair);
        btn.SetMouth(partner.ConfigModel.mouth);
        btn.SetNose(partner.ConfigModel.nose);
        item.m_partberType.text = FGUIUtils.GetStringByLangID(partner.Config.typeDescription);
        item.m_name.text = partner.Name;
        item.m_battleState.selectedIndex = partner.IsGoBattle ? 1 : 0;

        if (partner.IsUnLock)
            item.m_lv.text = FGUIUtils.FormatStringByLangID(73098, partner.RebornLv, partner.Lv);
        else
        {
            // An unlock type not listed here leaves the cell's previous level text in place.
            switch (partner.UnlockType)
            {
                    case PartnerUnlockOperate.Level:
                    case PartnerUnlockOperate.LvAndItem:
                        if (partner.isCanUnLock){
                            item.m_lv.text = FGUIUtils.FormatStringByLangID(73099);
                        }
                        else
                        {
                            item.m_lv.text = FGUIUtils.FormatStringByLangID(20511, partner.Config.unlockEvent[0],partner.Config.unlockEvent[1]);
                        }
                        break;
                    case PartnerUnlockOperate.Vip:
                    case PartnerUnlockOperate.BigVip:
                        item.m_lv.text = FGUIUtils.GetStringByLangID(20515);
                        break; 
                    case PartnerUnlockOperate.Payment:
                        item.m_lv.text = FGUIUtils.GetStringByLangID(20514);
                        break;
                    case PartnerUnlockOperate.LimitAcitvity:
                        item.m_lv.text = FGUIUtils.GetStringByLangID(20513);
                        break;
                    case PartnerUnlockOperate.ItemPrice:
                        item.m_lv.text = FGUIUtils.GetStringByLangID(20512);
                        break;
                    case PartnerUnlockOperate.MainTaskId:
                        item.m_lv.text = FGUIUtils.GetStringByLangID(partner.Config.prompt);
                        break;
                    case PartnerUnlockOperate.None:
                        item.m_lv.text = "";
                        break;
            }
        }

        SetPartnerRed(item, partner);
    }

    public static void SetPartnerRed(UI_PartnerItem item, Partner partner)
    {
        // The red point shows if any one of the unlock, experience item or reborn item checks is
        // true.
        item.m_redpoint.visible = partner.UnlockRed() || partner.ExpItemRed() || partner.RebronItemRed();
    }

    /// <summary>
    /// Matching uses string Contains, so a group name also matches longer faction names containing
    /// it. Entries appear in the order their key is first met in the bag dictionary, and the list
    /// is empty when nothing matches.
    /// </summary>
    public static List<UseItemData> GetUseItemDatas(string factionName)
    {
        var itemDic = BagModel.Ins.GetBagItemDic();
        var useItemDatas = new List<UseItemData>();
        Dictionary<int, int> itemArrayIdDic = new Dictionary<int, int>();
        foreach (var kv in itemDic)
        {
            BagItem item = kv.Value;
            ConfigItemVO config = item.Config;
            if (config != null && config.factionName.Contains(factionName))
            {
                // Bound and unbound stacks of one config stay separate: Bind 1 with ConfigId 2005
                // gives key 10002005, while Bind 0 gives 2005.
                int itemKey = item.Bind * 10000000 + item.ConfigId;
                int index;
                if (!itemArrayIdDic.TryGetValue(itemKey, out index))
                {
                    index = useItemDatas.Count;
                    useItemDatas.Add(new UseItemData(item.ConfigId));
                    itemArrayIdDic[itemKey] = index;
                }
                UseItemData useItemData = useItemDatas[index];
                // Counts from every bag entry with the same key are summed, and each entry's id is
                // kept for later use.
                useItemData.num += item.Count;
                useItemData.bagIds.Add(item.Id);

            }
        }

        return useItemDatas;
    }
}
