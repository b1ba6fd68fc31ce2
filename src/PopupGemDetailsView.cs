/*
 * Shows the gem sockets of one piece of equipment as a list. Show takes an EquipItem from
 * data[2][0], then sets the row count from the first value of its config's jewel list. The
 * renderer sorts each row into one of three states by its index. Rows below the hole count from
 * jewel[1] are punched. Among those, rows below the number of inlaid jewels show their jewel, and
 * the rest show as empty. All further rows are locked and show their unlock level.
 */
using FairyGUI;
using ILGame;
using System;
using UnityEngine;
using UI_Popup;
using UI_Public;
using Zero;
using BrinoVex;

public class PopupGemDetailsView : PopupBaseView
{
    public UI_PopupGemDetailsView m_view;

    /// <summary>
    /// Kept across Show calls, so a call without an item redraws the previous one.
    /// </summary>
    private EquipItem equipItem;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_PopupGemDetailsView>();
        m_view.m_gemDetailsList.itemRenderer = gemDetailsListOneRenderer;
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        // The item is expected as the first element of an object[] passed as data[2].
        if (data.Length > 2)
        {
            object[] tempData = data[2] as object[];
            if (tempData.Length != 0)
            {
                equipItem = tempData[0] as EquipItem;
            }
        }

        if (equipItem != null)
        {
            if (equipItem.EquipConfig.jewel.Count > 0)
            {
                // jewel[0] is the row count, and the renderer reads jewel[1] as the punched-hole
                // count. With jewel [4, 2] and one inlaid jewel, row 0 is inlaid, row 1 is empty,
                // and rows 2 and 3 are locked.
                m_view.m_gemDetailsList.numItems = equipItem.EquipConfig.jewel[0];
            }
            else
            {
                m_view.m_gemDetailsList.numItems = 0;
            }
        }
    }

    private void gemDetailsListOneRenderer(int index, GObject obj)
    {
        UI_gemItem item = obj as UI_gemItem;

        UI_gemHoleButton button = item.m_item as UI_gemHoleButton;
        //已经打孔了
        if (index < equipItem.EquipConfig.jewel[1])
        {
            //已经镶嵌
            if (index < equipItem.Jewels.Count)
            {
                item.m_isInlay.selectedIndex = 1;
                button.m_isInlay.selectedIndex = 1;
                // The config's place field is 1-based, while the colour controller index starts at
                // 0.
                button.m_isGemColorCon.selectedIndex = equipItem.Jewels[index].JewelConfig.place - 1;
                //名字暂行描述
                item.m_name.text = equipItem.Jewels[index].ItemName;
                // Each attribute pair assigns m_attriText.text afresh rather than appending, so
                // the text left after the loop comes from the last pair.
                var attriSet = equipItem.Jewels[index].ItemAttrs.GetEnumerator();
                while (attriSet.MoveNext())
                {
                    item.m_attriText.text = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attriSet.Current.Key).chinese) + HotSingleton<BagModel>.Ins.showAddOrSub(attriSet.Current.Value, true, equipItem.Jewels[index]);
                }
                attriSet.Dispose();
            }
            //未镶嵌
            else
            {
                item.m_isInlay.selectedIndex = 0;
                button.m_isInlay.selectedIndex = 0;
                item.m_name.text = FGUIUtils.FormatStringByLangID(20184);
            }
        }
        //未打孔
        else
        {
            // Controller index 2 is the locked state. The hole number passed for the unlock level
            // is index + 1, so it is 1-based.
            item.m_isInlay.selectedIndex = 2;
            button.m_isInlay.selectedIndex = 2;
            item.m_name.text = FGUIUtils.FormatStringByLangID(20150,
                HotSingleton<ConfigEquipMgr>.Ins.getGemHoleUnLockLevel(equipItem.EquipConfig.id, index + 1).ToString());
        }
    }
}
