/*
 * Runs the automatic stat-point window, where the player previews and starts a point plan for vit,
 * str, tgh and dex. Tabs 0 to 2 show fixed values from the config dictionary. Tab 3 shows an
 * editable allocation held in baseAttributes. Show picks the tab from the player's current plan
 * id, then UpdateDate loads the saved custom values into entry 3 and rebuilds baseAttributes.
 * Every tab switch, plus/minus click or ROLE_AUTO_ADD_POINT event ends in UpdateView, which reads
 * the selected tab, fills the text fields and derives hp, attack, def and quick from the four
 * values.
 */
using FairyGUI;
using System.Collections.Generic;
using UI_RoleAttributes;
using Utils = ILGame.Utils;

public class AutoPointWindow : ILGame.UIBaseViewMode
{
    private UI_AutoPointWindow window;

    private Controller mCtrlSelect;

    /// <summary>
    /// Keyed by the selected tab index of m_ctrl_selected. Entry 3 is the custom plan, and
    /// UpdateDate overwrites its four stats with the player's saved values.
    /// </summary>
    private Dictionary<int, ILGame.ConfigAutoAddPointMgr.AutoAddPointParam> autoAddPointParam;

    public override string name
    {
        get
        {
            return "AutoPointWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_RoleAttributes";
        }
    }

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
            // One above the base order, so this window draws over a window that uses the base
            // value.
            return base.sortOrder + 1;
        }
    }

    /// <summary>
    /// Holds the editable allocation for tab 3. Init creates it from all-zero values and UpdateDate
    /// replaces it whenever saved values exist.
    /// </summary>
    private ILGame.BaseAttributes baseAttributes;

    public override void Init()
    {
        AddBlackView();
        window = this.getUiWindow<UI_AutoPointWindow>();

        SetCloseBtn(window.m_btn_close);

        this.mCtrlSelect = window.m_ctrl_selected;

        this.window.m_btn_clear.onClick.Add(this.OnClickClear);
        this.window.m_btn_start.onClick.Add(this.OnStartScheme);
        // Loaded once here. Every later lookup uses the controller's selectedIndex as the key.
        autoAddPointParam = BrinoVex.HotSingleton<ILGame.ConfigAutoAddPointMgr>.Ins.GetAutoPointDic();

        // All four tab buttons share one handler, which reads the controller's current index
        // instead of which button was clicked.
        this.window.m_btn1.onClick.Add(this.OnClickSelect);
        this.window.m_btn2.onClick.Add(this.OnClickSelect);
        this.window.m_btn3.onClick.Add(this.OnClickSelect);
        this.window.m_btn4.onClick.Add(this.OnClickSelect);

        // All eight minus/plus buttons share OnCallbacked, which tells them apart by component
        // name.
        this.window.m_btn_dex_r.onClick.Add(this.OnCallbacked);
        this.window.m_btn_dex_l.onClick.Add(this.OnCallbacked);
        this.window.m_btn_str_l.onClick.Add(this.OnCallbacked);
        this.window.m_btn_str_r.onClick.Add(this.OnCallbacked);
        this.window.m_btn_tgh_l.onClick.Add(this.OnCallbacked);
        this.window.m_btn_tgh_r.onClick.Add(this.OnCallbacked);
        this.window.m_btn_vit_l.onClick.Add(this.OnCallbacked);
        this.window.m_btn_vit_r.onClick.Add(this.OnCallbacked);

        this.window.m_btn_tips.onClick.Add(this.OnDescriptionTips);

        // All-zero start values, used until UpdateDate finds saved auto-point data.
        ILGame.BaseAttriParams baseAttriParams = default;
        baseAttriParams.dex = 0;
        baseAttriParams.str = 0;
        baseAttriParams.vit = 0;
        baseAttriParams.tgh = 0;
        baseAttriParams.earth = 0;
        baseAttriParams.fire = 0;
        baseAttriParams.water = 0;
        baseAttriParams.wind = 0;

        baseAttributes = new ILGame.BaseAttributes(baseAttriParams, 9, 10);
    }

    private void OnClickClear()
    {
        // Sends id 0 with all four values at 0.
        BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.loginProxy.ReqAutoPointOpen(0, 0, 0, 0, 0);
    }

    private void OnStartScheme()
    {
        int index = window.m_ctrl_selected.selectedIndex;
        // A tab with no config entry sends nothing.
        if (!autoAddPointParam.ContainsKey(index)) return;

        ILGame.ConfigAutoAddPointMgr.AutoAddPointParam data = autoAddPointParam[index];

        // Only tab 3 can have points left. On tabs 0 to 2 remainPoint is 0, so the check below
        // never blocks them.
        int remainPoint = index == 3 ? baseAttributes.TotalPointLeft : 0;

        // For example, a custom plan with 2 points still unspent returns here, and no request is
        // sent.
        if (remainPoint != 0) return;

        // Tab 3 sends the edited values and the other tabs send the config values; the same choice
        // is made in UpdateView.
        int vit = index != 3 ? data.vit : baseAttributes.GetAttriByType(ILGame.ConfigDefinitionVO.vit);
        int str = index != 3 ? data.str : baseAttributes.GetAttriByType(ILGame.ConfigDefinitionVO.str);
        int dex = index != 3 ? data.dex : baseAttributes.GetAttriByType(ILGame.ConfigDefinitionVO.dex);
        int tgh = index != 3 ? data.tgh : baseAttributes.GetAttriByType(ILGame.ConfigDefinitionVO.tgh);

        // The arguments go in the order vit, str, tgh, dex, not the order of the locals above. The
        // id always comes from the config entry, including entry 3.
        BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.loginProxy.ReqAutoPointOpen(data.id, vit, str, tgh, dex);
    }

    private void UpdateDate()
    {
        // With no saved data, the current baseAttributes is kept as it is (the zero start values
        // or the player's edits) and only the view is refreshed.
        if ((BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.MyAutoAddPointDic != null) && (BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.MyAutoAddPointDic.Count > 0))
        {
            // AutoAddPointParam may be a struct, so param is written back to autoAddPointParam[3],
            // and baseAttributes is rebuilt from the saved values for the preview.
            ILGame.ConfigAutoAddPointMgr.AutoAddPointParam param = autoAddPointParam[3];
            param.str = BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.MyAutoAddPointDic[ILGame.ConfigDefinitionVO.str];
            param.vit = BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.MyAutoAddPointDic[ILGame.ConfigDefinitionVO.vit];
            param.tgh = BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.MyAutoAddPointDic[ILGame.ConfigDefinitionVO.tgh];
            param.dex = BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.MyAutoAddPointDic[ILGame.ConfigDefinitionVO.dex];
            autoAddPointParam[3] = param;
            ILGame.BaseAttriParams savedParams = default;
            savedParams.str = param.str;
            savedParams.vit = param.vit;
            savedParams.tgh = param.tgh;
            savedParams.dex = param.dex;
            // The same two constructor numbers as in Init, now built from the saved stats.
            baseAttributes = new ILGame.BaseAttributes(savedParams, 9, 10);
        }
        UpdateView();
    }

    private void OnDescriptionTips(FairyGUI.EventContext context)
    {
        // Only writes a log line.
        Zero.Log.Zero1("AutoPointWindow.OnDescriptionTips 还未编写自动加点描述代码");
    }

    private void OnClickSelect()
    {
        UpdateView();
    }

    public void UpdateView()
    {
        int index = this.window.m_ctrl_selected.selectedIndex;
        if (!autoAddPointParam.ContainsKey(index)) return;

        Controller uiCtrl = window.GetController("ctrl_use");
        // Resets to 0 first, so a plan id not in the switch leaves ctrl_use at 0.
        uiCtrl.SetSelectedIndex(0);

        // ctrl_use is one above the tab that Show picks for the same id. For example, 10002
        // selects tab 1 in Show and ctrl_use 2 here, while -1 maps to tab 3 and ctrl_use 4.
        switch (BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.CurAutoAddPointId)
        {
            case -1:
                {
                    uiCtrl.SetSelectedIndex(4);
                }
                break;
            case 10001:
                {
                    uiCtrl.SetSelectedIndex(1);
                }
                break;
            case 10002:
                {
                    uiCtrl.SetSelectedIndex(2);
                }
                break;
            case 10003:
                {
                    uiCtrl.SetSelectedIndex(3);
                }
                break;
        }

        ILGame.ConfigAutoAddPointMgr.AutoAddPointParam data = autoAddPointParam[index];

        // Only tab 3 shows its remaining points; the other tabs always show 0.
        int pointLeft = index == 3 ? baseAttributes.TotalPointLeft : 0;

        int vit = index != 3 ? data.vit : baseAttributes.GetAttriByType(ILGame.ConfigDefinitionVO.vit);
        int str = index != 3 ? data.str : baseAttributes.GetAttriByType(ILGame.ConfigDefinitionVO.str);
        int dex = index != 3 ? data.dex : baseAttributes.GetAttriByType(ILGame.ConfigDefinitionVO.dex);
        int tgh = index != 3 ? data.tgh : baseAttributes.GetAttriByType(ILGame.ConfigDefinitionVO.tgh);

        // A planDes of -1 means the description stays empty.
        this.window.m_cnt_info.m_txt_desc.text = data.planDes == -1 ? "" : FGUIUtils.FormatStringByLangID(data.planDes);
        this.window.m_cnt_info.m_txt_point.text = pointLeft.ToString();
        this.window.m_cnt_info.m_txt_vit.text = vit.ToString();
        this.window.m_cnt_info.m_txt_str.text = str.ToString();
        this.window.m_cnt_info.m_txt_tgh.text = tgh.ToString();
        this.window.m_cnt_info.m_txt_dex.text = dex.ToString();

        // The four derived stats are computed from the same four values shown above, so they
        // follow the player's edits on tab 3.
        this.window.m_cnt_info.m_txt_hp.text = Utils.GetHp(vit, str, tgh, dex).ToString();
        this.window.m_cnt_info.m_txt_attack.text = Utils.GetAttack(vit, str, tgh, dex).ToString();
        this.window.m_cnt_info.m_txt_def.text = Utils.GetDef(vit, str, tgh, dex).ToString();
        this.window.m_cnt_info.m_txt_quick.text = Utils.GetQuick(vit, str, tgh, dex).ToString();
    }

    private void OnCallbacked(FairyGUI.EventContext context)
    {
        // Guards against clicks that arrive before Init has set up the window and attributes.
        if (window == null) return;
        if (baseAttributes == null) return;

        // Each button's FairyGUI component name decides which stat changes: the _l suffix passes
        // -1 and the _r suffix passes 1.
        string click_name = (context.sender as GComponent).name;
        if (click_name.Equals("btn_dex_l"))
        {
            baseAttributes.HandleRedPoint(-1, ILGame.ConfigDefinitionVO.dex);
        }
        if (click_name.Equals("btn_dex_r"))
        {
            baseAttributes.HandleRedPoint(1, ILGame.ConfigDefinitionVO.dex);
        }
        //btn_str
        if (click_name.Equals("btn_str_l"))
        {
            baseAttributes.HandleRedPoint(-1, ILGame.ConfigDefinitionVO.str);
        }
        if (click_name.Equals("btn_str_r"))
        {
            baseAttributes.HandleRedPoint(1, ILGame.ConfigDefinitionVO.str);
        }
        //btn_tgh
        if (click_name.Equals("btn_tgh_l"))
        {
            baseAttributes.HandleRedPoint(-1, ILGame.ConfigDefinitionVO.tgh);
        }
        if (click_name.Equals("btn_tgh_r"))
        {
            baseAttributes.HandleRedPoint(1, ILGame.ConfigDefinitionVO.tgh);
        }
        //btn_vit
        if (click_name.Equals("btn_vit_l"))
        {
            baseAttributes.HandleRedPoint(-1, ILGame.ConfigDefinitionVO.vit);
        }
        if (click_name.Equals("btn_vit_r"))
        {
            baseAttributes.HandleRedPoint(1, ILGame.ConfigDefinitionVO.vit);
        }

        // Refreshes after every click, even when the name matched no button.
        UpdateView();

    }

    public override void AddListener()
    {
        base.AddListener();
        // The response to a plan request arrives as this event, and UpdateDate reloads the saved
        // custom values.
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.ROLE_AUTO_ADD_POINT, UpdateDate);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.ROLE_AUTO_ADD_POINT, UpdateDate);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Selects the tab that matches the player's current plan. An id not listed keeps whatever
        // tab was selected before.
        switch (BrinoVex.HotSingleton<ILGame.PlayerModel>.Ins.CurAutoAddPointId)
        {
            case -1:
                {
                    this.window.m_ctrl_selected.selectedIndex = 3;
                }
                break;
            case 10001:
                {
                    this.window.m_ctrl_selected.selectedIndex = 0;
                }
                break;
            case 10002:
                {
                    this.window.m_ctrl_selected.selectedIndex = 1;
                }
                break;
            case 10003:
                {
                    this.window.m_ctrl_selected.selectedIndex = 2;
                }
                break;
        }
        // Runs after the tab is chosen, so UpdateView draws the right tab with the fresh saved
        // values.
        UpdateDate();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

}
