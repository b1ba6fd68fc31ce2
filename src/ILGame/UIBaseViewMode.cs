/*
 * Base for FairyGUI windows that adds shared helpers: a registry of animated models under
 * automatic or custom integer keys, event listeners tracked so they can be removed together,
 * long-press gestures, filling of item and equipment frames, a dimmed backdrop and a currency bar.
 * Show refreshes the currency bar, and the ROLE_UPDATE_RESOURCE event refreshes it again while
 * listeners are attached. OnDestroy disposes the backdrop, every registered model and every
 * tracked listener before the base teardown. Item frames are filled only when the target is a
 * UI_ItemPublicFrame, and other targets are ignored.
 */
using FairyGUI;
using System; 
using System.Collections.Generic;
using UI_Public;
using UnityEngine;
using BrinoVex; 

namespace ILGame
{
public class UIBaseViewMode : UIWindowBase
{
    /// <summary>
    /// Counter for automatic model keys. It only ever increases, and Dispose does not reset it.
    /// </summary>
    private int prefabsCount = 0;
    /// <summary>
    /// Holds models added with automatic keys and with custom keys in one map, which is why the
    /// automatic counter skips keys that are already present.
    /// </summary>
    private Dictionary<int, UIModel> mModelDics = new Dictionary<int, UIModel>();
    /// <summary>
    /// Listeners added through AddDispatcher, kept so RemoveDispatcher can unregister them. There
    /// is at most one per event id, because Dictionary.Add throws on a repeated key.
    /// </summary>
    private Dictionary<EventID, Action> mDispatchers = new Dictionary<EventID, Action>();

    /// <summary>
    /// Set by InitResource. While it is null, UpdateResource returns at once.
    /// </summary>
    private UI_ComResourceList m_cnt_resource;

    /// <summary>
    /// Created on first use by AddBlackView and disposed in OnDestroy.
    /// </summary>
    protected GObject mBlackView;
    
    /// <summary>
    /// Default currency ids for the bar. Subclasses show a different set by overriding CurrencyIds.
    /// </summary>
    protected List<int> normalCurrencys = new List<int> { ConfigDefinitionVO.diamond, ConfigDefinitionVO.shell,ConfigDefinitionVO.diamond_bind,
    ConfigDefinitionVO.stone_coin}; //正常货币
    
    
    public override void Init()
    {
        base.Init();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Runs after the base show so the bar shows current counts each time the window opens.
        UpdateResource();
    }

    public override void OnDestroy()
    {
        if (mBlackView != null)
        {
            mBlackView.Dispose();
        }
        // Releases all registered models and tracked listeners before the base teardown.
        Dispose();
        base.OnDestroy();
    }

