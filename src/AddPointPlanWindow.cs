/*
 * Shows the starter attribute-point window. It has a list of preset schemes from
 * ConfigPointSchemeMgr and a free-allocation panel backed by a BaseAttributes object built from
 * attriParams. Show and every Role_PointScheme event run UpdateScheme, which reloads the player's
 * TalentsScheme, re-renders the list and then calls UpdateView. The eight arrow buttons share
 * OnCallbacked, which adjusts one attribute and redraws. OnClickSure and onClickUseBtn both send
 * ReqAutoPointOpen: OnClickSure sends scheme id 0 with four values, and onClickUseBtn sends a
 * preset id with zero values. Init must run before Show, because it creates the window, the list
 * renderer and the attribute objects the other methods use.
 */
using FairyGUI;
using ILGame;
using ProtoVO;
using System;
using System.Collections.Generic;
using UI_RoleAttributes;
using BrinoVex;

/// <summary>
/// 新手加点方案窗口
/// </summary>
public class AddPointPlanWindow : UIBaseViewMode
{
    private UI_AddPointPlanWindow window;
    /// <summary>
    /// Preset schemes, loaded once in Init. RenderItemDesc reads them by index, so the list's
    /// numItems is always set from this list's Count.
    /// </summary>
    private List<ConfigPointSchemeVO> mPointSchemeVoList;

    private BaseAttributes baseAttributes;
    /// <summary>
    /// Shared input to baseAttributes. Init zeroes it, and UpdateScheme copies the saved
    /// free-allocation values into it before passing it to UpdateData.
    /// </summary>
    private BaseAttriParams attriParams;

    public override string name
    {
        get { return "AddPointPlanWindow"; }
    }

    public override string Package
    {
        get
        {
            return "UI_RoleAttributes";
        }
    }

