/*
 * Runs a crafting screen where the player picks a drawing item, fills four pet slots and sends a
 * compound request once all four are filled. Show and allUpdate rebuild the single drawing slot
 * and the extra cost list from the synthesis config; when no drawing is picked, the config with id
 * 1 serves as a preview. Clicking the drawing slot opens BagComposeSelectWindow, and its choice
 * returns through the BagComposeSelect_Update event into BagComposeUpdateView. Clicking a pet slot
 * opens GuoQingSelectMaNianWindow, and its pick returns through ACTIVITY_COMPOUNTMANIAN_UPDATE
 * into the slot remembered in nowSelectMaNianIndex. A success event plays a fill tween and an
 * animation, then shows the reward and resets the screen.
 */
using System;
using System.Collections.Generic;
using BrinoVex;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using FairyGUI;
using LitJson;
using UnityEngine;
using ILGame;
using ProtoVO;
using UI_LimitActivity;
using UI_Public;
using FairyGUI.Utils;
using UI_Common;
using Spine.Unity;

public class GuoQingMaNianCompoundWindow : UIBaseViewMode
{
    private UI_GuoQingMaNianCompoundWindow window;
    /// <summary>
    /// Holds the four slot frames in order, so list index 0..3 matches manianDic keys 1..4 and
    /// every lookup uses key - 1.
    /// </summary>
    private List<UI_ItemPublicFrame> itemPublicList;
    /// <summary> 马娘宠物名字的列表 </summary>
    private List<GTextField> petItemNameList;
    /// <summary> 需要的需要的材料，需要的素材的参数就在BagMaterData中的Param存储 </summary>
    private List<BagMaterData> demandMater;

    /// <summary> 合成成功的数据，根据它，播放最后合成成功的动画 </summary>
    private AckNationalDayCompound dayCompound;

    /// <summary> 当前选择的图纸数据 </summary>
    private BagItem nowSelectDrawingData;
    /// <summary> 消耗材料的列表 </summary>
    private List<List<int>> costItemList;
    /// <summary> 当前选中的国庆活动数据，根据 nowSelectDrawingData 获取到 </summary>
    private ConfigNationalDaySynthesisVO nowSelectDaySynthesisVO;

    /// <summary> 合成界面 </summary>
    private UI_GuoQingMaNianCompoundView m_Compoundview;

    /// <summary> 马娘列表  key: 1,2,3,4; value：当前按顺序选中的马娘数据； </summary>
    private Dictionary<int, PetData> manianDic;
    
    /// <summary> 选中的马娘的列表 偷懒用， </summary>
    private List<int> selectedMaNianList;
    
    /// <summary> 当前选择的马娘位置 </summary>
    private int nowSelectMaNianIndex;
    /// <summary> 当前选择需求列表的索引 </summary>
    private int nowIndex;

