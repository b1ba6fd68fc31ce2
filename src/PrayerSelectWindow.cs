/*
 * Pick-one dialog for a prayer reward slot. Show reads a PrayerSelectData, picks the selectable
 * reward rows from the brave or daily prayer config, and fills the gift list. Each gift row stores
 * its config id, and clicking a row writes that id into the caller's SelectedConfigIdList slot at
 * once. The use button broadcasts the updated data and closes; the close button puts back the id
 * saved when Show ran.
 */
using System.Collections.Generic;
using UI_Privilege;
using UI_Public;
using UnityEngine;
using BrinoVex;
using ILGame;
using FairyGUI;


public class PrayerSelectWindow : UIWindowBase
{
    public override string name
    {
        get { return "SelectGiftItemWindow"; }
    }

    public override string Package
    {
        get { return "UI_Privilege"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Top; }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    private UI_SelectGiftItemWindow window;
    private PrayerSelectData m_selectData;

    private List<ConfigPrayBraveVO> m_braveList;
    private List<ConfigPrayDailyVO> m_dailyList;

    /// <summary>
    /// Rows of selectable rewards; in each row [0] is the item config id and [2] is passed to
    /// CreateItemData as its second argument.
    /// </summary>
    private List<List<int>> m_selectedList;
    private int m_prevSelectedId;
    public override void Init()
    {
        window = getUiWindow<UI_SelectGiftItemWindow>();

        window.m_giftList.itemRenderer = _ItemRenderer;

        window.m_useBtn.onClick.Add(_NotifySelectItem);
        window.m_closeBtn.onClick.Add(onClickCloseBtn);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        m_selectData = data[0] as PrayerSelectData;
        // SelectIndex is 1-based, so slot 1 maps to list index 0.
        m_prevSelectedId = m_selectData.SelectedConfigIdList[m_selectData.SelectIndex - 1];

        // Index 1 reads the brave prayer configs; any other Index reads daily configs of type
        // Index - 1, so Index 3 reads type 2.
        if (m_selectData.Index == 1)
        {
            m_braveList = ConfigPrayBraveMgr.Ins.getActiveList();
            if (m_selectData.SelectIndex == 1)
            {
                m_selectedList = m_braveList[m_selectData.ItemIndex].selectiveReward1;
            }
            else
            {
                m_selectedList = m_braveList[m_selectData.ItemIndex].selectiveReward2;
            }
        }
        else
        {
            m_dailyList = ConfigPrayDailyMgr.Ins.getListByType(m_selectData.Index - 1);
            // Slots 1, 2 and 3 map to selectiveReward, selectiveReward1 and selectiveReward2; any
            // other value leaves m_selectedList as it was.
            switch (m_selectData.SelectIndex)
            {
                case 1:
                    m_selectedList = m_dailyList[m_selectData.ItemIndex].selectiveReward;
                    break;
                case 2:
                    m_selectedList = m_dailyList[m_selectData.ItemIndex].selectiveReward1;
                    break;
                case 3:
                    m_selectedList = m_dailyList[m_selectData.ItemIndex].selectiveReward2;
                    break;
            }
        }

        window.m_giftList.numItems = m_selectedList.Count;
    }

    private void _ItemRenderer(int index, GObject obj)
    {
        UI_GiftSelectItem sourceItem = obj as UI_GiftSelectItem;
        UI_PublicItem item = sourceItem.m_item as UI_PublicItem;
        Item itemData = FGUIUtils.CreateItemData(m_selectedList[index][0],m_selectedList[index][2]);
        FGUIUtils.SetPublicItem(item, itemData);
        sourceItem.title = itemData.ItemName;
        sourceItem.data = m_selectedList[index][0];

        sourceItem.selected = false;
        // A gift is marked selected if its id is in any slot, including the slot being edited.
        // Selected gifts are disabled, so one id cannot fill two slots.
        if (m_selectData.SelectedConfigIdList != null && m_selectData.SelectedConfigIdList.Count > 0)
        {
            for (int i = 0; i < m_selectData.SelectedConfigIdList.Count; i++)
            {
                if (m_selectData.SelectedConfigIdList[i] == m_selectedList[index][0])
                {
                    sourceItem.selected = true;
                }
            }
        }
        sourceItem.enabled = !sourceItem.selected;
        
        sourceItem.onClick.Add(_OnClickItem);
    }

    private void _OnClickItem(EventContext context)
    {
        int itemData = (int)context.sender.data;
        // This writes into the list held by the PrayerSelectData passed to Show, so the caller's
        // data changes before Use is pressed.
        m_selectData.SelectedConfigIdList[m_selectData.SelectIndex - 1] = itemData;
    }

    private void _NotifySelectItem()
    {
        // Listeners get the same PrayerSelectData instance, with the slot already updated by the
        // click.
        EventID.ACTIVITY_SELECT_Prayer_UPDATE.gameEventNotifyAll(m_selectData);
        WindowManager.Instance.Close<PrayerSelectWindow>();
    }

    private void onClickCloseBtn()
    {
        // Closing restores this slot to its value when the window opened, undoing any click made in
        // this window.
        m_selectData.SelectedConfigIdList[m_selectData.SelectIndex - 1] = m_prevSelectedId;
        WindowManager.Instance.Close<PrayerSelectWindow>();
    }
}