    public override void AddListener()
    {
        base.AddListener();
        // The same UpdateResource handler is registered here and removed in RemoveListener.
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, UpdateResource);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, UpdateResource);
    }

    protected void OnClickClose()
    {
        // Closes this window by name through the window manager. SetCloseBtn installs this as a
        // click handler.
        Singleton<WindowManager>.Instance.Close(name);
    }

    /// <summary>
    /// 用来管理资源中播放动画的模型
    /// </summary>
    /// <param name="aniId"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    public UIModel AddAnimator(uint aniId,GComponent parent)
    {
        // Delegates with the model at the origin, facing direction 0, and with no selection
        // display.
        UIModelParam param = default;
        param.model.x = 0;
        param.model.y = 0;
        param.model.z = 0;
        param.model.dir = 0;
        param.isShowSelected = false;
        return AddAnimator(aniId, parent, param);
    }
    public UIModel AddAnimator(uint aniId, GComponent parent, UIModelParam param)
    {
        UIModel model = new UIModel();
        // Each unkeyed model gets the next counter value that is not already taken.
        do { prefabsCount++; } while (mModelDics.ContainsKey(prefabsCount));
        model.AddAnimator(aniId, parent, param);
        // Example: with the counter at 0 and custom keys 1 and 2 present, this model is stored
        // under 3. The key is not returned, so such models are removed by reference.
        mModelDics.Add(prefabsCount, model);
        return model;
    }

    /// <summary>
    /// 带自定义索引方法
    /// </summary>
    /// <param name="aniId"></param>
    /// <param name="parent"></param>
    /// <param name="key"></param>
    /// <returns></returns>
    public UIModel AddAnimator(uint aniId, GComponent parent,int key)
    {
        UIModelParam param = default;
        param.model.x = 0;
        param.model.y = 0;
        param.model.z = 0;
        param.model.dir = 0;
        param.isShowSelected = false;
        return AddAnimator(aniId, parent, param, key);
    }
    public UIModel AddAnimator(uint aniId, GComponent parent, UIModelParam param,int key)
    {
        // An existing key returns the stored model, and the new aniId, parent and param are
        // ignored. Repeated calls with one key therefore create only one model.
        if (mModelDics.ContainsKey(key))
        {
            return mModelDics[key];
        }
        
        UIModel model = new UIModel();
        model.AddAnimator(aniId, parent, param);
        mModelDics.Add(key, model);
        return model;
    }
    /// <summary>
    /// Takes no parent component and returns the model's GoWrapper. The model stays registered, so
    /// Dispose still releases it.
    /// </summary>
    public GoWrapper AddSimpleAnimator(uint aniId, UIModelParam param)
    {
        UIModel model = new UIModel();
        // Like AddAnimator, skips counter values already taken by a custom key.
        do { prefabsCount++; } while (mModelDics.ContainsKey(prefabsCount));

        model.AddSimpleAnimator(aniId, param);
        mModelDics.Add(prefabsCount, model);
        return model.GetGoWrapper();
    }

    public UIModel GetModel(int key)
    {
        // An unknown key gives null rather than throwing.
        if (mModelDics.ContainsKey(key))
        {
            return mModelDics[key];
        }
        return null;
    }
    public void RemoveModel(int key)
    {
        if (mModelDics.ContainsKey(key))
        {
            UIModel model = mModelDics[key];
            if (model != null)
            {
                model.Dispose();
            }
            mModelDics[key] = null;
            // Afterwards the key is free, and a later custom-keyed add can use it again.
            mModelDics.Remove(key);
        }
    }
    public void RemoveModel(UIModel value)
    {
        // Finds the first key that holds this reference with a linear scan, then disposes and
        // removes that entry as RemoveModel(int) does. A model that is not registered is left
        // alone.
        int key = -1;
        foreach (var item in mModelDics)
        {
            if (item.Value == value)
            {
                key = item.Key;
                break;
            }
        }
        if (key != -1)
        {
            UIModel model = mModelDics[key];
            if (model != null)
            {
                model.Dispose();
            }
            mModelDics[key] = null;
            mModelDics.Remove(key);
        }
    }

    public void Dispose()
    {
        // Unregisters the tracked listeners, disposes each non-null model and empties the
        // registry. Later automatic keys continue from the old counter value.
        RemoveDispatcher();
        foreach (var item in mModelDics)
        { 
            if (item.Value!=null)
            { 
                item.Value.Dispose();
            }
        }
        mModelDics.Clear(); 
    }

   
    public void AddDispatcher(EventID type, Action eventDispatch)
    {
        // Registers the handler with the global dispatcher and records the pair, so Dispose can
        // undo it through RemoveDispatcher.
        EventDispatcher.AddEventListener(type, eventDispatch); 
        mDispatchers.Add(type, eventDispatch);
    }

    public void RemoveDispatcher()
    {
        foreach (var item in mDispatchers)
        { 
            EventDispatcher.RemoveEventListener(item.Key, item.Value); 
        }
        mDispatchers.Clear();
    }

    public void SetCloseBtn(GObject btn)
    {
        // A null button is ignored.
        if (btn != null)
        {
            btn.onClick.Add(OnClickClose);
        }
    }

    /// <summary>
    /// 长按间隔
    /// </summary>
    /// <param name="clickButton"></param>
    /// <param name="once">是否只触发一次</param>
    /// <param name="interval">间隔时间</param>
    /// <param name="trigger">第一个间隔</param>
    /// <param name="clickFunction"></param>
    /// <param name="onEndFunction"></param>
    /// <returns></returns>
    public LongPressGesture LongPressAdd(GButton clickButton,bool once, float interval = 1f, float trigger = 1.5f,EventCallback1 clickFunction = null,EventCallback1 onEndFunction = null)
    {
        // Returns the gesture to the caller. With the defaults, the first action comes after
        // holding 1.5 seconds and then repeats every second unless once is true. The end callback
        // is attached only when one is given.
        var l1 = new LongPressGesture(clickButton);
        l1.once = once;
        l1.interval=interval;
        l1.trigger =trigger;
        l1.onAction.Add(clickFunction);
        if (onEndFunction!=null)
        {
            l1.onEnd.Add(onEndFunction);
        }

        
        return l1;
    }
    /// <summary>
    /// 长按间隔
    /// </summary>
    /// <param name="clickButton"></param>
    /// <param name="once">是否只触发一次</param>
    /// <param name="interval">间隔时间</param>
    /// <param name="trigger">第一个间隔</param>
    /// <param name="clickFunction"></param>
    /// <param name="onEndFunction"></param>
    /// <returns></returns>
    public LongPressGesture LongPressAdd(GObject clickButton, bool once, float interval = 1f, float trigger = 1.5f, EventCallback1 clickFunction = null, EventCallback1 onEndFunction = null)
    {
        // Same setup as the GButton overload, but for any GObject.
        var l1 = new LongPressGesture(clickButton);
        l1.once = once;
        l1.interval = interval;
        l1.trigger = trigger;
        l1.onAction.Add(clickFunction);
        if (onEndFunction != null)
        {
            l1.onEnd.Add(onEndFunction);
        }


        return l1;
    }
    public void SetPetQuality(GComponent petObj, int enemyBaseId) {
        GComponent qualityObj = petObj.GetChild("qualityFrame").asCom;
        if (qualityObj != null) {
            Controller quality = qualityObj.GetController("quality");
            // Only a negative id resets the quality controller to index 0. Other ids leave it
            // unchanged.
            if (enemyBaseId < 0)
            {
                quality.selectedIndex = 0;
            }
        }
        ConfigEnemyBaseMgr.Ins.getVO(enemyBaseId);
    }
    /// <summary>
    /// Writes the index straight to the qualityCon controller. The frame fillers call this with 0
    /// first, so a reused frame loses its old quality before the config value is applied.
    /// </summary>
    public void SetItemQuality(GObject itemObj, int itemQualityIndex) {
        GComponent qualityObj = itemObj.asCom;
        if (qualityObj != null) {
            Controller quality = qualityObj.GetController("qualityCon");
            quality.selectedIndex = itemQualityIndex;
        }
    }
    public void SetRedDotByItem(GComponent obj, bool isShow, int num = 0) {
        if (obj == null)
        {
            Zero.Log.error("红点不存在");
            return;
        }

        // obj must be a UI_RedDotButton. Otherwise the cast gives null and the next line throws.
        var redObj = obj as UI_RedDotButton;

        redObj.title = num == 0 ? "" : num.ToString();

        // The dot shows only when num is positive and isShow is true. Example: num 3 with isShow
        // true shows "3". A num of 0 blanks the title and hides the dot whatever isShow says.
        if (num > 0)
        {
            redObj.visible = isShow;
        }
        else
        {
            redObj.visible = false;
        }

    }

    public void  AutoMove(int mapID, int x,int y) {
        GameSceneMgr.Ins.AutoMove(mapID, x, y);
    }

    /// <summary>
    /// True when the grid points are at most 1 apart by Euclidean distance. Orthogonal neighbours
    /// pass, but diagonal ones (distance about 1.414) do not.
    /// </summary>
    public bool IsRightPos(Vector2Int startPos, Vector2Int endPos) {
        if (Vector2Int.Distance(startPos, endPos) <= 1f)
        {
            return true;
        }
        return false;
    }
    public void CloseWnd()
    {
        // Runs the base close directly, then also asks the window manager to close this window by
        // name.
        base.Close();
        Singleton<WindowManager>.Instance.Close(name);
    }
