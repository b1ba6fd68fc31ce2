/*
 * Lists all pets and, when one is clicked, checks whether it may be absorbed. If it may, the
 * preview panel shows its head, the reward and the cost, all taken from ConfigPetDevouringMgr by
 * grade and MeltQuality. updatePetViewShow empties that panel and the selection; it runs on every
 * refresh and on every refused or unconfigured pick. The OK button confirms and sends
 * ReqPetExtract for the previewed pet. Clicking the previewed head opens a detail window for it.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Pet;
using UI_Public;
using BrinoVex;

public class PetAbsorbWindow : UIBaseViewMode
{
    private UI_PetAbsorbWindow window;
    /// <summary>
    /// Rows of the virtual pet list, taken as returned by PetModel without filtering.
    /// </summary>
    private List<PetData> petData;
    /// <summary>
    /// Pet shown in the preview. It is non-null only after a click passes every check and finds a
    /// devouring config entry.
    /// </summary>
    private PetData nowSelectPetData;
    public override string name
    {
        get { return "PetAbsorbWindow"; }
    }

    public override string Package
    {
        get { return "UI_Pet"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override void Init()
    {
        window = getUiWindow<UI_PetAbsorbWindow>();
        (window.m_Bg as GComponent).GetChild("closeButton").onClick.Add(closeButtonClick);
        InitResource(window.m_cnt_resource);
        window.m_petList.itemRenderer = petListRenderer;
        window.m_petList.SetVirtual();
        window.m_okButton.onClick.Add(okButtonClick);

        window.m_resouceItem.onClick.Add(resourceIconClick);
        window.m_petHead.onClick.Add(petHeadClick);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, updatePetList);
    }


    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, updatePetList);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // The description title is filled from language id 747022 each time the window opens.
        window.m_descTitle.title = FGUIUtils.FormatStringByLangID(747022);
        updatePetList();
    }

    private void updatePetList()
    {
        petData = HotSingleton<PetModel>.Ins.getPetListData();
        window.m_petList.numItems = petData.Count;
        window.m_petList.ClearSelection();
        // Any pet data update also clears the preview, so a pet changed on the server is never
        // left previewed.
        updatePetViewShow();
    }

    private void petListRenderer(int index,GObject item)
    {
        var component = item as UI_petAbsorbPetItem;
        if (index < petData.Count)
        {
            var data = petData[index];
            //名字
            component.m_petName.text = data.Name;
            //等级
            var level = data.Transmigration.ToString();
            var lev = data.Level.ToString();
            component.m_level.SetVar("transmigration", level).SetVar("level", lev).FlushVars();
            //头像
            (component.m_PetAvatar as GComponent).GetController("showPetHeadCon").selectedIndex = 1;
            (component.m_PetAvatar as GComponent).GetController("isShowNumCon").selectedIndex = 0;
            (component.m_PetAvatar as GComponent).GetController("qualityCon").selectedIndex =
                    HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).petQuality;
                component.m_PetAvatar.icon =
                    FGUIUtils.GetLoaderUrl("UI_Public",
                        HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).icon_pethead);

            //品阶
            (component.m_gradeButton as GComponent).GetController("gradeCon").selectedIndex = data.getEnemyBaseQuality;
            //资质
            component.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = data.MeltQuality;
            //血脉
            (component.m_petBloodButton as GComponent).GetController("petGrowUpStateCon").selectedIndex = data.Blood;
            //珍藏
            component.m_isExtract.selectedIndex = data.Extract ? 1 : 0;

            component.data = data;
            component.onClick.Add(petListRendererClick);
        }
    }

    private void petListRendererClick(EventContext obj)
    {
        var item = obj.sender as UI_petAbsorbPetItem;
        (item.GetChild("select")).visible = false;
        nowSelectPetData = item.data as PetData;
        // Each of these tips also resets the selection and the preview.
        if (HotSingleton<PetModel>.Ins.IsMM(nowSelectPetData.EnemyBaseId))
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(747031);
            updatePetViewShow();
            return;
        }
        
        if (nowSelectPetData.Blood == 1)//血脉
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(747013);
            updatePetViewShow();
        }
        else if (nowSelectPetData.LockState)//宠物已锁定
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(747023);
            // The locked case clears the preview.
            updatePetViewShow();
        }
        else if(nowSelectPetData.IsExtract)//珍藏
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(77131);
            updatePetViewShow();
        }
        else
        {
            // The devouring entry is keyed on the pet's grade and current MeltQuality. A null
            // result means the pet has no absorb option, and the preview is cleared.
            var data = HotSingleton<ConfigPetDevouringMgr>.Ins.petDevouringVO(nowSelectPetData.getEnemyBaseQuality,
                nowSelectPetData.MeltQuality);
            if (data != null)
            {
                window.m_petName.text = nowSelectPetData.Name;

                // The head frame is built from the pet's EnemyBaseId and Binding rather than from
                // an item id.
                var head = new CommonConfigItemData().Creation(0, nowSelectPetData.EnemyBaseId, 0, 0, nowSelectPetData.Binding);
                setItemData(window.m_petHead, head);
                window.m_petHead.data = nowSelectPetData;
                
                // Only the first entry of reward is shown, and its three values are passed to
                // Creation in the order they are stored.
                var rewardItem = new CommonConfigItemData().Creation(data.reward[0][0], 0, data.reward[0][1], 0, data.reward[0][2],true);
                setItemData(window.m_item, rewardItem);
                window.m_itemName.text = FGUIUtils.GetItemName(data.reward[0][0]);
                // Only the first deplete entry is used. Its first value is the currency id for the
                // icon and for the resource button data, and its second is the amount shown.
                window.m_resouceItem.icon = FGUIUtils.GetCoinUrl(data.deplete[0][0]);
                var count = data.deplete[0][1];
                window.m_resouceItem.title = count.ToString();
                window.m_resouceItem.data = data.deplete[0][0];
                // Index 1 shows the cost area, and updatePetViewShow sets it back to 0.
                window.m_isConsumeCon.selectedIndex = 1;
                item.GetChild("select").visible = true;
            }
            else
            {
                updatePetViewShow();
            }
        }
    }
    /// <summary>
    /// Resets the preview to empty. The frames are cast to UI_ItemPublicFrame so their icon,
    /// quality, bind state, count and red dot can be cleared directly. The head's data becomes
    /// null, which makes petHeadClick do nothing.
    /// </summary>
    private void updatePetViewShow()
    {
        nowSelectPetData = null;
        window.m_petName.text = "";
        window.m_itemName.text = "";
        window.m_isConsumeCon.selectedIndex = 0;
        var petHead = window.m_petHead as UI_ItemPublicFrame;
        petHead.m_itemIcon.texture = null;
        petHead.m_qualityCon.selectedIndex = (int)ItemQuality.None;
        petHead.m_bindCtrl.selectedIndex = (int)ItemBind.UNBOUND;
        petHead.m_num.text = "";
        petHead.m_redpoint.visible = false;
        petHead.data = null;

        var item = window.m_item as UI_ItemPublicFrame;
        item.m_itemIcon.texture = null;
        item.m_qualityCon.selectedIndex = (int) ItemQuality.None;
        item.m_bindCtrl.selectedIndex = (int) ItemBind.UNBOUND;
        item.m_num.text = "";
        item.m_redpoint.visible = false;
        item.data = null;
        
    }
    /// <summary>
    /// With no previewed pet the button does nothing and shows no tip. The confirmation callback
    /// reads nowSelectPetData when the player accepts.
    /// </summary>
    private void okButtonClick()
    {
        if (nowSelectPetData != null)
        {
            if (nowSelectPetData.Extract)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(747016);
            }
            else
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180026, () =>
                {
                    HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetExtract(nowSelectPetData.Id);
                },null,nowSelectPetData.Name);
            }
        }
    }

    private void petHeadClick(EventContext obj)
    {
        // The head's data is the PetData set on a successful pick, or null after a reset.
        var data = (obj.sender as GObject).data as PetData;
        if (data != null)
        {
            var  list = new List<PetData>();
            list.Add(data);
            // The detail window receives a one-element list.
            WindowManager.Instance.Open<PetDetailsPopUpNewWindow>(list);
        }
        
    }
    private void closeButtonClick()
    {
        WindowManager.Instance.Close<PetAbsorbWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}