    /// <summary> 依赖的包名. </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Common");
            list.Add("UI_Public");
            return list;
        }
    }

    /// <summary>  UI的 生存类型. </summary>
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;      
        }
    }

    public override int sortOrder
    {
        get
        {
            // Puts this window one step above the base sort order.
            return base.sortOrder + 1;
        }
    }

    #region 生命周期

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_AddPointPlanWindow>();

        SetCloseBtn(window.m_bg.GetChild("closeButton"));
        //确定
        window.m_sureButton.onClick.Add(OnClickSure);

        //初始化界面
        window.m_list_desc.itemRenderer = RenderItemDesc;

        mPointSchemeVoList = HotSingleton<ConfigPointSchemeMgr>.Ins.PointSchemeList();

        window.m_btn_dex_r.onClick.Add(OnCallbacked);
        window.m_btn_dex_l.onClick.Add(OnCallbacked);
        window.m_btn_str_l.onClick.Add(OnCallbacked);
        window.m_btn_str_r.onClick.Add(OnCallbacked);
        window.m_btn_tgh_l.onClick.Add(OnCallbacked);
        window.m_btn_tgh_r.onClick.Add(OnCallbacked);
        window.m_btn_vit_l.onClick.Add(OnCallbacked);
        window.m_btn_vit_r.onClick.Add(OnCallbacked);

        // All eight values start at zero, so the free panel starts empty until UpdateScheme loads
        // a saved free scheme.
        attriParams = new BaseAttriParams();
        attriParams.dex = 0;
        attriParams.str = 0;
        attriParams.vit = 0;
        attriParams.tgh = 0;

        attriParams.earth = 0;
        attriParams.fire = 0;
        attriParams.water = 0;
        attriParams.wind = 0;

        baseAttributes = new BaseAttributes(attriParams, 6, 10);

    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.Role_PointScheme, UpdateScheme);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.Role_PointScheme, UpdateScheme);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateScheme();     
    }


    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    #endregion

    /// <summary>
    /// 刷新方案
    /// </summary>
    void UpdateScheme()
    {
        PBTalentsScheme scheme = HotSingleton<PlayerModel>.Ins.PlayerData.TalentsScheme;
        // Resets the panel to state 0 first. Only a saved free scheme (SchemeId 0) with no points
        // left switches it to state 1. A null scheme or a preset id leaves attriParams and
        // baseAttributes as they were.
        window.m_ctrl_state.selectedIndex = 0;
        if (scheme != null && scheme.SchemeId == 0)
        {
            //已经加自由加点  默认加点部份 为自由加点部分
            attriParams.dex = scheme.Dex;
            attriParams.str = scheme.Str;
            attriParams.tgh = scheme.Tgh;
            attriParams.vit = scheme.Vit;

            baseAttributes.UpdateData(attriParams, 6, 10);
            //没有可分配属性点
            if (baseAttributes.TotalPointLeft == 0)
            {
                window.m_ctrl_state.selectedIndex = 1;
            }
        }

        // Setting numItems makes the list call RenderItemDesc again, which re-reads the current
        // TalentsScheme to mark the chosen preset.
        window.m_list_desc.numItems = mPointSchemeVoList.Count;

        UpdateView();
    }

    /// <summary>
    /// 刷新自由加点界面
    /// </summary>
    void UpdateView()
    {
        int totalPoint = baseAttributes.TotalPointLeft;
        int vit = baseAttributes.GetAttriByType(ConfigDefinitionVO.vit);
        int str = baseAttributes.GetAttriByType(ConfigDefinitionVO.str);
        int dex = baseAttributes.GetAttriByType(ConfigDefinitionVO.dex);
        int tgh = baseAttributes.GetAttriByType(ConfigDefinitionVO.tgh);

        window.m_txt_point.text = totalPoint.ToString();
        window.m_txt_vit.text = vit.ToString();
        window.m_txt_str.text = str.ToString();
        window.m_txt_tgh.text = tgh.ToString();
        window.m_txt_dex.text = dex.ToString();

        window.m_txt_desc.text = FGUIUtils.GetStringByLangID(20712);
    }

    void RenderItemDesc(int index, GObject obj)
    {
        UI_CntAddPointDescItem item = obj as UI_CntAddPointDescItem;
        ConfigPointSchemeVO pointSchemeVO = mPointSchemeVoList[index];

        item.m_txt_title.text = FGUIUtils.GetStringByLangID(pointSchemeVO.name);
        item.m_txt_func.text = FGUIUtils.GetStringByLangID(pointSchemeVO.positioning);
        item.m_txt_desc.text = FGUIUtils.GetStringByLangID(pointSchemeVO.inclined);

        // Each scheme entry is a pair [attribute id, amount]. Entries with an unknown id, or with
        // an amount of zero or less, add nothing. For example, [id, 3] with a known id appends the
        // translated name followed by a colored +3.
        string txt = "";
        //字符串
        for (int i = 0; i < pointSchemeVO.scheme.Count; i++)
        {
            List<int> list = pointSchemeVO.scheme[i];
            ConfingAttrTranslationVO vo = HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(list[0]);
            if (vo != null)
            {
                txt += list[1] > 0 ? FGUIUtils.GetStringByLangID(vo.chinese) + "[color=#137200]+" + list[1].ToString() + "[/color]" : "";
            }
        }

        item.m_txt_type.text = txt;

        item.m_ctrl_state.selectedIndex = 0;

        // The player's current scheme is shown in state 1 and its button is not rebound. Every
        // other row has its click handlers cleared before onClickUseBtn is added, because rows are
        // rendered again on each refresh and would otherwise collect one handler per render.
        if (HotSingleton<PlayerModel>.Ins.PlayerData.TalentsScheme != null && pointSchemeVO.ID == HotSingleton<PlayerModel>.Ins.PlayerData.TalentsScheme.SchemeId)
        {
            item.m_ctrl_state.selectedIndex = 1;
        }
        else
        {
            item.m_sureButton.onClick.Clear();
            item.m_sureButton.data = pointSchemeVO.ID;
            item.m_sureButton.onClick.Add(onClickUseBtn);
        }
    }

    void onClickUseBtn(EventContext context)
    {
   
        // The id comes from the button data set in RenderItemDesc. A preset request sends that id
        // with all four attribute values at zero, the reverse of OnClickSure.
        int id = (int)(context.sender as GButton).data;
     
        HotSingleton<ProxyMgr>.Ins.loginProxy.ReqAutoPointOpen(id, 0, 0, 0, 0);
    }

    /// <summary>
    /// 自由加点加减点处理
    /// </summary>
    /// <param name="context"></param>
    void OnCallbacked(EventContext context)
    {
        // Ignores clicks that arrive before Init has created the window and the attribute objects.
        if (window == null || baseAttributes == null)
        {
            return;
        }

        // The sender's component name picks both the attribute and the direction: names ending in
        // _l pass -1 to HandleRedPoint, and names ending in _r pass +1.
        string name = ((context.sender as GComponent).name);
        //角色主属性刷新
        if (name.Equals("btn_dex_l"))
        {
            //减少一点
            baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.dex);
        }
        if (name.Equals("btn_dex_r"))
        {
            baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.dex);
        }

        if (name.Equals("btn_str_l"))
        {
            baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.str);
        }
        if (name.Equals("btn_str_r"))
        {
            baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.str);          
        }

        if (name.Equals("btn_tgh_l"))
        {
            baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.tgh);
        }
        if (name.Equals("btn_tgh_r"))
        {
            baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.tgh);
        }

        if (name.Equals("btn_vit_l"))
        {
            baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.vit);
        }
        if (name.Equals("btn_vit_r"))
        {
            baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.vit);
        }

        UpdateView();
        //用完只有自动 关闭界面
        if (window.m_ctrl_state.selectedIndex == 1)
        {
            OnClickSure(null);
        }
    }

    void OnClickSure(EventContext context)
    {
   
        //加点窗口确定的时候需要判断一下有无剩余属性点
        if (baseAttributes.TotalPointLeft != 0)
        {
            return;
        }
   
        int vit = baseAttributes.GetAttriByType(ConfigDefinitionVO.vit);
        int str = baseAttributes.GetAttriByType(ConfigDefinitionVO.str);
        int dex = baseAttributes.GetAttriByType(ConfigDefinitionVO.dex);
        int tgh = baseAttributes.GetAttriByType(ConfigDefinitionVO.tgh);

        // Sends scheme id 0 with the values in the order vit, str, tgh, dex. UpdateScheme later
        // treats SchemeId 0 as a free allocation and reads these values back.
        HotSingleton<ProxyMgr>.Ins.loginProxy.ReqAutoPointOpen(0, vit, str, tgh, dex);
    }
}