    #region 构造函数
    public override string name
    {
        get
        {
            return "GuoQingMaNianCompoundWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_LimitActivity";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> result = new List<string>();
            result.Add("UI_Public");
            result.Add("UI_LimitActivityAniIcon");
            return result;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }
    #endregion
    
    public override void Init()
    {
        window = getUiWindow<UI_GuoQingMaNianCompoundWindow>();
        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        m_Compoundview = window.m_GuoQingMaNianCompoundView;
        m_Compoundview.m_extraList.itemRenderer = extraListRenderer;
        m_Compoundview.m_drawingList.itemRenderer = drawingListRenderer;
        m_Compoundview.m_comButton.onClick.Add(comButtonClick);
        
        itemPublicList = new List<UI_ItemPublicFrame>();
        petItemNameList = new List<GTextField>();
        manianDic = new Dictionary<int, PetData>();
        // Binds children named manianItem1..4 and name1..4. Each frame's data holds its 1-based
        // key, which petItemClick reads back. manianDic is pre-filled with null under the same
        // keys, so later indexer writes never meet a missing key.
        for (int i = 0; i < 4; i++)
        {
            UI_ItemPublicFrame itemPublic =
                m_Compoundview.GetChild("manianItem" + (i + 1).ToString()) as UI_ItemPublicFrame;
            itemPublic.data = i + 1;
            itemPublic.onClick.Add(petItemClick);
            itemPublicList.Add(itemPublic);
            petItemNameList.Add(m_Compoundview.GetChild("name" + (i + 1).ToString()) as GTextField);
            manianDic.Add(i + 1, null);
        }
        
        demandMater = new List<BagMaterData>();
        m_Compoundview.m_tipsButton.onClick.Add(tipsButtonClick);
    }

    private void tipsButtonClick()
    {
        TipsMgr.Ins.OpenPopup(92, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    public override void AddListener()
    {
        base.AddListener();
        // The three handlers added here are the same three removed in RemoveListener, so both
        // lists must change together.
        EventDispatcher.AddEventListener<PetData>(EventID.ACTIVITY_COMPOUNTMANIAN_UPDATE, updatePetList);
        EventDispatcher.AddEventListener<AckNationalDayCompound>(EventID.ACTIVITY_COMPOUNTMANIANSUCCEED_UPDATE, compoundSucceedUpdate);
        //背包道具内容刷新
        EventDispatcher.AddEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, BagComposeUpdateView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<PetData>(EventID.ACTIVITY_COMPOUNTMANIAN_UPDATE, updatePetList);
        EventDispatcher.RemoveEventListener<AckNationalDayCompound>(EventID.ACTIVITY_COMPOUNTMANIANSUCCEED_UPDATE, compoundSucceedUpdate);
        EventDispatcher.RemoveEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, BagComposeUpdateView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Clearing the drawing makes every Show start in preview state, with the placeholder
        // drawing slot and empty pet labels.
        nowSelectDrawingData = null;
        allUpdate();
    }

    /// <summary> 清空马娘的显示 </summary>
    private void clearManianDic()
    {
        if (manianDic != null)
        {
            for (int i = 0; i < 4; i++)
            {
                manianDic[(i + 1)] = null;
                updateMaNianItem(i + 1, null);
            }
        }
    }
    /// <summary>
    /// 合成选择背包界面刷新
    /// </summary>
    /// <param name="bagItem"></param>
    public void BagComposeUpdateView(List<BagItem> bagItem)
    {
        // A nonempty result makes its first item the chosen drawing and writes its ConfigId into
        // the slot clicked last (nowIndex, set in materListRenderClick). An empty result clears
        // only the slot's itemData and keeps nowSelectDrawingData.
        if (bagItem.Count > 0)
        {//有选择的图纸
            BagItem target = bagItem[0];
            if (nowIndex < demandMater.Count)  //选到了正确了道具
            {
                demandMater[nowIndex].itemData = bagItem;
                nowSelectDrawingData = target;
                demandMater[nowIndex].id = target.ConfigId;
            }
        }
        else
        {          //选到了错误的道具
            if (nowIndex < demandMater.Count)
            {
                demandMater[nowIndex].itemData = null;
            }

        }

        m_Compoundview.m_drawingList.numItems = 1;
        // Passing false keeps demandMater, so the chosen drawing survives the refresh, while the
        // pet slots are still emptied because the new drawing may need other pets.
        allUpdate(false);
    }

    /// <summary> 刷新显示 </summary>
    /// <param name="isClearDemand">当我们重新选择的合成列表，需要清除显示，否则是重复的图纸的话，不需要清除。</param>
    private void allUpdate(bool isClearDemand = true)
    {
        // Emptying demandMater makes showItemList add the placeholder entry again.
        if (isClearDemand)
        {
            demandMater.Clear();
        }

        showItemList();
        // Runs after showItemList so that updateMaNianItem reads the nowSelectDaySynthesisVO just
        // set there when labelling empty slots.
        clearManianDic();
    }

    /// <summary> 图纸列表渲染 </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void drawingListRenderer(int index, GObject obj)
    {
        var drawingCompound = (obj as UI_ItemPublicFrame);
        // Only index 0 is drawn because numItems is 1. An empty slot shows the add marker, greyed,
        // with text 72041; a filled one shows the owned count and the item name. m_name0 is a
        // single shared label.
        if (index < demandMater.Count)
        {
            var materData = demandMater[index];
            if (materData.itemData == null)
            {
                drawingCompound.m_isShowAddCon.selectedIndex = 1;
                var itemD = new CommonConfigItemData().Creation(materData.id);
                setItemData(drawingCompound, itemD);
                drawingCompound.m_isGrayed.selectedIndex = 1;
                m_Compoundview.m_name0.text = FGUIUtils.FormatStringByLangID(72041);
            }
            else
            {
                drawingCompound.m_isShowAddCon.selectedIndex = 0;
                var itemData = new CommonConfigItemData().Creation(materData.id, count: materData.OwnItemNum);
                setItemData(drawingCompound, itemData);
                drawingCompound.m_isGrayed.selectedIndex = 0;
                m_Compoundview.m_name0.text = FGUIUtils.GetItemName(materData.id);
            }

            obj.data = index;
            // List items are reused on every render, so the old handler is removed first and
            // clicks do not stack.
            obj.onClick.Clear();
            obj.onClick.Add(materListRenderClick);
        }
    }

    /// <summary> 图纸列表渲染点击事件 </summary>
    /// <param name="obj"></param>
    private void materListRenderClick(EventContext obj)
    {
        var index = (int) ((GObject) obj.sender).data;
        if (index < demandMater.Count)
        {
            nowIndex = index;
            var materData = demandMater[index];
            // Passes the slot's Param (for the placeholder, the result of getAllDrawing), its
            // current id, its index and the current selection to the bag selector.
            var param = ComposeSelectParam.Create(ComposeSelectType.GuoQingDrawing, materData.Param, materData.id, index,
                materData.itemData);
            Singleton<WindowManager>.Instance.Open<BagComposeSelectWindow>(param);
        }
    }
    /// <summary> 点击马娘列表渲染事件 </summary>
    /// <param name="obj"></param>
    private void petItemClick(EventContext obj)
    {
        // The key is 1-based while costPet rows are 0-based. Row [0] is an enemy base id, or 0 for
        // any pet, and row [1] goes to the picker as its minimum fighting value.
        nowSelectMaNianIndex = (int)((GObject)obj.sender).data;
        if (nowSelectDrawingData != null)
        {
            updateSelectedMaNianList();
            // The third argument lists the Ids of pets already in the other slots, gathered just
            // before by updateSelectedMaNianList.
            Singleton<WindowManager>.Instance.Open<GuoQingSelectMaNianWindow>(nowSelectDaySynthesisVO.costPet[nowSelectMaNianIndex-1][0],nowSelectDaySynthesisVO.costPet[nowSelectMaNianIndex-1][1], selectedMaNianList);
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(72040);
        }
        return;
    }

    /// <summary> 更新选择的列表数据 </summary>
    private void updateSelectedMaNianList()
    {
        // Created lazily and rebuilt from the non-null manianDic values, so its Count equals the
        // number of filled slots, from 0 to 4.
        if (selectedMaNianList == null)
        {
            selectedMaNianList = new List<int>();
        }
        selectedMaNianList.Clear();
        foreach (var keyValuePair in manianDic)
        {
            if (keyValuePair.Value != null)
            {
                selectedMaNianList.Add(keyValuePair.Value.Id);
            }
        }
    }
    /// <summary> 合成成功更新界面 </summary>
    /// <param name="data"></param>
    private void compoundSucceedUpdate(AckNationalDayCompound data)
    {
        dayCompound = data;
        // Stored because aniEnd runs later and needs the PetId. An idle 0.8 s tween serves as a
        // delay; then the names are hidden, the light is reset to empty and filled over 0.2 s, and
        // m_ani1 plays with aniEnd as its callback.
        var tween = GTween.To(0, 1, 0.8f).OnComplete(() =>
        {
            for (int i = 0; i < petItemNameList.Count; i++)
            {
                petItemNameList[i].visible = false;
            }

            m_Compoundview.m_manianLight.visible = true;
            
            m_Compoundview.m_manianLight.fillAmount = 0;
            // The handler reads value.x as the current tweened value, so fillAmount follows
            // the tween from 0 to 1.
            var tween1 = GTween.To(0, 1, 0.2f).OnUpdate((callback)=> m_Compoundview.m_manianLight.fillAmount =callback.value.x).OnComplete(()=> m_Compoundview.m_ani1.Play(aniEnd));
        });
    }

    private void aniEnd()
    {
        // Looks up the new pet by the PetId from the reply and shows it in the reward window, then
        // resets the screen as Show does.
        var d = PetModel.Ins.getPetData(dayCompound.PetId);
        Singleton<WindowManager>.Instance.Open<RewardTipsWindow>(0, 2, d);
        nowSelectDrawingData = null;
        allUpdate();
        // Names come back only after allUpdate has rewritten their texts.
        for (int i = 0; i < petItemNameList.Count; i++)
        {
            petItemNameList[i].visible = true;
        }
        m_Compoundview.m_resetAni.Play();
    }
    
    /// <summary>
    /// Puts the picked pet into the slot clicked last, since the event carries only the pet.
    /// </summary>
    private void updatePetList(PetData data)
    {
        updateMaNianItem(nowSelectMaNianIndex, data);
    }

    private void updateMaNianItem(int index, PetData data)
    {
        // Index runs from 1 to 4.
        UI_ItemPublicFrame item = itemPublicList[index - 1];
        GTextField text = petItemNameList[index - 1];
        // This write feeds both the display and updateSelectedMaNianList, which decides whether
        // compounding is allowed.
        manianDic[index] = data;
        if (data != null)
        {
            item.m_itemIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).icon_pethead);
            item.m_qualityCon.selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petQuality;
            item.m_isShowAddCon.selectedIndex = 0;
        }
        else
        {
            item.m_isShowAddCon.selectedIndex = 1;
            item.m_qualityCon.selectedIndex = 0;
            //修改猫娘头像
            item.m_itemIcon.icon =FGUIUtils.GetLoaderUrl("UI_LimitActivity", "activity_gqyb_txtb_001"); 
            // For an empty slot with a drawing chosen, a cost id of 0 shows text 850087, the same
            // text the picker uses for any pet; otherwise it shows that enemy's name. With no
            // drawing the label is blank.
            if (nowSelectDrawingData != null)
            {
                var costList = nowSelectDaySynthesisVO.costPet[index - 1];
                if (costList[0] == 0)
                {
                    text.text = FGUIUtils.FormatStringByLangID(850087);
                }
                else
                {
                    text.text = ConfigEnemyBaseMgr.Ins.getEnemyBaseName(costList[0]);
                }
            }
            else
            {
                text.text = "";
            }
        }
    }

    /// <summary> 显示列表展示部分， 如果当前没有物品，会补充进入一个空的，用来提示玩家去选择图纸 </summary>
    private void showItemList()
    {
        // The placeholder has id 0 and the full drawing list as Param, so the first click still
        // opens a selector offering every drawing.
        if (demandMater.Count < 1)
        {//添加提示的需求道具
            BagMaterData bagMaterData = new BagMaterData(0, 0, 0, 1, null,ConfigNationalDaySynthesisMgr.Ins.getAllDrawing(), true);
            demandMater.Add(bagMaterData);
            
        }
        m_Compoundview.m_drawingList.numItems = 1;
        // With a drawing, the config is found by its ConfigId; without one, config id 1 supplies a
        // preview of the cost list.
        if (nowSelectDrawingData != null)
        {
            nowSelectDaySynthesisVO = ConfigNationalDaySynthesisMgr.Ins.getDaySynthesisVO(nowSelectDrawingData.ConfigId);
            if (nowSelectDaySynthesisVO != null)
            {
                costItemList = nowSelectDaySynthesisVO.costItem;
            }
        }
        else
        {
            var synthesisVo = ConfigNationalDaySynthesisMgr.Ins.getVO(1);
            if (synthesisVo != null)
            {
                costItemList = synthesisVo.costItem;
            }
        }


        // costItemList stays null until some config has been found, and in that case the extra
        // list is not resized.
        if (costItemList != null)
        {
            m_Compoundview.m_extraList.numItems = costItemList.Count;
        }
    }

    /// <summary>  额外材料需求列表的渲染 </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void extraListRenderer(int index, GObject obj)
    {
        var extraItem = (obj as UI_guoqingMaNianMaterItem);
        // Each row is [item id, needed count]. With a drawing the cell shows owned against needed;
        // in preview it shows only the owned amount.
        var costIdAndNum = costItemList[index];
        if (nowSelectDrawingData != null)
        {
            var itemD = new CommonConfigItemData().Creation(costIdAndNum[0],count:(int) BagModel.Ins.GetBagItemCount(costIdAndNum[0]), needCount:costIdAndNum[1]);
            setItemData(extraItem.m_item, itemD);
        }
        else
        {
            var itemD = new CommonConfigItemData().Creation(costIdAndNum[0],count:(int) BagModel.Ins.GetBagItemCount(costIdAndNum[0]));
            setItemData(extraItem.m_item, itemD);
        }
        // The first four rows also copy their icon into m_aniIcon1..4 for the animation; further
        // rows appear only in the list.
        switch (index)
        {
            case 0: 
                FGUIUtils.ShowItemIconById(m_Compoundview.m_aniIcon1,costIdAndNum[0]);
                break;
            case 1:
                FGUIUtils.ShowItemIconById(m_Compoundview.m_aniIcon2,costIdAndNum[0]);
                break;
            case 2:
                FGUIUtils.ShowItemIconById(m_Compoundview.m_aniIcon3,costIdAndNum[0]);
                break;
            case 3:
                FGUIUtils.ShowItemIconById(m_Compoundview.m_aniIcon4,costIdAndNum[0]);
                break;
        }
        extraItem.title = FGUIUtils.GetItemName(costIdAndNum[0]);
    }

    /// <summary> 合成按钮 </summary>
    private void comButtonClick()
    {
        if (nowSelectDrawingData != null)
        {
            updateSelectedMaNianList();
            // Count cannot exceed 4, so the request goes out only when every slot is filled,
            // sending the synthesis id and the pet Ids. Otherwise the click does nothing and shows
            // no tip.
            if (selectedMaNianList.Count >=4)
            {
                ProxyMgr.Ins.activityProxy.ReqNationalDayCompound(nowSelectDaySynthesisVO.id,selectedMaNianList);
            }
        }
    }
    

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<GuoQingMaNianCompoundWindow>();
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
