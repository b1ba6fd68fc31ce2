/*
 * Runs the role aura tab of the shop window. It wraps every aura skin from config in a
 * ShopSkinData keyed by skin id and loads the halo shop table. On a grade tab click or a
 * ROLE_UPDATE_SKIN_AURA event, it splits the shop rows into four grade lists by levelType and
 * flags the skins the player owns. Each grade list is sorted with owned rows moved to the end. A
 * virtual list shows the current grade, and each cell gets a cached model playing the player's
 * animation with the aura effect, plus attribute bonuses, ownership state and price. Show must be
 * called to trigger the first grade tab.
 */
using FairyGUI;
using ILGame;
using UnityEngine;
using BrinoVex;
using Zero;
using UI_Shop;
using UI_Public;
using System;
using System.Collections.Generic;
using Random = System.Random;
 
 
 

internal class RoleAuraShopView : UIViewBase
{
    #region [private var]
    /// <summary>
    /// Read from PlayerModel on every access and keyed by skin id, so ownership checks see the
    /// latest player data.
    /// </summary>
    private Dictionary<int, SkinData> _alreadyHaveASkin => PlayerModel.Ins.AuresDic;
    private UIModel _uiModel;
    private readonly UIBaseViewMode _mParent;

    private UI_ShopWindow _mParenShopWindow;
    private UI_RoleSkinMaskList _mRoleSkinMaskCom;
    /// <summary>
    /// Grade tab list; the constructor hides the tabs at child indices 1 and 2.
    /// </summary>
    private GList _mRoleShopGradeSelectList;
    /// <summary>
    /// Index into _skinDatas, taken from the clicked tab's child position.
    /// </summary>
    private int _currentSelectGrade; // 当前皮肤等级类型 0、白色 1、绿色 2、蓝色 3、紫色
    #endregion

    #region [private data]
    private ConfigHaloShopVO _currentSelectShopItemDta;

    /// <summary>
    /// One list per grade; a shop row's levelType 1 to 4 maps to index 0 to 3.
    /// </summary>
    private List<ConfigHaloShopVO>[] _skinDatas = new List<ConfigHaloShopVO>[4]
    {
        new List<ConfigHaloShopVO>(),
        new List<ConfigHaloShopVO>(),
        new List<ConfigHaloShopVO>(),
        new List<ConfigHaloShopVO>()
    };
    private Dictionary<int, ShopSkinData> _allRoleSkin = new Dictionary<int, ShopSkinData>(); // 全部的皮肤光环数据，key==skillID (id==skllId)
    private Dictionary<int, ConfigHaloShopVO> _sellRoleSkinShop = new Dictionary<int, ConfigHaloShopVO>(); // 正在或者将会出售中的皮肤光环
    /// <summary>
    /// Caches one UIModel per recycled list cell so each cell gets a single animator.
    /// </summary>
    private Dictionary<GObject, UIModel> _roleSkinModel = new Dictionary<GObject, UIModel>();
    #endregion

    #region Template Method
    /// <summary>
    /// 父容器是打开窗口的时候
    /// </summary>
    public RoleAuraShopView(UIBaseViewMode baseViewMode, UI_ShopWindow mParent)
    {
        _mParent = baseViewMode;
        _mParenShopWindow = mParent;
        _mRoleSkinMaskCom = _mParenShopWindow.m_roleShopAuraCom;
        _mRoleShopGradeSelectList = _mParenShopWindow.m_roleShopAuraSelectListBtn;
        _mRoleShopGradeSelectList.GetChildAt(1).visible = false;
        _mRoleShopGradeSelectList.GetChildAt(2).visible = false;
        _mRoleSkinMaskCom.m_roleShopList.itemRenderer = OnSkinShopItemRenderer;
        _mRoleSkinMaskCom.m_roleShopList.SetVirtual();
        _mRoleShopGradeSelectList.onClickItem.Add(OnRoleShopGradeBth);

        LoadAllSkin();
        _LoadSellRoleSkin();
    }

    /// <summary>
    /// Clicking tab 0 routes through OnRoleShopGradeBth, which sets grade 0 and performs the first
    /// full refresh.
    /// </summary>
    public void Show()
    {
        // 获取第一个类型光环皮肤
        _mRoleShopGradeSelectList.GetChildAt(0).onClick.Call();
    }

    #endregion

