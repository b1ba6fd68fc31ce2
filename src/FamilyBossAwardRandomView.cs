/*
 * Popup that shows one entry of a family elite monster drop config. Init must run first so that
 * m_view is bound. Show expects data as [int, TipsType, object[]], where the inner array holds a
 * click target GObject, a ConfigFamilyEliteMonsterDropVO and an index. It fills the name, the
 * description and a public item frame from that index. The item icon is picked by the
 * RandomDropRank value at that index.
 */
using FairyGUI;
using ILGame;
using UI_Family;
using UI_Public;

public class FamilyBossAwardRandomView : PopupBaseView
{
    UI_FamilyBossAwardRandomView m_view;
    TipsType m_tipsType;
    GObject m_clickTarget;
    ConfigFamilyEliteMonsterDropVO dropVo;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_FamilyBossAwardRandomView>();
    }

    public override void Show(params object[] data)
    {
        if (data == null || data.Length < 3) return;
        int type = (int)data[0];
        m_tipsType = (TipsType)data[1];
        object[] objData = data[2] as object[];
        if (objData == null || objData.Length == 0) return;
        // The click target is stored even when the checks below fail and the view is left as it
        // was.
        if (objData[0] is GObject) { m_clickTarget = objData[0] as GObject; }
        // The inner array needs at least three entries with a drop VO at slot 1. Otherwise Show
        // returns before anything is drawn.
        if (objData.Length <= 2 || !(objData[1] is ConfigFamilyEliteMonsterDropVO)) return;
        dropVo = objData[1] as ConfigFamilyEliteMonsterDropVO;
        // This index is used across the parallel name, Des and RandomDropRank arrays of the same
        // VO.
        int index = (int)objData[2];

        m_view.m_name.text = FGUIUtils.FormatStringByLangID(dropVo.name[index]);
        m_view.m_desText.title = FGUIUtils.FormatStringByLangID(dropVo.Des[index]);
        UI_ItemPublicFrame UI_PHItem = m_view.m_item as UI_ItemPublicFrame;
        UI_PHItem.m_qualityCon.selectedIndex = 7;
        UI_PHItem.m_bindCtrl.selectedIndex = 0;
        UI_PHItem.m_isMaxCount.selectedIndex = 0;
        UI_PHItem.m_num.SetVar("num", "").FlushVars();
        // Rank 1, rank 2 and any other rank each show their own fixed item icon.
        if (dropVo.RandomDropRank[index] == 1)
        {
            FGUIUtils.ShowItemIcon(UI_PHItem.m_itemIcon, 57712, IconType.PropItem);
        }
        else if (dropVo.RandomDropRank[index] == 2)
        {
            FGUIUtils.ShowItemIcon(UI_PHItem.m_itemIcon, 57758, IconType.PropItem);
        }
        else
        {
            FGUIUtils.ShowItemIcon(UI_PHItem.m_itemIcon, 57714, IconType.PropItem);
        }
    }
}
