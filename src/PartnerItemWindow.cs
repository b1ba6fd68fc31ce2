/*
 * Lets the player spend bag items on a partner, either for experience or for reincarnation,
 * depending on the operate value of the PartnerItemData passed to Show. refreshView builds two
 * virtual lists. The left list holds the partners that qualify for the mode, and the right list
 * holds usable items grouped by PartnerViewUtils.GetUseItemDatas. selectLeftIndex and
 * selectItemIndex track the two selections, with -1 meaning the list is empty, and they gate the
 * use and quick buttons. Partner and bag update events each rebuild the matching list, and button
 * clicks send ReqUseItem through bagProxy.
 */
using System;
using UI_Public;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Partner;
using UnityEngine;
using BrinoVex;

public class PartnerItemWindow : UIBaseViewMode
{
    /// <summary>
    /// Assigned in Init, so every other method relies on Init having run first.
    /// </summary>
    UI_PartnerItemWindow window;

    /// <summary>
    /// Set from the first Show argument. operate picks the mode, and select holds the partner id to
    /// preselect, which onLeftItemSelect overwrites.
    /// </summary>
    PartnerItemData currentData = null;

    /// <summary>
    /// Index into m_itemList.data of the chosen item group, or -1 when the group list is empty.
    /// </summary>
    int selectItemIndex;
    /// <summary>
    /// Index into m_partnerList.data of the chosen partner, or -1 when no partner qualifies.
    /// </summary>
    int selectLeftIndex;

    public override string name
    {
        get { return "PartnerItemWindow"; }
    }

    public override string Package
    {
        get { return "UI_Partner"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Middle; }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            // A new list is built on each read, naming UI_Public, whose pop frame supplies the
            // background and close button.
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override void Init()
    {
        base.Init();

        window = getUiWindow<UI_PartnerItemWindow>();

        initView();
    }
    public override void AddListener()
    {
        base.AddListener();
        // Each update event rebuilds only its own list; RemoveListener detaches the same method
        // groups.
        EventDispatcher.AddEventListener(EventID.PartnerList_Update, onPartnerUpdateCallback);
        EventDispatcher.AddEventListener(EventID.BagList_Update, onItemUpdateCallback);

    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.PartnerList_Update, onPartnerUpdateCallback);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, onItemUpdateCallback);