    #region Method

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_SKIN_AURA, OnRefreshRoleData);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_SKIN_AURA, OnRefreshRoleData);
    }

    public override void Destroy()
    {
        _allRoleSkin.Clear();
        _allRoleSkin = null;
        _roleSkinModel.Clear();
        _roleSkinModel = null;
        _mParenShopWindow = null;
        _mRoleSkinMaskCom = null;
        _mRoleShopGradeSelectList = null;
        for (int i = 0; i < _skinDatas.Length; i++)
            _skinDatas[i].Clear();
        _skinDatas = null;
    }

    private void _LoadSellRoleSkin()
    {
        // Replaces the dictionary with the table returned by the config manager.
        _sellRoleSkinShop = ConfigHaloShopMgr.Ins.GetAllTable();
    }

    private void LoadAllSkin()
    {
        _allRoleSkin?.Clear();
        Dictionary<int, ConfigSkinVO> tableDictionary = ConfigSkinMgr.Ins.GetRoleAuraDic();
        foreach (KeyValuePair<int, ConfigSkinVO> entry in tableDictionary)
        {
            ShopSkinData shopSkinData = new ShopSkinData();
            shopSkinData.Init(entry.Value);
            // On a duplicate key the first entry is kept.
            if (!_allRoleSkin.ContainsKey(entry.Key))
                _allRoleSkin.Add(entry.Key, shopSkinData);
        }
    }

    #endregion
    #region ListenerEvent
    private void OnRoleShopGradeBth(EventContext eventContext)
    {
        if (!(eventContext.data is UI_littleTagButton_03))
        {
            Log.Yellow("RoleSkinShopView.OnRoleShopGradeBth 收到的EventContext数据与预期不匹配");
            return;
        }

        var button = eventContext.data as UI_littleTagButton_03;
        // The grade index is the clicked tab's child position, so tab order must match the
        // _skinDatas order.
        int index = _mRoleShopGradeSelectList.GetChildIndex(button);
        _currentSelectGrade = index;
        OnRefreshRoleData();
    }

    private void OnRefreshRoleData()
    {
        DivideSkinData();
        ReExportTheData();
    }

    private void DivideSkinData()
    {
        for (int i = 0; i < _skinDatas.Length; i++)
            _skinDatas[i].Clear();
        foreach (var haloShopEntry in _sellRoleSkinShop)
        {
            // Shop rows whose haloid has no aura skin are logged and skipped, so the renderer's
            // _allRoleSkin lookup always finds its key.
            if (!_allRoleSkin.ContainsKey(haloShopEntry.Value.haloid))
            {
                Log.Zero1("$皮肤商城表中的皮肤ID在皮肤表中不存在,联系策划修正 skllid:" + haloShopEntry.Value.haloid);
                continue;
            }

            var shopSkinData = _allRoleSkin[haloShopEntry.Value.haloid];
            // levelType is 1-based, e.g. 3 gives index 2; values outside 1 to 4 are logged and the
            // row is skipped.
            var skinTypeIndex = haloShopEntry.Value.levelType - 1;
            if (skinTypeIndex < 0 || skinTypeIndex >= _skinDatas.Length)
            {
                Log.Zero1("$02角色皮肤ConfigSkin -> 皮肤等级索引越界 index:" + skinTypeIndex + "  请联系策划修正id:" + shopSkinData.SkinVo.id);
                continue;
            }

            _skinDatas[skinTypeIndex].Add(haloShopEntry.Value);
            // Ownership is stored on the shared ShopSkinData, which the renderer reads to show the
            // bought state and lock the buy button.
            if (_alreadyHaveASkin.ContainsKey(shopSkinData.Id))
                shopSkinData.IsHaveSkin = true;
            else
                shopSkinData.IsHaveSkin = false;
        }

        for (int i = 0; i < _skinDatas.Length; i++)
        {
            _skinDatas[i] = SortUtils.SortSkillShop(_skinDatas[i]);
        }

        // Walks each grade backward and moves owned rows to the end; moved rows land behind the
        // cursor and are not visited again.
        for (int i = 0; i < _skinDatas.Length; i++)
        {
            List<ConfigHaloShopVO> list = _skinDatas[i];
            for (int j = list.Count - 1; j >= 0; j--)
            {
                if (_alreadyHaveASkin.ContainsKey(list[j].haloid))
                {
                    ConfigHaloShopVO model = list[j];
                    list.RemoveAt(j);
                    list.Add(model);
                }
            }
        }
    }

    private void ReExportTheData()
    {
        _mRoleSkinMaskCom.m_roleShopList.ClearSelection();
        // Re-renders the current grade, then scrolls to the last row chosen for purchase if it is
        // in this grade, otherwise to the top.
        _mRoleSkinMaskCom.m_roleShopList.numItems = _skinDatas[_currentSelectGrade].Count;

        int selectIndex = GetSelectShopItemIndex();
        _mRoleSkinMaskCom.m_roleShopList?.ScrollToView(selectIndex);
    }

    private void OnSkinShopItemRenderer(int index, GObject gObject)
    {
        UI_RoleSkinMaskItem item = (UI_RoleSkinMaskItem) gObject;
        item.m_qualityCon.selectedIndex = _mParenShopWindow.m_roleShopGradeSelectListBtn.selectedIndex;
        var skinData = _skinDatas[_currentSelectGrade][index];
        var _skinVo = _allRoleSkin[skinData.haloid];

        // Cells are recycled, so old handlers are cleared first; otherwise one button would fire
        // purchases for several rows.
        item.m_buybtn.onClick.Clear();
        item.m_buybtn.onClick.Add(() => { OnPurchaseSkin(skinData); });
        item.m_skinNickname_txt.text = FGUIUtils.GetStringByLangID(_skinVo.SkinVo.name);
        SetAttrDecoration(item, _skinVo.SkinVo.AddAtt);
        UIModel uiModel = null;
        // Every cell plays the player's own animation, and the aura is layered on with
        // showOrConcealEffect using the skin id, masked to the cell.
        var animid = PlayerModel.Ins.GetPlayerAnimId();
        if (!_roleSkinModel.ContainsKey(gObject))
        {
            uiModel = _mParent.AddAnimator((uint) animid, item.m_cnt_model);
            _roleSkinModel.Add(gObject, uiModel);
        }
        else
        {
            uiModel = _roleSkinModel[gObject];
            uiModel?.SetAnimation((uint) animid);
        }
        uiModel?.showOrConcealEffect(_skinVo.Id, true, _skinVo.Id, SpriteMaskInteraction.VisibleInsideMask);
        item.m_haveOrNot.SetSelectedIndex(_skinVo.IsHaveSkin ? 1 : 0);
        // An owned skin's buy button is both disabled and untouchable.
        item.m_buybtn.enabled = !_skinVo.IsHaveSkin;
        item.m_buybtn.touchable = !_skinVo.IsHaveSkin;
        // price[0] is the currency item id, used for the icon and its tip; price[1] is the amount
        // shown.
        FGUIUtils.ShowItemIcon(item.m_costIconLoader, FGUIUtils.GetItemIconId(skinData.price[0]));
        item.m_costIconLoader.onClick.Clear();
        item.m_costIconLoader.onClick.Add(() => { ItemTipsMgr.Ins.ShowItemTipPanel(skinData.price[0]); });
        item.m_price_txt.text = skinData.price[1].ToString();
    }

    /// <summary>
    /// 设置皮肤光环属性加成信息
    /// </summary>
    private void SetAttrDecoration(UI_RoleSkinMaskItem item, List<List<int>> attriList)
    {
        // Each attribute entry is a pair [attribute id, int value]; the text list gets one child
        // per entry.
        item.m_showInfo_text_list.ClearSelection();
        item.m_showInfo_text_list.numItems = attriList.Count;
        item.m_showInfo_text_list?.ScrollToView(0);
        if (attriList.Count > 0)
            item.m_showInfo_text_list.GetChildAt(0).onClick.Call();
		for (int i = 0; i < attriList.Count; i++)
        {
            var floatValue = Utils.ConvertIntToFloat(attriList[i][1]);
            // Joins the translated attribute name and converted value with '+', then splits on it
            // to get the name in Str[0] and the value in Str[1]. Positive raw values are prefixed
            // " +" and others only a space.
            string[] Str = (FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(attriList[i][0]).chinese) + "+" + floatValue.ToString()).Split('+');
            var childAt = item.m_showInfo_text_list.GetChildAt(i) as UI_RoleSkinShowInfoText;
            childAt.m_qualityCon.selectedIndex = _mParenShopWindow.m_roleShopGradeSelectListBtn.selectedIndex;
            childAt.m_title.SetVar("key", Str[0]).SetVar("value", (attriList[i][1] > 0 ? " +" : " ") + Str[1]).FlushVars();
        }
    }

    /// <summary>
    /// 玩家请求购买皮肤
    /// </summary>
    /// <param name="definitionVo"></param>
    private void OnPurchaseSkin(ConfigHaloShopVO definitionVo)
    {
        // Remembered so that after an aura update ReExportTheData scrolls back to this row.
        _currentSelectShopItemDta = definitionVo;
        TipsMgr.Ins.OpenNoticeConfirmWindow(170005, () =>
        {
            // Always buys a quantity of 1; the confirm window shows price[1] and the currency's
            // name.
            ProxyMgr.Ins.storeProxy.ReqBuyShopItem((int)ShopType.RoleAuraShop, definitionVo.id, 1);
        }, null, definitionVo.price[1], FGUIUtils.GetItemName(definitionVo.price[0],true));
    }

    /// <summary>
    /// Searches only the current grade's list by reference, falling back to 0.
    /// </summary>
    private int GetSelectShopItemIndex()
    {
        if (_currentSelectShopItemDta == null)
            return 0;
        
        for(int i = 0; i < _skinDatas[_currentSelectGrade].Count; i++)
            if (ReferenceEquals(_skinDatas[_currentSelectGrade][i], _currentSelectShopItemDta))
                return i;

        return 0;
    }
 
    #endregion
}
