/*
 * Drives the rune panel inside a pet window. Init wires buttons and list renderers onto the parent
 * window's UI. Show and refreshView pass a PetData to showPetAttri, which fills the header
 * widgets, the 3D model and the rune counter, then rebuilds the attribute category lists. Clicking
 * an attribute row stores it in curPetAttri and fills a detail pane with consumable items and rune
 * seats. Picking a consumable sets selectRuneItem, and the insert button sends a use-rune request
 * after confirmations chosen by the seat's state. Event listeners redraw the view when pet data,
 * rune use or the bag changes.
 */
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;
using System;
using FairyGUI;
using ILGame;
using ProtoVO;


/// <summary>
/// Owns no UI of its own: it works on the m_petRunesView component of the parent window's UI, which
/// Init takes from the passed component.
/// </summary>
public class PetRunesView : UIViewBase
{
    /// <summary>
    /// Both references come from casts in Init. Model creation, item frames and confirm windows all
    /// go through logicWindow.
    /// </summary>
    private PetNewWindow logicWindow;
    private UI_Pet.UI_PetNewWindow logicWindowUI;

    private UI_Pet.UI_PetRunesView window;
    /// <summary>
    /// Id of the last pet shown with data; refreshView reloads the pet by it. It stays 0 until a
    /// pet is shown and is kept when showPetAttri receives null.
    /// </summary>
    private int selectPetId;
    /// <summary>
    /// Set or cleared by showPetAttri; most click handlers return early or do nothing while it is
    /// null.
    /// </summary>
    private PetData nowSelectPetData;
    private int selectPetIndex;
    /// <summary>
    /// Created on the first pet shown with data, then reused through SetAnimation for every later
    /// pet.
    /// </summary>
    private UIModel model;

    private AckUpdatePet ackUpdate;
    private Dictionary<PetAttriButesViewType, double> petAttriDic=new Dictionary<PetAttriButesViewType, double>();
    /// <summary>
    /// Cleared at the start of each showPetAttri; RenderStar appends every rune it draws.
    /// </summary>
    private List<PetAttriRuneData> filterRuneDatas=new List<PetAttriRuneData>();

    /// <summary>
    /// Category keys, sorted ascending in UpdateAttrisDesc; RenderAttrisDesc reads one key per row
    /// index.
    /// </summary>
    private List<int> mAttrisDescKeys;
    /// <summary>
    /// Nonzero only while refreshBoom's refresh runs; RenderAttris plays the effect on the row
    /// whose data Id equals it.
    /// </summary>
    private int boomId;

    /// <summary>
    /// Must run before any listener or Show call, because every handler and renderer below reads
    /// the window field set here.
    /// </summary>
    public override void Init(FairyGUI.GComponent ui, UIWindowBase logicWindow)
    {
        this.logicWindow = logicWindow as PetNewWindow;
        this.logicWindowUI = ui as UI_Pet.UI_PetNewWindow;
        window = logicWindowUI.m_petRunesView;
        window.m_delete.onClick.Add(deleteClick);    //离开宠物
        window.m_alterName.onClick.Add(alterNameClick);//宠物改名
        window.m_petLockBtn.onClick.Add(petLockBtnOnClick);//宠物锁定
        window.m_addLoyal.onClick.Add(addLoyalClick);//增加宠物忠诚度
        window.m_previousName.onClick.Add(previousNameButtonClick);//是否显示密码重生资质
        window.m_rebirthButton.onClick.Add(rebirthButtonClick);//宠物师成按钮
        window.m_mmFairyStoneItemList.itemRenderer = mmFairyStoneItemListRenderer;//密码精灵石
        window.m_petSafetyLock.onClick.Add(petSafetyLockClick);//宠物安全锁
        FGUIUtils.SetSignTipsDec(89, window.m_isRank);

        // The consumes list's click handler reads back the item id that RenderItemConsume stores
        // in each child's data.
        window.m_list_attrisPanel.itemRenderer = RenderAttrisDesc;
        window.m_petRuneDetail.m_list_consumes.itemRenderer = RenderItemConsume;
        window.m_petRuneDetail.m_list_into.itemRenderer = RenderRunesInto;
        window.m_petRuneDetail.m_list_consumes.onClickItem.Add(onClickConsumeItem);

        window.m_petRuneDetail.m_btn_insert.onClick.Add(onClickInsert);
        // The pane plays its show transition in reverse, and the detail controller returns to 0
        // only after the transition ends. Index 0 goes with the pane hidden.
        window.m_petRuneDetail.m_closeButton.onClick.Add(() =>
        {
            window.m_show.PlayReverse(() =>
            {
                window.m_ctrl_attrsDetail.selectedIndex = 0;
            });
        });
        window.m_petRuneDetail.m_btn_help.onClick.Add(() =>
        {
            TipsMgr.Ins.OpenPopup(85, PopupViewType.HelpTips, TipsType.NormalItem);
        });
        this.window.m_previousName.visible = false;
    }

  

