/*
 * Runs the role skin tab of a shop window. It builds a lookup of every role skin from config and
 * reads the sellable shop entries. On each grade-tab click or skin update event it splits those
 * entries into four lists by skin level, sorts each list and moves owned skins to its end. A
 * virtual list then renders the selected grade's list, keeping one animated model per cell and
 * wiring the buy and price-icon clicks. A purchase goes through a confirm window and records the
 * chosen entry, so the next refresh scrolls back to it.
 */
using ILGame;
using Zero;
using UI_Public;
using UI_Shop;
using System.Collections.Generic;
using BrinoVex;
using FairyGUI;
using EventID = BrinoVex.EventID;


internal class RoleSkinShopView : UIViewBase
{
    #region 屬性
    UIModel _uiModel;

    /// <summary>
    /// 已经拥有的皮肤
    /// </summary>
    Dictionary<int, SkinData> _alreadyHaveASkin
    {
        // Read live from the player model on every access, keyed by skin id, so ownership reflects
        // the latest server data at each refresh.
        get { return HotSingleton<PlayerModel>.Ins.SkinsDic; }
    }

    /// <summary>
    /// One bucket per skin level, at index level minus one, so levels 1 to 4 land in buckets 0 to
    /// 3; the selected grade tab index picks the bucket shown.
    /// </summary>
    List<ConfigSkllShopVO>[] _skinDatas = {
        new List<ConfigSkllShopVO>(),
        new List<ConfigSkllShopVO>(),
        new List<ConfigSkllShopVO>(),
        new List<ConfigSkllShopVO>(),
    };

    /// <summary>
    /// Built once in the constructor from the skin config and keyed by skin id; its entries carry
    /// the IsHaveSkin flag that DivideSkinData rewrites on each refresh.
    /// </summary>
    private Dictionary<int, ShopSkinData> _allRoleSkin = new Dictionary<int, ShopSkinData>();

    /// <summary>
    /// 可販賣的姿態
    /// </summary>
    private Dictionary<int, ConfigSkllShopVO> _sellRoleSkinShop = new Dictionary<int, ConfigSkllShopVO>();

    /// <summary>
    /// Virtual lists recycle cells, so a model is created once per cell object and later only
    /// switched to another skin's animation.
    /// </summary>
    private Dictionary<GObject, UIModel> _roleSkinModel = new Dictionary<GObject, UIModel>();

    private readonly UIBaseViewMode _mParent;
    private UI_Shop.UI_ShopWindow _mParenShopWindow;
    private UI_RoleSkinMaskList _mRoleSkinMaskCom;
    private GList _mRoleShopGradeSelectList;
    private int _currentSelectGrade;
    /// <summary>
    /// Compared by reference in GetSelectShopItemIndex to find the row to scroll back to after a
    /// refresh.
    /// </summary>
    private ConfigSkllShopVO _currentSelectShopItemDta;
    #endregion

    public RoleSkinShopView(UIBaseViewMode baseViewMode, UI_ShopWindow  mParent)
    {
        _mParent = baseViewMode;
        _mParenShopWindow = mParent;
        _mRoleSkinMaskCom = _mParenShopWindow.m_roleShopMaskCom;
        _mRoleShopGradeSelectList = _mParenShopWindow.m_roleShopGradeSelectListBtn;
        // The fourth grade tab is hidden, so only buckets 0 to 2 can be chosen from the tabs.
        _mParenShopWindow.m_roleShopGradeSelectListBtn.GetChildAt(3).visible = false;
        _mRoleSkinMaskCom.m_roleShopList.itemRenderer = OnSkinShopItemRenderer;
        _mRoleSkinMaskCom.m_roleShopList.SetVirtual();
        // Tab clicks set the current grade and rebuild the list.
        _mRoleShopGradeSelectList.onClickItem.Add(OnRoleShopGradeBth);

        LoadAllSkin();
        _LoadSellRoleSkin();
    }

    public void Show()
    {
        // Firing the first tab's click goes through the list's item-click handling, so opening the
        // view selects grade 0 and fills the list.
        _mRoleShopGradeSelectList.GetChildAt(0).onClick.Call();
    }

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
        {
            _skinDatas[i].Clear();   
        }