#region 通用道具设置
    public void ConfigItem(GComponent itemObj,ConfigItemVO itemData) {
    }
#endregion

#region 道具统一格式 NoticeConfirmWindow

    /// <summary>
    /// 弹出左或右按钮提示
    /// </summary>
    /// <param name="popTipsID"></param>
    /// <param name="btnRightEvent"></param>
    /// <param name="btnLeftEvent"></param>
    /// <param name="args"></param>
    public void openNoticeConfirmWindow(int popTipsID = 0, Action btnRightEvent = null, Action btnLeftEvent = null, params object[] args)
    {
        TipsMgr.Ins.OpenNoticeConfirmWindow(popTipsID, btnRightEvent, btnLeftEvent, args);
    }

    /// <summary>
    /// 设置道具信息
    /// </summary>
    public void setItemData(GObject obj, CommonConfigItemData itemData, List<ConfigMagicVO> magic = null) {
        // Returns silently on a null target or null data.
        if (obj == null || itemData == null) {
            return;
        }

        if (obj is UI_ItemPublicFrame)
        {
            // When no magic list is given, it is looked up from the item data. setBigItemData
            // treats a null or empty list as no magic.
            if (magic == null)
            {
                EquipMagicUtils.TryGetMagic(itemData,out var magics);
                setBigItemData(obj, itemData, magics);
            }
            else {
                setBigItemData(obj, itemData, magic);
            }
        }


    }

    /// <summary>
    /// 设置装备信息
    /// </summary>
    public void setItemData(GObject obj, CommonConfigEquipData equipData) {
        if (obj is UI_ItemPublicFrame) 
        {
            setEquipItemData(obj, equipData);
        }
    }

    public void setItemData(GObject obj,Item data,bool HideSelect = true) {
        if (obj is UI_ItemPublicFrame) {
            EquipMagicUtils.TryGetMagic(data, out var magics);
            // Builds display data from the item's config id, count and bind flag, passing 0 where
            // the overload with need passes need.
            var tmpItemData = new CommonConfigItemData().Creation(data.ConfigId, 0, data.Count, 0, data.Bind, HideSelect);
            setBigItemData(obj, tmpItemData, magics);
        }
    }

    public void setItemData(GObject obj, Item data, long fakeNum, bool HideSelect = true) {
        if (obj is UI_ItemPublicFrame)
        {
            EquipMagicUtils.TryGetMagic(data, out var magics);
            // fakeNum is shown in place of the item's real count and is narrowed to int for
            // Creation.
            var tmpItemData = new CommonConfigItemData().Creation(data.ConfigId, 0, (int)fakeNum, 0, data.Bind, HideSelect);
            setBigItemData(obj, tmpItemData, magics);
        }
    }
    public void setItemData(GObject obj, Item data, long num,int need, bool HideSelect = true)
    {
        if (obj is UI_ItemPublicFrame)
        {
            EquipMagicUtils.TryGetMagic(data, out var magics);
            var tmpItemData = new CommonConfigItemData().Creation(data.ConfigId, 0, (int)num, need, data.Bind, HideSelect);
            setBigItemData(obj, tmpItemData, magics);
        }
    }

    /// <summary>
    /// 设置大道具数据
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="itemData"></param>
    private void setBigItemData(GObject obj, CommonConfigItemData itemData, List<ConfigMagicVO> magic = null) {
        // Looks up the icon in the item config first, then in the pet equipment config. An id
        // found in neither logs an error and returns before bind, count, selection and magic are
        // written, so those parts keep whatever the frame showed before.
        var bigItem = obj as UI_ItemPublicFrame;
        SetItemQuality(obj, 0);
        if (itemData.ItemId != 0)
        {
            //道具icon
            var vo = ConfigItemMgr.Ins.getVO(itemData.ItemId);
            if (vo == null)
            {
                var equipConfig = ConfigPetEquipMgr.Ins.getVO(itemData.ItemId);
                if (equipConfig == null)
                {
                    Zero.Log.ZeroError("显示的道具不存在,id=" + itemData.ItemId, Array.Empty<object>());
                    return;
                }
                FGUIUtils.ShowItemIcon(bigItem.m_itemIcon, equipConfig.icon, IconType.PropItem);
                SetItemQuality(obj, equipConfig.itemQuality);
            }
            else
            {
                //下面的框
                FGUIUtils.ShowItemIcon(bigItem.m_itemIcon, vo.icon, IconType.PropItem);
                SetItemQuality(obj, vo.itemQuality);
            }
        }
        else if (itemData.PetEnemyBaseId != 0) {
            // Reached only when ItemId is 0. Shows the pet head icon and the pet's quality, and
            // returns early for an unknown pet id.
            var enemyVo = ConfigEnemyBaseMgr.Ins.getVO(itemData.PetEnemyBaseId);
            if (enemyVo == null) {
                return;
            }
            FGUIUtils.ShowItemIcon(bigItem.m_itemIcon, enemyVo.icon_pethead, IconType.PetItem);
            SetItemQuality(obj, enemyVo.petQuality);
        }
        else
        {
            // With neither id set, the icon is cleared and the quality stays at 0 from the reset
            // above.
            bigItem.m_itemIcon.url = "";
        }
        //绑定
        bigItem.m_bindCtrl.selectedIndex = itemData.Bind;
        //吸收
        bigItem.m_absorbCon.selectedIndex = 0;

        //神器等级显示
        var equipVO = ConfigEquipMgr.Ins.getVO(itemData.ItemId);
        // Only magic-weapon equipment shows its level. Any other equipment type, or no equipment
        // config at all, sets level index 0.
        if (equipVO != null && equipVO.equipType == (int)EquipType.MagicWeapon)
        {
            bigItem.m_artifacLevelCon.selectedIndex = equipVO.level;
        }
        else
        {
            bigItem.m_artifacLevelCon.selectedIndex = 0;
        }
        var count = itemData.Count;
        // A NeedCount of 0 or less shows a plain count, left blank for 0 or 1. A positive
        // NeedCount switches to count-over-max form. Example: Count 3 with NeedCount 5 shows 3 in
        // red with MaxNum 5, and Count 5 shows it in white.
        if (itemData.NeedCount <= 0)
        {
            bigItem.m_isMaxCount.selectedIndex = 0;
            if (count <= 1)
            {
                bigItem.m_num.SetVar("num", "").FlushVars();
            }
            else
            {
                bigItem.m_num.SetVar("num", count.ToString()).FlushVars();
            }
        }
        else
        {
            bigItem.m_isMaxCount.selectedIndex = 1;
            if (count < itemData.NeedCount)
            {
                bigItem.m_num.SetVar("num", count.ToString()).SetVar("color", "#FF0000").SetVar("MaxNum", itemData.NeedCount.ToString()).FlushVars();
            }
            else
            {
                bigItem.m_num.SetVar("num", count.ToString()).SetVar("color", "#FFFFFF").SetVar("MaxNum", itemData.NeedCount.ToString()).FlushVars();
            }
        }
        //隐藏选择
        if (itemData.HideSelect)
        {
            // The select frame's visibility follows HideSelect directly, so true shows it.
            bigItem.m_selectFrame.visible = true;
        }
        else
        {
            bigItem.m_selectFrame.visible = false;
        }
        //自身点击
        if (itemData.NeedClickTips)
        {
            // The item id is stored in the frame's data, and resourceIconClick reads it from there
            // on click.
            bigItem.data = itemData.ItemId;
            bigItem.onClick.Add(resourceIconClick);
        }

        // Shows up to two magic icons: controller index 0 for none, 1 for one entry, and 2 for two
        // or more. Only the first two entries are used.
        if (magic != null && magic.Count > 0)
        {
            bigItem.m_equipMagic.url = FGUIUtils.GetLoaderUrl("UI_LanguageResources", magic[0].IconDisplay);
            if (magic.Count > 1)
            {
                bigItem.m_magicCtrl.selectedIndex = 2;
                bigItem.m_equipMagic1.url = FGUIUtils.GetLoaderUrl("UI_LanguageResources", magic[1].IconDisplay);
            }
            else
            {
                bigItem.m_magicCtrl.selectedIndex = 1;
            }
        }
        else
        {
            bigItem.m_magicCtrl.selectedIndex = 0;
        }
    }


    /// <summary>
    /// 装备数据
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="equipData"></param>
    private void setEquipItemData(GObject obj, CommonConfigEquipData equipData)
    {

        // Resets quality, count text and artifact level first, then fills the frame from the
        // equipped item if there is one. With no item, a pet slot gets an icon chosen by its slot
        // index.
        var bigItem = obj as UI_ItemPublicFrame;
        SetItemQuality(obj, 0);
        bigItem.m_num.SetVar("num", "").FlushVars();
        bigItem.m_artifacLevelCon.selectedIndex = 0;
        if (equipData.ItemData != null)
        {
            //绑定
            bigItem.m_bindCtrl.selectedIndex = equipData.ItemData.Bind;
            //神器等级显示
            bigItem.m_artifacLevelCon.selectedIndex = equipData.ItemData.GetArtifactLevel;
            //tips显示 和装备强化一样
            FGUIUtils.TryShowEquipMagicIcon(bigItem, equipData.ItemData);

            var vo = ConfigItemMgr.Ins.getVO(equipData.ItemData.ConfigId);
            // An unknown config id logs and returns after bind, level and magic icon are set, but
            // before the select frame and click handler.
            if (vo == null)
            {

                var equipConfig = ConfigPetEquipMgr.Ins.getVO(equipData.ItemData.ConfigId);
                if (equipConfig == null)
                {
                    Zero.Log.ZeroError("显示的道具不存在,id=" + equipData.ItemData.ConfigId, Array.Empty<object>());
                    return;
                }
                FGUIUtils.ShowItemIcon(bigItem.m_itemIcon, equipConfig.icon, IconType.PropItem);
                SetItemQuality(obj, equipConfig.itemQuality);
            }
            else {
                FGUIUtils.ShowItemIcon(bigItem.m_itemIcon, vo.icon, IconType.PropItem);
                SetItemQuality(obj, vo.itemQuality);
            }
        }
        else 
        {
            if (equipData.Type == (int)EquipPosType.Pet)
            {
                bigItem.m_itemIcon.icon = FGUIUtils.setPetEquipIconShow((EquipPetType)equipData.Index);
            }
        }
        //隐藏选择
        if (equipData.HideSelect)
        {
            bigItem.m_selectFrame.visible = true;
        }
        else
        {
            bigItem.m_selectFrame.visible = false;
        }
        //自身点击
        if (equipData.NeedClickTips)
        {
            // Stores the whole equip data rather than just an id, because equipItemDataClick needs
            // the item instance.
            bigItem.data = equipData;
            bigItem.onClick.Add(equipItemDataClick);
        }
    }