    public override void AddListener()
    {
        base.AddListener();
        // refreshView redraws from the model, so both pet updates and plain rune use share it.
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, refreshView); //宠物界面数据更新
        EventDispatcher.AddEventListener(EventID.PetRuneUse, refreshView);
        // This event carries the attribute id whose row should play the burst effect.
        EventDispatcher.AddEventListener<int>(EventID.PetRuneUseBoom, refreshBoom);
        EventDispatcher.AddEventListener(EventID.BagList_Update, updateBagItems);
    }

    /// <summary>
    /// Mirrors AddListener one for one, so the same handler instances are removed; the base call
    /// comes last.
    /// </summary>
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, refreshView); //宠物界面数据更新
        EventDispatcher.RemoveEventListener(EventID.PetRuneUse, refreshView);
        EventDispatcher.RemoveEventListener<int>(EventID.PetRuneUseBoom, refreshBoom);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, updateBagItems);
        base.RemoveListener();
    }
    /// <summary>
    /// The view redraws only when arguments are passed: a PetData first argument shows that pet,
    /// and any other first argument clears the display. With no arguments the old content stays.
    /// Attribute selections are cleared in every case.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length > 0) {
            if(data[0] is PetData) {
                var temp = data[0] as PetData;
                showPetAttri(temp);
            }else {
                showPetAttri();
            }
            window.m_ctrl_attrsDetail.selectedIndex = 0;
        }
        cleanSelect();
    }
    /// <summary>
    /// Looks the pet up again by id, so the display uses PetModel's current object rather than the
    /// one stored earlier.
    /// </summary>
    public void refreshView()
    {      
        var petData = PetModel.Ins.getPetData(selectPetId);
        showPetAttri(petData);
    }
    /// <summary>
    /// boomId is reset right after the refresh, so only rows drawn during this one refresh compare
    /// against the attribute id.
    /// </summary>
    public void refreshBoom(int attriId)
    {
        boomId = attriId;
        refreshView();
        boomId = 0;
    }
    /// <summary>
    /// Acts only when BagSize is at least getPet and below getPetMax. The cost comes from row
    /// BagSize minus getPet, column 1, of petListExtendCost. For example, getPet 5 and BagSize 7
    /// read row 2.
    /// </summary>
    private void openPetItem()
    {
        ackUpdate = PetModel.Ins.returnAckUpDate();
        if (ackUpdate.BagSize < ConfigAllControlVO.getPetMax && ackUpdate.BagSize >= ConfigAllControlVO.getPet)
        {
            int cost = ConfigAllControlVO.petListExtendCost[ackUpdate.BagSize - ConfigAllControlVO.getPet, 1];
            TipsMgr.Ins.OpenUseItemTips(ConfigAllControlVO.getPetItemId, cost, 1, 3);
        }
    }
    /// <summary>
    /// Index 0 to 3 picks one of four attribute keys from the pet's AttriButes; a missing key shows
    /// "0". It needs nowSelectPetData to be set. showPetAttri gives this list 4 items only for pets
    /// that IsMM accepts.
    /// </summary>
    void mmFairyStoneItemListRenderer(int index, GObject obj)
    {
        var item = obj as UI_Pet.UI_mmFairyStoneItem;
        item.m_attriTypeCon.selectedIndex = index;
        switch (index)
        {
            case 0:
                item.m_numText.SetVar("num", nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.tghOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.tghOfMaleifeiya].ToString() : "0").FlushVars();
                break;
            case 1:
                item.m_numText.SetVar("num", nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.vitalOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.vitalOfMaleifeiya].ToString() : "0").FlushVars();
                break;
            case 2:
                item.m_numText.SetVar("num", nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.strOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.strOfMaleifeiya].ToString() : "0").FlushVars();
                break;
            case 3:
                item.m_numText.SetVar("num", nowSelectPetData.AttriButes.ContainsKey(ConfigDefinitionVO.dexOfMaleifeiya) ? nowSelectPetData.AttriButes[ConfigDefinitionVO.dexOfMaleifeiya].ToString() : "0").FlushVars();
                break;
        }
    }
    /// <summary>
    /// With data, fills every header widget from the pet. With null, resets them to empty defaults
    /// but keeps selectPetId. Both branches end by rebuilding the attribute lists.
    /// </summary>
    void showPetAttri(PetData data = null)
    {
        filterRuneDatas.Clear();
        if (data != null)
        {
            selectPetId = data.Id;
            nowSelectPetData = data;
            if (data.Transmigration == 0)
            {
                window.m_previousName.visible = false;
            }
            else
            {
                window.m_previousName.visible = false;
            }
            window.m_petLockState.selectedIndex = data.LockState ? 1 : 0;
            window.m_petName.text = data.Name;
            window.m_petSafetyLock.visible = nowSelectPetData.LockTime > 0;
            if (nowSelectPetData.LockTime > 0)
            {
                // LockTime is in seconds, and the shown day count includes the partial day: 3600 s
                // gives 1 and 90000 s gives 2.
                int day = nowSelectPetData.LockTime / (24 * 60 * 60) + 1;
                window.m_petSafetyLock.GetChild("time").text = FGUIUtils.FormatStringByLangID(10048, day);
            }
            // The pet's Binding value is used directly as the controller index.
            window.m_bindState.GetController("bindStateCon").selectedIndex = data.Binding;
            window.m_gradeButton.GetController("gradeCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petQuality;
            petAttriDic = PetModel.Ins.returnPetAttriButes(data);
            window.m_fighting.SetVar("num", PetModel.Ins.returnPetFightingNew(data).ToString()).FlushVars();

            // Loyalty is drawn against a fixed maximum of 100.
            window.m_loyalPro.max = 100;
            window.m_loyalPro.value = data.Loyal;
            window.m_isRideCon.selectedIndex = PetModel.Ins.getPetRideConfigMessage(ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petSkin, PlayerModel.Ins.PlayerData.Ani) ? 1 : 0;

            // The model is created only once and then only its animation is swapped, so switching
            // pets does not add more animators.
            if (model == null)
            {
                model = logicWindow.AddAnimator(PetModel.Ins.getPetShowModelId(data), window.m_petModel);
            }
            else
            {
                model.SetAnimation(PetModel.Ins.getPetShowModelId(data));
            }

            // A nonzero fight rank shows the badge and passes the rank to the model effect; 0
            // hides both.
            if (data.PetFightRank != 0)
            {
                window.m_isRank.visible = true;
                model.showOrConcealEffect(data.PetFightRank);
            }
            else
            {
                window.m_isRank.visible = false;
                model.showOrConcealEffect(0);
            }
            if (PetModel.Ins.IsMM(data.EnemyBaseId))
            {
                window.m_isMM.selectedIndex = 1;
                // The four-item count is set only here; for other pets only the controller
                // changes.
                window.m_mmFairyStoneItemList.numItems = 4;

            }
            else
            {
                window.m_isMM.selectedIndex = 0;
            }

            // Shows the pet's inlaid rune count against the first entry of InlaysNum.
            window.m_txt_rune_count.SetVar("count", this.nowSelectPetData.RunesCount.ToString() ?? "").SetVar("total", ConfigPetRunesVO.InlaysNum[0].ToString() ?? "").FlushVars();
        }
        else
        {
            nowSelectPetData = null;

            window.m_previousName.visible = false;
            window.m_petLockState.selectedIndex = 0;
            window.m_petSafetyLock.visible = false;
            window.m_petName.text = "";
            window.m_bindState.GetController("bindStateCon").selectedIndex = 0;
            window.m_gradeButton.GetController("gradeCon").selectedIndex = 0;
            window.m_fighting.SetVar("num", "0").FlushVars();

            window.m_loyalPro.max = 0;
            window.m_loyalPro.value = 0;

            // The model is reset only if an earlier pet created it; otherwise nothing is drawn.
            if (model != null)
            {
                model.SetAnimation(0);
                model.showOrConcealEffect(0);
            }
            window.m_txt_rune_count.SetVar("count", "0").SetVar("total", ConfigPetRunesVO.InlaysNum[0].ToString() ?? "").FlushVars();
            window.m_isRank.visible = false;
            window.m_isMM.selectedIndex = 0;
        }
        updateViewShow();
    }
  
    void updateViewShow()
    {
        UpdateAttrisDesc();
    }

    /// <summary>
    /// The prompt and the request both depend on LockState at click time. A locked pet gets the
    /// unlock prompt and request, and an unlocked pet gets the lock ones.
    /// </summary>
    void petLockBtnOnClick()
    {
        if (selectPetId != 0 && nowSelectPetData != null)
        {
            PetData pet = nowSelectPetData;
            int tips = pet.LockState ? 170002 : 170001;
            TipsMgr.Ins.OpenNoticeConfirmWindow(tips, () =>
            {
                ProxyMgr.Ins.petProxy.ReqLockOrUnLock(pet.Id, pet.LockState ? (int)PetOpType.UnLock : (int)PetOpType.Locked);
            });
        }
    }
    /// <summary>
    /// When Binding is 3, confirmation 180008 comes first and then leads to the same cost
    /// confirmation (102002 with addPetLoyal[1]) used for other pets. Only that second step sends
    /// the AddLoyalty request.
    /// </summary>
    void addLoyalClick()
    {
        if (nowSelectPetData != null)
        {
            if (nowSelectPetData.Binding == 3)
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(180008, () =>
                {
                    logicWindow.openNoticeConfirmWindow(102002, () =>
                    {
                        GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, (int)PetOpType.AddLoyalty);
                    }, null, ConfigAllControlVO.addPetLoyal[1]);
                });
            }
            else
            {
                logicWindow.openNoticeConfirmWindow(102002, () =>
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, (int)PetOpType.AddLoyalty);
                }, null, ConfigAllControlVO.addPetLoyal[1]);

            }
        }
    }
    /// <summary>
    /// Checks only selectPetId, then opens a popup anchored at the button with the pet's
    /// PetBeForeRebirth data.
    /// </summary>
    void previousNameButtonClick()
    {
        if (selectPetId != 0)
        {
            var pet = nowSelectPetData;
           TipsMgr.Ins.OpenPopup(0,PopupViewType.PetReincarnationForntTips,TipsType.NormalItem, window.m_previousName, pet.PetBeForeRebirth);

        }
    }
    /// <summary>
    /// The parent refreshes its training content first, then switches its own controller to show
    /// it.
    /// </summary>
    void rebirthButtonClick()
    {
        logicWindow.updateTrainingContentNewView();
        logicWindowUI.m_isShowTrainingContentCon.selectedIndex = 1;  
    }
    void petSafetyLockClick()
    {
        //宠物安全锁倒计时
        if(nowSelectPetData!= null)
        {
            // Splits the remaining seconds without the extra day the header adds. For example,
            // 90061 s gives 1 day, 1 hour and 1 minute.
            int day = this.nowSelectPetData.LockTime / (24 * 60 * 60);
            int hour = this.nowSelectPetData.LockTime % (24 * 60 * 60) / (60 * 60);
            int min = this.nowSelectPetData.LockTime % (24 * 60 * 60) % (60 * 60) / (60);
            TipsMgr.Ins.ShowLanguageTips(71212, day, hour, min);
        }
       
    }
    /// <summary>
    /// Passes the pet object to the rename window; with no pet, shows tip 70920.
    /// </summary>
    void alterNameClick()
    {
        if (nowSelectPetData != null)
        {       
            WindowManager.Instance.Open<RePetNameWindow>(nowSelectPetData);
        }
        else
        {
            // 宠物尚未选择
            TipsMgr.Ins.ShowLanguageTips(70920);
        }
    }

    /// <summary>
    /// After a confirmation that shows the pet's name, sends ReqPetOp with PetOpType.View for the
    /// selected pet.
    /// </summary>
    void deleteClick()
    {
        if (selectPetId != 0 && nowSelectPetData != null)
        {
            logicWindow.openNoticeConfirmWindow(180014, () =>
            {
                GlobalMgr.proxyMgr.petProxy.ReqPetOp(selectPetId, (int)PetOpType.View);
            }, null, nowSelectPetData.Name);
        }
    }


    /// <summary>
    /// Clears the selection of every attribute sub-list except gObj; null clears them all. Clicks
    /// use this so only one row across all groups stays selected.
    /// </summary>
    private void cleanSelect(GList gObj = null)
    {
        for (int i = 0; i < window.m_list_attrisPanel.numChildren; i++)
        {
            var child = window.m_list_attrisPanel.GetChildAt(i) as UI_Public.UI_PetRunesAttrisContent;
            if (gObj != child.m_list_attris)
            {
                child.m_list_attris.ClearSelection();
            }
        }
    }

    /// <summary>
    /// Setting numItems redraws each category row through RenderAttrisDesc. The star strip then
    /// shows one entry per rune the pet has, in order: burst runes show the Boom level and the rest
    /// show their quality. Extra stars are reset to 0.
    /// </summary>
    private void UpdateAttrisDesc()
    {
        mAttrisDescKeys = PetModel.Ins.AttrisCatoryKeys;
        mAttrisDescKeys.Sort((a, b) => a.CompareTo(b));//排序

        window.m_list_attrisPanel.numItems = mAttrisDescKeys.Count;
        for (int i = 0; i < window.m_list_runeStar.numChildren; i++)
        {
            var child = window.m_list_runeStar.GetChildAt(i) as UI_Public.UI_PetRuneStar;
            if (nowSelectPetData != null && i < nowSelectPetData.Runes.Count)
            {
                var rune = nowSelectPetData.Runes[i];
                child.m_starLevel.selectedIndex = rune.IsBoom ? (int)ItemQuality.Boom : rune.ItemQiulity;
            }
            else
            {
                child.m_starLevel.selectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// Title text comes from AttributeLanguage by row position, column 1, so the sorted key order
    /// must line up with that table. The key goes into the sub-list's data for RenderAttris. If
    /// getUIRuneDatas returns null, the row is left as it was.
    /// </summary>
    private void RenderAttrisDesc(int index, GObject obj)
    {
        var item = obj as UI_Public.UI_PetRunesAttrisContent;
        item.m_list_attris.itemRenderer = RenderAttris;
        var type = mAttrisDescKeys[index];
        var datas = PetModel.Ins.getUIRuneDatas(type);
        if (datas != null)
        {
            item.m_txt_title.text = FGUIUtils.GetStringByLangID(ConfigPetRunesVO.AttributeLanguage[index, 1], true);
            item.m_list_attris.data = type;
            item.m_list_attris.numItems = datas.Count;
            item.m_list_attris.ResizeToFit();
        }
    }

    /// <summary>
    /// Reads its category key from the parent list's data, which RenderAttrisDesc set. SetPetData
    /// attaches the current pet before Name and ValueStr are read.
    /// </summary>
    private void RenderAttris(int index, GObject obj)
    {
        var item = obj as UI_Public.UI_PetRunesAttris;
        var type = (int)obj.parent.data;
        var datas = PetModel.Ins.getUIRuneDatas(type);
        var data = datas[index];

        data.SetPetData(nowSelectPetData);
        var vo = data.Config;
        item.m_txt_title.text = data.Name;
        item.m_txt_value.text = data.ValueStr;

        // Each star list keeps its rune list in its data so RenderStar can index into it.
        item.m_list_star.visible = data.HasRune;
        if (data.HasRune)
        {
            item.m_list_star.itemRenderer = RenderStar;
            var source = data.getRunes();
            item.m_list_star.data = source;
            item.m_list_star.numItems = source.Count;
        }
        else
        {
            item.m_list_star.numItems = 0;
        }
        

        item.m_mc_fr.visible = false;
        // A row with a rune and Status CanUp shows CanUp; a row with a rune and any other status
        // shows 0. Rows without a rune show their own Status.
        item.m_attriStatus.selectedIndex = data.HasRune && data.Status != (int)PetAttriRuneStatus.CanUp ? 0 : data.Status; //有符文且状态不可升，则显示为锁定			
        // SetPlaySettings(0, -1, 1, -1) plays the clip once from its first frame, and the end
        // handler hides it again.
        if (boomId == data.Id)
        {
            item.m_mc_fr.SetPlaySettings(0, -1, 1, -1);
            item.m_mc_fr.visible = true;
            item.m_mc_fr.playing = true;
            item.m_mc_fr.onPlayEnd.Add(() => item.m_mc_fr.visible = false);
        }
        else if (item.m_attriStatus.selectedIndex == (int)PetAttriRuneStatus.CanInlay)
        {
            if (!data.HasRuneInBag) //可镶嵌，如果背包没符文
            {
                item.m_attriStatus.selectedIndex = (int)PetAttriRuneStatus.Lock; //则显示为锁定
            }
        }
        // OnClickAttri reads this data back to find which attribute was clicked.
        item.data = data;
        item.onClick.Add(OnClickAttri);
    }

    

    /// <summary>
    /// Quality logic matches UpdateAttrisDesc: the Boom level overrides ItemQiulity. Every star
    /// drawn is also appended to filterRuneDatas.
    /// </summary>
    private void RenderStar(int index, GObject gObj)
    {
        var item = gObj as UI_Public.UI_PetRuneStar;
        var source = gObj.parent.data as List<PetAttriRuneData>;
        var data = source[index];
        item.GetController("starLevel").selectedIndex = data.IsBoom ? (int)ItemQuality.Boom : data.ItemQiulity;
        item.m_mc_xx.visible = false;
        filterRuneDatas.Add(data);
    }

    /// <summary>
    /// The attribute row last opened. The detail renderers, bag refresh and insert all act on it.
    /// </summary>
    UIPetAttriRuneData curPetAttri;
    /// <summary>
    /// The consumable picked in the detail pane. Its Count is a bag snapshot from click time, and
    /// it is reset to null on each attribute click.
    /// </summary>
    CommonConfigItemData selectRuneItem;

    /// <summary>
    /// Status 0 keeps the detail controller at 0 without playing the show transition. Any other
    /// status sets it to 1 and plays m_show. The detail lists are refilled either way.
    /// </summary>
    private void OnClickAttri(EventContext context)
    {
        var attris = context.sender as GButton;
        cleanSelect(attris.parent as GList);

        curPetAttri = attris.data as UIPetAttriRuneData;
        selectRuneItem = null;
        window.m_petRuneDetail.m_list_consumes.ClearSelection();
        window.m_ctrl_attrsDetail.selectedIndex = curPetAttri.Status == 0 ? 0 : 1;
        if (window.m_ctrl_attrsDetail.selectedIndex == 1)
        {
            window.m_show.Play();
        }
        updateAtrriRuneDetail(curPetAttri);
    }
    /// <summary>
    /// Refills the detail pane so item counts follow the bag; does nothing until an attribute has
    /// been opened.
    /// </summary>
    private void updateBagItems()
    {
        if (curPetAttri == null)
            return;
        updateAtrriRuneDetail(curPetAttri);
    }
    /// <summary>
    /// There is one consume entry per configured cost item (0 if the config is missing) and
    /// info.Count seats. The first empty seat is picked. If every seat is filled, the
    /// lowest-quality seat is picked, and ties keep the earlier seat. For example, qualities 3, 1,
    /// 1 pick seat 2, index 1.
    /// </summary>
    private void updateAtrriRuneDetail(UIPetAttriRuneData info)
    {
        var vo = ConfigPetRunesCostMgr.Ins.getVO(info.Id);
        window.m_petRuneDetail.m_list_consumes.data = info;
        window.m_petRuneDetail.m_list_consumes.numItems = vo != null ? vo.itemId.Count : 0;

        var runeDatas = info.getRunes();
        window.m_petRuneDetail.m_list_into.data = runeDatas;
        window.m_petRuneDetail.m_list_into.numItems = info.Count;

        if(nowSelectPetData == null)
            return;

        int select = 0;
        PetAttriRuneData minQulityRune = null;
        //获取宠物身上的该坑符文品质最低的坑位作为选中
        for (int i = 0; i < info.Count; i++)
        {
            var rune = nowSelectPetData.getRuneBySeat(curPetAttri.Id, i + 1);
            if (rune == null)
            {
                select = i;
                minQulityRune = null;
                break;
            }
            else
            {
                if(minQulityRune == null)
                {
                    minQulityRune = rune;
                }
                if(minQulityRune.ItemQiulity > rune.ItemQiulity)
                {
                    minQulityRune = rune;
                }
            }
        }
        if(minQulityRune!=null)
            select = minQulityRune.SeatNum - 1;

        // Triggers that seat's click handlers as if tapped. onClickInsert later reads the into
        // list's selectedIndex as the seat.
        window.m_petRuneDetail.m_list_into.GetChildAt(select).onClick.Call();
    }

    /// <summary>
    /// Shows the item with its current bag count. The item id is kept in data for
    /// onClickConsumeItem.
    /// </summary>
    private void RenderItemConsume(int index, GObject obj)
    {
        if (curPetAttri != null)
        {
            int itemId = ConfigPetRunesCostMgr.Ins.getVO(curPetAttri.Id).itemId[index];
            var cnt = BagModel.Ins.GetBagItemCount(itemId);
            CommonConfigItemData itemData = new CommonConfigItemData();
            itemData.Creation(itemId, 0, (int)cnt, 1);
            var gObject = obj as UI_Public.UI_ItemPublicFrame;
            logicWindow.setItemData(gObject, itemData);
            gObject.data = itemId;  // read back by onClickConsumeItem
        }
    }
    private void onClickConsumeItem(EventContext context)
    {
        // Reads the bag count again at click time rather than using the count from rendering.
        int id = (int)(context.data as GButton).data;
        CommonConfigItemData info = new CommonConfigItemData();
        var count = BagModel.Ins.GetBagItemCount(id);
        info.Creation(id, 0, (int)count, 1);
        selectRuneItem = info;
    }
    /// <summary>
    /// Each seat is first reset to an empty default, then filled if the pet has a rune in seat
    /// index plus 1, since seat numbers start at 1.
    /// </summary>
    private void RenderRunesInto(int index, GObject obj)
    {
        var item = obj as UI_Pet.UI_PetRuneIntoItem;
        var gObject = item.m_item as UI_Public.UI_ItemPublicFrame;
        gObject.m_itemIcon.icon = "";
        gObject.m_qualityCon.selectedIndex = 0;
        item.m_ctrl_remove.selectedIndex = 0;
        item.m_ctrl_boom.selectedIndex = 0;

        item.m_lb_desc.m_value.text = FGUIUtils.GetStringByLangID(80186);
        item.m_lb_desc.m_title.text = curPetAttri != null ? curPetAttri.Name : "";

        if (window.m_petRuneDetail.m_list_into.data != null && nowSelectPetData != null)
        {
            var runeData = nowSelectPetData.getRuneBySeat(curPetAttri.Id, index + 1);
            if (runeData != null)
            {
                CommonConfigItemData itemData = new CommonConfigItemData();
                itemData.Creation(runeData.ItemId, 0, 0, 0 ,0 , false, false);
                logicWindow.setItemData(gObject, itemData);
                item.m_lb_desc.m_value.text = ConfingAttrTranslationMgr.Ins.getAttriFloatNum(this.curPetAttri.Id, runeData.Value);
                item.m_ctrl_boom.selectedIndex = runeData.IsBoom ? 1 : 0;
                item.m_ctrl_remove.selectedIndex = 1;
                // Set replaces the earlier handler, so redrawing the seat does not stack remove
                // handlers. The removal cost is CostItem[0, 0] with amount CostItem[0, 1].
                item.m_btn_remove.onClick.Set(() =>
                {
                   var itemId =  ConfigPetRunesVO.CostItem[0, 0];
                    var itemDataTips = new CommonConfigItemData();
                    itemDataTips.Creation(itemId, 0, (int)BagModel.Ins.GetBagItemCount(itemId), ConfigPetRunesVO.CostItem[0, 1], 0, true, false);
                    // When Binding is 3, confirmation 900015 comes before the cost confirmation,
                    // the same pattern used for loyalty.
                    if (nowSelectPetData.Binding == 3)
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(900015, () =>
                        {
                            TipsMgr.Ins.OpenNoticeConfirmWindowItemTips(180054, () =>
                            {
                                ProxyMgr.Ins.petProxy.ReqRemovePetRune(nowSelectPetData.Id, runeData.Index);
                            }, null, itemDataTips);
                        });
                    }
                    else
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindowItemTips(180054, () =>
                        {
                            ProxyMgr.Ins.petProxy.ReqRemovePetRune(nowSelectPetData.Id, runeData.Index);
                        }, null, itemDataTips);
                    }
                });
            }
        }
    }

    /// <summary>
    /// Requires a pet and a chosen item with a nonzero count. The seat is the into list's
    /// selectedIndex plus 1. The checks run in order: an empty seat whose type count is below the
    /// maximum, then a seat at maximum level, then an upgrade. Each has its own confirmation;
    /// otherwise the request is sent at once.
    /// </summary>
    private void onClickInsert(EventContext context)
    {
        if(nowSelectPetData!=null)
        {
            if (selectRuneItem != null)
            {
                if (selectRuneItem.Count == 0)
                {
                    // 对应道具数量不足
                    TipsMgr.Ins.ShowLanguageTips(70087);
                    return;
                }
                var seatNum = window.m_petRuneDetail.m_list_into.selectedIndex + 1;
                if (nowSelectPetData.Binding == 3)
                {
                    // For Binding 3 the whole check chain runs inside the 900015 confirmation, so
                    // seat state is read when that prompt is accepted.
                    TipsMgr.Ins.OpenNoticeConfirmWindow(900015, () => 
                    {
                        if (!curPetAttri.HasRuneInSeat(seatNum) && PetModel.Ins.getRuneCountByKey(curPetAttri.Type) < ConfigPetRunesVO.getRuneMaxByType(curPetAttri.Type))
                        {
                            TipsMgr.Ins.OpenNoticeConfirmWindow(180053, () =>
                            {
                                ProxyMgr.Ins.petProxy.ReqUsePetRune(nowSelectPetData.Id, selectRuneItem.ItemId, seatNum);
                            }, null, ConfigPetRunesVO.getRuneMaxByType(curPetAttri.Type));
                            return;
                        }
                        else if (curPetAttri.IsMaxLevelInSeat(seatNum))
                        {
                            TipsMgr.Ins.OpenNoticeConfirmWindow(180057, () =>
                            {
                                ProxyMgr.Ins.petProxy.ReqUsePetRune(nowSelectPetData.Id, selectRuneItem.ItemId, seatNum);
                            });
                            return;
                        }
                        else if (curPetAttri.IsUpRune(seatNum, selectRuneItem.ItemId))
                        {
                            // The upgrade prompt shows the new rune's item name and the name of
                            // the rune now in the seat.
                            string newRuneName = FGUIUtils.GetStringByLangID(ConfigItemMgr.Ins.getVO(selectRuneItem.ItemId).name, true);
                            string last = curPetAttri.getRuneDataBySeat(seatNum).Name;

                            TipsMgr.Ins.OpenNoticeConfirmWindow(180058, () =>
                            {
                                ProxyMgr.Ins.petProxy.ReqUsePetRune(nowSelectPetData.Id, selectRuneItem.ItemId, seatNum);
                            }, null, newRuneName, last);
                            return;
                        }
                        ProxyMgr.Ins.petProxy.ReqUsePetRune(nowSelectPetData.Id, selectRuneItem.ItemId, seatNum);
                    });
                }
                else
                {
                    if (!curPetAttri.HasRuneInSeat(seatNum) && PetModel.Ins.getRuneCountByKey(curPetAttri.Type) < ConfigPetRunesVO.getRuneMaxByType(curPetAttri.Type))
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(180053, () =>
                        {
                            ProxyMgr.Ins.petProxy.ReqUsePetRune(nowSelectPetData.Id, selectRuneItem.ItemId, seatNum);
                        }, null, ConfigPetRunesVO.getRuneMaxByType(curPetAttri.Type));
                        return;
                    }
                    else if (curPetAttri.IsMaxLevelInSeat(seatNum))
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(180057, () =>
                        {
                            ProxyMgr.Ins.petProxy.ReqUsePetRune(nowSelectPetData.Id, selectRuneItem.ItemId, seatNum);
                        });
                        return;
                    }
                    else if (curPetAttri.IsUpRune(seatNum, selectRuneItem.ItemId))
                    {
                        string newRuneName = FGUIUtils.GetStringByLangID(ConfigItemMgr.Ins.getVO(selectRuneItem.ItemId).name, true);
                        string last = curPetAttri.getRuneDataBySeat(seatNum).Name;

                        TipsMgr.Ins.OpenNoticeConfirmWindow(180058, () =>
                        {
                            ProxyMgr.Ins.petProxy.ReqUsePetRune(nowSelectPetData.Id, selectRuneItem.ItemId, seatNum);
                        }, null, newRuneName, last);
                        return;
                    }
                    ProxyMgr.Ins.petProxy.ReqUsePetRune(nowSelectPetData.Id, selectRuneItem.ItemId, seatNum);
                }   
            }
            else
            {
                TipsMgr.Ins.ShowLanguageTips(52006); //未选择道具
            }
        }       
    }
    /// <summary>
    /// Empty here: listener removal lives in RemoveListener.
    /// </summary>
    public override void Close()
    {
        
    }
}