        base.RemoveListener();
    }

    /// <summary>
    /// Wires handlers once. Both lists are virtual, so cells are recycled, and the renderers must
    /// rebind state and click handlers on every render.
    /// </summary>
    void initView()
    {
        window.m_background.As<UI_PublicPopFrame>().m_closeButton.onClick.Add(onBtnCloseClick);
        window.m_partnerList.itemRenderer = renderLeftListItem;
        window.m_partnerList.SetVirtual();
        window.m_itemList.itemRenderer = renderItemListItem;
        window.m_itemList.SetVirtual();
        window.m_btnUse.onClick.Add(onUseBtnClick);
        window.m_btnQuickUp.onClick.Add(onQuickClick);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // With no argument, the window keeps whatever data and lists it showed before.
        if (data == null || data.Length == 0){
            return;
        }
        currentData = data[0] as PartnerItemData;
        refreshView();

    }

    void refreshView()
    {
        // refreshLeftList must run before refreshItemList, because refreshItemList ends in
        // refreshUseBtn, which reads selectLeftIndex.
        refreshBtn();
        refreshLeftList();
        refreshItemList();
    }

    void refreshBtn()
    {
        // Controller page 1 in experience mode, page 0 otherwise.
        window.m_btnCtrl.selectedIndex = currentData.operate == PartnerItemOperate.AddPartnerExp ? 1 : 0;
    }

    /// <summary>
    /// Both modes start from GetUnlockPartnerList(0) and drop max-level partners. Experience mode
    /// keeps partners that cannot reincarnate, and reincarnation mode keeps those that can. Any
    /// other operate value leaves the list empty.
    /// </summary>
    private void refreshLeftList()
    {
        int maxNum = 0;
        List<Partner> unlockList = new List<Partner>();
        switch (currentData.operate)
        {
            case PartnerItemOperate.AddPartnerExp:
                List<Partner> partners = PartnerModel.Ins.GetUnlockPartnerList(0);
                for (int i = 0; i < partners.Count; i++)
                {
                    Partner partner = partners[i];
                    if (partner.IsMaxLv == false && partner.CouldReincarnation == false)
                    {
                        unlockList.Add(partner);
                    }
                }
                PartnerModel.Ins.SortPartner(unlockList);
                break;
            case PartnerItemOperate.PartnerReincarnation:
                List<Partner> partners2 = PartnerModel.Ins.GetUnlockPartnerList(0);
                for (int i = 0; i < partners2.Count; i++)
                {
                    Partner partner = partners2[i];
                    if (partner.IsMaxLv == false && partner.CouldReincarnation == true)
                    {
                        unlockList.Add(partner);
                    }
                }
                PartnerModel.Ins.SortPartner(unlockList);
                break;
        }
        // data is set before numItems because assigning numItems renders cells through
        // renderLeftListItem, which reads data.
        window.m_partnerList.data = unlockList;
        maxNum = unlockList.Count;

        selectLeftIndex = 0;
        if (unlockList.Count > 0)
        {
            // Preselects the partner whose Id equals currentData.select. FindIndex returns -1 when
            // that id is absent, which falls back to 0; for example, a select id that was filtered
            // out highlights the first partner.
            selectLeftIndex = unlockList.FindIndex(x => { return x.Id == (int)currentData.select; });
            selectLeftIndex = selectLeftIndex >= 0 ? selectLeftIndex : 0;
            window.m_leftCtrl.selectedIndex = 0;
            window.m_partnerList.numItems = maxNum;
            window.m_partnerList.ScrollToView(selectLeftIndex);
        }
        else
        {
            selectLeftIndex = -1;
            // Page 1 of m_leftCtrl is the state used when no partner qualifies.
            window.m_leftCtrl.selectedIndex = 1;
            window.m_partnerList.numItems = 0;
        }
    }

    /// <summary>
    /// The group string is matched by substring against each item's factionName. The selection
    /// resets to the first group on every rebuild, so a bag update drops the previous item choice.
    /// </summary>
    private void refreshItemList()
    {
        string group = "";
        switch (currentData.operate)
        {
            case PartnerItemOperate.AddPartnerExp:
                group = "ITEM_usePartnerAddExp";
                break;
            case PartnerItemOperate.PartnerReincarnation:
                group = "ITEM_useRePartner";
                break;
        }
        List<UseItemData> dataList = PartnerViewUtils.GetUseItemDatas(group);

        selectItemIndex = 0;
        if (dataList.Count > 0)
        {
            window.m_itemNumCtrl.selectedIndex = 0;
            selectItemIndex = selectItemIndex >= 0 && dataList.Count > selectItemIndex ? selectItemIndex : 0;
        }
        else
        {
            // No usable items: switch the item controller to page 1 and mark the selection empty
            // so the buttons hide.
            window.m_itemNumCtrl.selectedIndex = 1;
            selectItemIndex = -1;
        }

        window.m_itemList.data = dataList;
        // Setting numItems after data re-renders the cells with the reset selection.
        window.m_itemList.numItems = dataList.Count;

        refreshUseBtn();
    }

    void refreshUseBtn()
    {
        // Both buttons need a partner and an item group selected; the click handlers repeat this
        // check.
        window.m_btnUse.visible = selectItemIndex >= 0 && selectLeftIndex >= 0;
        window.m_btnQuickUp.visible = selectItemIndex >= 0 && selectLeftIndex >= 0;
    }

    /// <summary>
    /// Fills one partner cell. The bar value is a percentage computed in float to avoid integer
    /// division: CurrentExp 30 and NextLevelExp 120 give 30/120*100 = 25.
    /// </summary>
    void renderLeftListItem(int index, GObject cell)
    {
        UI_PartnerComp comp = cell as UI_PartnerComp;

        Partner partner = (window.m_partnerList.data as List<Partner>)[index];
        PartnerViewUtils.FillPartnerItem(comp.m_partner, partner);

        if (partner.IsUnLock)
        {
            if (partner.IsMaxLv)
            {
                // Max level shows a full bar and the text of language id 20506 instead of numbers.
                comp.m_expBar.value = 100;
                comp.m_txtExp.text = FGUIUtils.GetStringByLangID(20506);
            }
            else
            {
                // A partner ready to reincarnate shows a full bar but still lists its raw
                // experience numbers.
                if (partner.CouldReincarnation)
                    comp.m_expBar.value = 100;
                else
                    comp.m_expBar.value = (int)((float)partner.CurrentExp / partner.NextLevelExp * 100);
                comp.m_txtExp.text = string.Format("{0}/{1}", partner.CurrentExp, partner.NextLevelExp);
            }
        }
        else
        {
            comp.m_expBar.value = 0;
            comp.m_txtExp.text = string.Format("0/{0}", partner.NextLevelExp);
        }

        // Highlight follows selectLeftIndex, so changing the index and re-rendering moves it.
        comp.m_partner.selected = selectLeftIndex == index;

        // Recycled cells would otherwise pile up handlers bound to earlier indexes.
        comp.onClick.Clear();
        comp.onClick.Add(() => { onLeftItemSelect(index); });
    }

    /// <summary>
    /// Name and description come from the first bag entry of the group, while data.num is the total
    /// count across all grouped entries. Reincarnation mode passes ConfigAllControlVO.partner[1] to
    /// setItemData as an extra argument.
    /// </summary>
    void renderItemListItem(int index, GObject cell)
    {
        UI_PartnerItemComp comp = cell as UI_PartnerItemComp;

        UseItemData data = (window.m_itemList.data as List<UseItemData>)[index];
        comp.m_selectCtrl.selectedIndex = index == selectItemIndex ? 1 : 0;

        BagItem bagItem = BagModel.Ins.GetBagItemById(data.bagIds[0]);
        comp.m_txtName.text = bagItem.ItemName;
        comp.m_txtDesc.text = bagItem.Description;
        if (currentData.operate == PartnerItemOperate.PartnerReincarnation)
            setItemData(comp.m_item, bagItem, data.num, ConfigAllControlVO.partner[1], true);
        else
            setItemData(comp.m_item, bagItem, data.num, true);

        comp.onClick.Clear();
        comp.onClick.Add(() => { onItemSelect(index); });
    }

    /// <summary>
    /// Re-clicking the current partner does nothing. Otherwise the partner Id is written back to
    /// currentData.select, so a later refreshLeftList keeps this partner selected, and numItems is
    /// reassigned to re-render the highlight.
    /// </summary>
    void onLeftItemSelect(int index)
    {
        if (index == selectLeftIndex)
        {
            return;
        }

        selectLeftIndex = index;

        List<Partner> dataList = window.m_partnerList.data as List<Partner>;
        currentData.select = dataList[index].Id;

        window.m_partnerList.numItems = dataList.Count;

    }

    /// <summary>
    /// Same pattern as onLeftItemSelect, plus refreshUseBtn. The item choice is not stored in
    /// currentData, so refreshItemList resets it.
    /// </summary>
    void onItemSelect(int index)
    {
        if (index == selectItemIndex)
        {
            return;
        }

        selectItemIndex = index;

        List<UseItemData> dataList = window.m_itemList.data as List<UseItemData>;
        window.m_itemList.numItems = dataList.Count;

        refreshUseBtn();
    }

    void onItemUpdateCallback()
    {
        // Only the item side is rebuilt; the partner selection is left as it was.
        refreshItemList();
    }
    void onPartnerUpdateCallback()
    {
        // Only the partner side is rebuilt; its selection is restored from currentData.select.
        refreshLeftList();
    }

    

    /// <summary>
    /// Uses the first bag entry of the chosen group on the chosen partner. Reincarnation sends
    /// ConfigAllControlVO.partner[1] as the count, and experience mode sends one item. During
    /// battle it shows tip 520075 and sends nothing.
    /// </summary>
    void onUseBtnClick()
    {
        if (selectItemIndex < 0 || selectLeftIndex < 0)
            return;
        if (SettingModel.Ins.returnIsBattle() == true)
        {
            TipsMgr.Ins.ShowLanguageTips(520075);
            return;
        }

        List<Partner> partnersList = window.m_partnerList.data as List<Partner>;
        // Guards against a partner list that shrank after the selection was made.
        if (selectLeftIndex >= partnersList.Count)
            return;

        int partnerId = partnersList[selectLeftIndex].Id;
        List<UseItemData> datalist = window.m_itemList.data as List<UseItemData>;
        BagItem item = BagModel.Ins.GetBagItemById(datalist[selectItemIndex].bagIds[0]);
        if (currentData.operate == PartnerItemOperate.PartnerReincarnation)
            ProxyMgr.Ins.bagProxy.ReqUseItem(item.ConfigId, item.Index, ConfigAllControlVO.partner[1], 0, partnerId);
        else
            ProxyMgr.Ins.bagProxy.ReqUseItem(item.ConfigId, item.Index, 1, 0, partnerId);
    }

    /// <summary>
    /// Available only in experience mode. Sends as many items as needed to fill the current level,
    /// capped by the stack count.
    /// </summary>
    void onQuickClick()
    {
        if (currentData.operate != PartnerItemOperate.AddPartnerExp)
        {
            return;
        }
        if (selectItemIndex < 0 || selectLeftIndex < 0)
            return;
        if (SettingModel.Ins.returnIsBattle() == true)
        {
            TipsMgr.Ins.ShowLanguageTips(520075);
            return;
        }
        List<Partner> partnersList = window.m_partnerList.data as List<Partner>;
        if (selectLeftIndex >= partnersList.Count)
            return;
        int partnerId = partnersList[selectLeftIndex].Id;
        List<UseItemData> datalist = window.m_itemList.data as List<UseItemData>;
        BagItem item = BagModel.Ins.GetBagItemById(datalist[selectItemIndex].bagIds[0]);
        Partner partner = PartnerModel.Ins.GetPartner(partnerId);

        // Experience still missing for the next level, for example 120 - 30 = 90.
        int expItem = (partner.NextLevelExp - partner.CurrentExp);
        // The item config's argument string must parse as the experience one item grants.
        int expPerItem = int.Parse(item.Config.argument);
        int num = expItem / expPerItem;
        // Ceiling division: 90 exp needed at 40 per item gives 2 with remainder 10, so 3 items.
        num += expItem % expPerItem > 0 ? 1 : 0;
        // The cap uses the count of this single bag entry, not the grouped total in
        // UseItemData.num.
        num = Mathf.Min(num, item.Count);
        ProxyMgr.Ins.bagProxy.ReqUseItem(item.ConfigId, item.Index, num, 0, partnerId);
    }

    private void onBtnCloseClick()
    {
        Singleton<WindowManager>.Instance.Close<PartnerItemWindow>();
    }

    public override void Close()
    {
        base.Close();

    }
}