#endregion

    /// <summary>
    /// 点击道具获取属性后面的图标打开tips
    /// </summary>
    /// <param name="obj"></param>
    public void resourceIconClick(EventContext obj)
    {
        int id = 0;
        // Only int data can open tips, and an id of 0 does nothing. Both item frames and currency
        // icons route here.
        if (obj.sender.data is int)
        {
            id = (int)obj.sender.data;
        }

        if (id != 0)
        {
            //传按钮为了判断父级关系
            TipsMgr.Ins.OpenPopup(id, PopupViewType.ItemTips, TipsType.NormalItem,obj.sender);
        }
    }
    private void equipItemDataClick(EventContext obj)
    {
        // Sender data must be the CommonConfigEquipData stored by setEquipItemData. The tips get
        // the item instance as well as its config id.
        var equipData = obj.sender.data as CommonConfigEquipData;
        var item = equipData.ItemData;
        if (item != null)
        {
            //传按钮为了判断父级关系
            TipsMgr.Ins.OpenPopup(item.ConfigId, PopupViewType.ItemTips, TipsType.RestsWindowBagItem,obj.sender,item);
        }
    }
#region 可见性

    /// <summary>
    /// 弹窗背景
    /// </summary>
    public void AddBlackView() {
        // Created once, sized to the root at that moment and inserted at child index 0 so it sits
        // behind the window content. Later calls only make it visible again.
        if (mBlackView == null) {
            mBlackView = UIPackage.CreateObject("UI_Common", "BlackWindow");
            mBlackView.SetSize(GRoot.inst.width, GRoot.inst.height);
            uiView.AddChildAt(mBlackView, 0);
        }
        mBlackView.visible = true;
    }