        _skinDatas = null;
    }

    #region 數據初始化
    private void _LoadSellRoleSkin()
    {
        _sellRoleSkinShop = HotSingleton<ConfigSkllShopMgr>.Ins.GetAllTable();
    }

    private void LoadAllSkin()
    {
        _allRoleSkin?.Clear();
        var skinVos = HotSingleton<ConfigSkinMgr>.Ins.GetRoleSkinDic();
        foreach (var definitionDic in skinVos)
        {
            ShopSkinData data = new ShopSkinData();
            data.Init(definitionDic.Value);
            // If a key repeats, the first data built for it is kept.
            if (!_allRoleSkin.ContainsKey(definitionDic.Key))
            {
                _allRoleSkin.Add(definitionDic.Key,data);
            }
        }
    }
    #endregion

    private void OnRoleShopGradeBth(EventContext eventContext)
    {
        if (!(eventContext.data is UI_Public.UI_littleTagButton_03))
        {
            Log.Yellow("");
            return;
        }

        UI_Public.UI_littleTagButton_03 com =
                eventContext.data as UI_Public.UI_littleTagButton_03;

        // The grade is the clicked tab's position, e.g. the third tab gives 2 and shows
        // _skinDatas[2], the level 3 skins.
        _currentSelectGrade = _mRoleShopGradeSelectList.GetChildIndex(com);
        OnRefreshRoleData();
    }

    private void OnRefreshRoleData()
    {
        DivideSkinData();
        ReExportTheData();
    }

    private void DivideSkinData()
    {
        //先清除数据
        for (int i = 0; i < _skinDatas.Length; i++)
        {
            _skinDatas[i].Clear();
        }

        foreach (var skinData in _sellRoleSkinShop)
        {
            ConfigSkllShopVO skinVo = skinData.Value;
            if (!_allRoleSkin.ContainsKey(skinVo.skllid))
            {
                Log.Zero1($"没有 找到这个姿态 skinId " + $"{skinVo.skllid.ToString()}");
                continue;
            }
            ShopSkinData data = _allRoleSkin[skinVo.skllid];
            // A skin of level 0 or 5 gives index -1 or 4, which is logged and left out of every
            // bucket.
            int skinLv = data.SkinVo.level - 1;
            if (skinLv < 0 || skinLv >= _skinDatas.Length)
            {
                Log.Zero1($"$02角色皮肤ConfigSkin -> 皮肤等級溢出 index:{skinLv.ToString()}  请联系 皮肤id:{data.SkinVo.id.ToString()}");
            }
            else
            {
                // The ownership flag is refreshed only for entries that land in a bucket.
                _skinDatas[skinLv].Add(skinVo);
                //加入是否 拥有该皮肤
                if (_alreadyHaveASkin.ContainsKey(data.Id))
                {
                    data.IsHaveSkin = true;
                }
                else
                {
                    data.IsHaveSkin = false;
                }
            }
        }
        //先使用表格里的排序方式
        for (int i = 0; i < _skinDatas.Length; i++)
        {
            // Each bucket is replaced by the sorted list the helper returns.
            _skinDatas[i] = SortUtils.SortSkillShop( _skinDatas[i], true);
        }

        //将 拥有的皮肤 放在显示的最后一列
        for (int i = 0; i < _skinDatas.Length; i++)
        {
            var dataList = _skinDatas[i];
            // Scanning backwards means entries already moved to the end sit above j and are not
            // visited again. For [A owned, B, C owned] it gives [A, B, C] at j = 2, then [B, C, A]
            // at j = 0, so owned entries end up in reverse order.
            for (int j = dataList.Count - 1; j >= 0; j--)
            {
                if (_alreadyHaveASkin.ContainsKey(dataList[j].skllid))
                {
                    var data = dataList[j];
                    dataList.RemoveAt(j);
                    dataList.Add(data);
                }
            }
        }
    }

    private void ReExportTheData()
    {
        _mRoleSkinMaskCom.m_roleShopList.ClearSelection();
        // Setting numItems makes the virtual list call OnSkinShopItemRenderer for the cells it
        // shows.
        _mRoleSkinMaskCom.m_roleShopList.numItems = _skinDatas[_currentSelectGrade].Count;
        // Scroll to the last purchased entry if it is in this grade, otherwise to the top.
        var listIndex = GetSelectShopItemIndex();
        _mRoleSkinMaskCom.m_roleShopList?.ScrollToView(listIndex);
    }

    private void OnSkinShopItemRenderer(int index, GObject gObject)
    {
        var item = gObject as UI_RoleSkinMaskItem;
        // Cell quality styling follows the selected grade tab.
        item.m_qualityCon.selectedIndex = _mParenShopWindow.m_roleShopGradeSelectListBtn.selectedIndex;
        ConfigSkllShopVO skinData = _skinDatas[_currentSelectGrade][index];
        var shopSkinData = _allRoleSkin[skinData.skllid];

        // Cells are reused, so old handlers are cleared first; without this, one click would buy
        // every entry the cell had shown.
        item.m_buybtn.onClick.Clear();
        item.m_buybtn.onClick.Add(() => { OnPurchaseSkin(skinData); });

        item.m_skinNickname_txt.text = FGUIUtils.GetStringByLangID(shopSkinData.SkinVo.name, true);
        //属性装饰
        SetAttrDecoration(item, shopSkinData.SkinVo.AddAtt);
        UIModel role = null;
        if (!_roleSkinModel.ContainsKey(gObject))
        {
            // The first use of a cell creates its model in the cell's model container through the
            // parent view mode.
            role = _mParent.AddAnimator((uint)shopSkinData.Id, item.m_cnt_model);
            _roleSkinModel.Add(gObject, role);
        }
        else
        {
            role = _roleSkinModel[gObject];
            role?.SetAnimation((uint) shopSkinData.Id, true);
        }

        item.m_haveOrNot.SetSelectedIndex(shopSkinData.IsHaveSkin ? 1 : 0);
        item.m_buybtn.enabled = !shopSkinData.IsHaveSkin;
        item.m_buybtn.touchable = !shopSkinData.IsHaveSkin;
        // price[0] is the cost item's id, used for the icon and tips, and price[1] is the amount
        // shown.
        FGUIUtils.ShowItemIcon(item.m_costIconLoader, skinData.price[0].GetItemIconId(), IconType.PropItem);
        item.m_price_txt.text = skinData.price[1].ToString();
        item.m_costIconLoader.onClick.Clear();
        item.m_costIconLoader.onClick.Add(() =>
        {
            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(skinData.price[0]);
        });
    }

    private void SetAttrDecoration(UI_RoleSkinMaskItem item , List<List<int>> attriList)
    {
        item.m_showInfo_text_list.ClearSelection();
        item.m_showInfo_text_list.numItems = attriList.Count;
        item.m_showInfo_text_list?.ScrollToView(0);
        if (attriList.Count > 0)
            item.m_showInfo_text_list.GetChildAt(0).onClick.Call();
        for (var i = 0; i < attriList.Count; i++)
        {
            float attrValue = Utils.ConvertIntToFloat(attriList[i][1]);
            // The name and value are joined with '+' and split on it, so for name "Attack" and
            // value 5, "Attack+5" gives ["Attack", "5"].
            string[] attrArray = (FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(attriList[i][0]).chinese, true)+ "+" + attrValue.ToString()).Split('+');
           UI_RoleSkinShowInfoText com = item.m_showInfo_text_list.GetChildAt(i) as UI_RoleSkinShowInfoText;
                
            com.m_qualityCon.selectedIndex = _mParenShopWindow.m_roleShopGradeSelectListBtn.selectedIndex;
               
           // A positive raw value gets " +" before it; a zero or negative one gets only a space,
           // and a negative value keeps its own minus sign.
           com.m_title.SetVar("key", attrArray[0]).SetVar("value", (attriList[i][1] > 0 ? " +" : " ") + attrArray[1]).FlushVars();
        }
    }
    #region 按钮事件
    //购买姿态
    private void OnPurchaseSkin(ConfigSkllShopVO definitionVo)
    {
        _currentSelectShopItemDta = definitionVo;
        // On confirm, a buy request goes out for one unit of the shop entry's id in the role skin
        // shop; the price amount and cost item name are passed to the confirm window.
        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(170005, ()=>
        {
            HotSingleton<ProxyMgr>.Ins.storeProxy.ReqBuyShopItem((int)ShopType.RoleSkinShop, definitionVo.id, 1);
        },null, definitionVo.price[1], FGUIUtils.GetItemName(definitionVo.price[0]));
    }
    #endregion
    
    private int GetSelectShopItemIndex()
    {
        // Before any purchase the list starts at the top.
        if (_currentSelectShopItemDta == null)
        {
            return 0;
        }
          
        for (int i = 0; i < _skinDatas[_currentSelectGrade].Count; i++)
        {
            if (_skinDatas[_currentSelectGrade][i] == _currentSelectShopItemDta)
            {
                return i;
            }
        }

        // An entry from another grade, or one no longer in the list, also scrolls to the top.
        return 0;
    }
}