#endregion

#region 货币栏

    public void InitResource(GComponent cnt_resource)
    {
        // cnt_resource must be a UI_ComResourceList. Otherwise the cast gives null and the next
        // line throws.
        m_cnt_resource = cnt_resource as UI_ComResourceList;
        m_cnt_resource.visible = true;
    }
    /// <summary>
    /// Overriding this changes both which currencies UpdateResource shows and their order.
    /// </summary>
    public virtual List<int> CurrencyIds { get { return normalCurrencys; } }

    public virtual void UpdateResource()
    {
        if (m_cnt_resource == null) return;

        UI_ComResourceList resourceList = m_cnt_resource;

        // Reuses existing rows and creates new ones only when the list has fewer children than
        // currencies, then hides the leftover rows. Example: 4 currencies on a list with 6
        // children fill rows 0 to 3 and hide rows 4 and 5.
        int index = 0;
        for (index = 0; index < CurrencyIds.Count; index++)
        {
            UI_resourceItem item = null;
            if (index >= resourceList.m_resourceList.numChildren)
            {
                item = resourceList.m_resourceList.AddChild(UIPackage.CreateObjectFromURL("ui://h3h6a5f0luay14s")) as UI_resourceItem;
            }
            else
            {
                item = (UI_resourceItem)resourceList.m_resourceList.GetChildAt(index);
            }
            item.visible = true;

            var currencyId = CurrencyIds[index];
            item.m_resourceIcon.url = FGUIUtils.GetCoinUrl(currencyId);
            var count = BagModel.Ins.GetBagItemCount(currencyId);
            item.title = string.Format("{0}", count);
            item.m_addButton.visible = true;
            // CollectionPoint hides its add button, while every other currency shows it.
            if (currencyId == ConfigDefinitionVO.CollectionPoint)
            {
                item.m_addButton.visible = false;
            }
            item.m_addButton.data = currencyId;
            // Clearing before adding keeps exactly one click handler on the add button across
            // repeated refreshes.
            item.m_addButton.onClick.Clear();
            item.m_addButton.onClick.Add(resourceListClick);

            item.m_resourceIcon.data = currencyId;
            item.m_resourceIcon.onClick.Add(resourceIconClick);
        }
        for (int j = CurrencyIds.Count; j < resourceList.m_resourceList.numChildren; j++)
        {
            UI_resourceItem item = (UI_resourceItem)resourceList.m_resourceList.GetChildAt(j);
            item.visible = false;
        }
    }

    public void resourceListClick(EventContext obj)
    {
        // The data holds the currency id stored by UpdateResource. Diamond opens recharge, and any
        // other id opens the shop with argument 1 unless the iOS check holds, in which case
        // nothing opens.
        int resourceId = (int)obj.sender.data;
        Zero.Log.Zero1("点击货币++++++++++++" + resourceId, Array.Empty<object>());
        if (resourceId == ConfigDefinitionVO.diamond)
        {
            //钻石打开充值界面
            Singleton<WindowManager>.Instance.Open<RechargeWindow>();
        }
        else
        {
            if (ConfigServiceMgr.Ins.IsIosJudge())
            {
                //屏蔽钻石页签
                return;
            }
            //切换货币
            Singleton<WindowManager>.Instance.Open<ShopWindow>(1);
        }
    }
#endregion
    public void TipsClick(EventContext context)
    {
        var data = context.data;
    }
}
}
