/*
 * Lets the player spend free attribute points on four attributes (vit, str, tgh, dex) before
 * sending them to the server. Pending additions live in attriParams and are applied through a
 * BaseAttributes instance. That instance yields the points left and the pending amount per
 * attribute. UpdateView then renders current plus pending values and the derived hp, defence,
 * quickness and attack. Pending values change through the arrow buttons (including long press),
 * through typed input when a field loses focus, or through the auto button, which spreads free
 * points by the talent scheme. Show must run before any refresh, since it loads the attributes
 * snapshot the other methods read.
 */
using System.Collections.Generic;
using UI_RoleAttributes;
using BrinoVex;
using ILGame;
using FairyGUI;
using UI_Public;
using ProtoVO;
public class AddPointWindow : UIBaseViewMode
{
    UI_AddPointWindow window;
    /// <summary>
    /// Pending points per attribute. They are zeroed in Init, on each scheme refresh and on
    /// confirm, and filled by the auto button.
    /// </summary>
    private BaseAttriParams attriParams;
    /// <summary>
    /// Tracks the pending allocation against the free points. It is created in Init and re-fed
    /// attriParams and the free point count whenever pending values are reset or recomputed.
    /// </summary>
    private BaseAttributes baseAttributes;

    /// <summary>
    /// Player attribute snapshot taken in Show. UpdateAttris, UpdateView, the auto button and typed
    /// input all read it, so it is null until the window is first shown.
    /// </summary>
    private AttributesData attributes;

    /// <summary>
    /// Talent scheme from player data. UpdateScheme may overwrite its four values from the config
    /// scheme.
    /// </summary>
    private PBTalentsScheme talentsScheme;

    /// <summary>
    /// The window's four input modules, cast once in Init so their m_content text fields can be
    /// wired and written.
    /// </summary>
    UI_AttriAdiModuleCanInput m_txt_dex;
    UI_AttriAdiModuleCanInput m_txt_str;
    UI_AttriAdiModuleCanInput m_txt_tgh;
    UI_AttriAdiModuleCanInput m_txt_vit;

    /// <summary>
    /// Working record for one attribute during an auto allocation.
    /// </summary>
    class AdjustPointParam
    {
        /// <summary>
        /// Attribute type id, compared against the ConfigDefinitionVO constants.
        /// </summary>
        public int id;
        /// <summary>
        /// Scheme value divided by 6. It is the sort key and the share used for leftover points.
        /// </summary>
        public float percent;
        /// <summary>
        /// percent minus the attribute's current share of total points. Only positive values
        /// receive points in the first pass.
        /// </summary>
        public float sub;
        /// <summary>
        /// Points assigned in the first pass.
        /// </summary>
        public int addPoint;
    }

    /// <summary>
    /// Cleared and refilled on every auto click.
    /// </summary>
    List<AdjustPointParam> adjustPointParams = new List<AdjustPointParam>();

    public override string name { get { return "AddPointWindow"; } }
    public override string Package { get { return "UI_RoleAttributes"; } }
    /// <summary>
    /// Builds a new list on every get.
    /// </summary>
    public override List<string> DependPackageList 
    {
        get 
        {
            List<string> DependPackageList = new List<string>();
            DependPackageList.Add("UI_Common");
            DependPackageList.Add("UI_Public");
            return DependPackageList;
        }
    }
    public override EUILiveModel UILiveModel { get { return EUILiveModel.Normal; } }
    /// <summary>
    /// Drawn one step above the base order.
    /// </summary>
    public override int sortOrder => base.sortOrder + 1;

    /// <summary>
    /// Set by UpdateView from baseAttributes.IsChange(). While true, UpdateAttris ignores refreshes
    /// so pending edits are not overwritten.
    /// </summary>
    bool isChanging = false;
    public override void Init()
    {
        AddBlackView();
        window = this.getUiWindow<UI_AddPointWindow>();
        SetCloseBtn(window.m_bg.GetChild("closeButton"));
        attriParams = new BaseAttriParams();
        attriParams.dex = 0;
        attriParams.str = 0;
        attriParams.vit = 0;
        attriParams.tgh = 0;
        attriParams.earth = 0;
        attriParams.fire = 0;
        attriParams.water = 0;
        attriParams.wind = 0;
        // Init runs before Show sets attributes, so the free point count is read straight from
        // PlayerModel here.
        this.baseAttributes = new BaseAttributes(attriParams, HotSingleton<PlayerModel>.Ins.GetAttributes().Freepoint, ConfigAllControlVO.birth_natural);
        window.m_btn_dex_l.onClick.Add(OnClickDexL);
        window.m_btn_dex_r.onClick.Add(OnClickDexR);
        window.m_btn_str_l.onClick.Add(OnClickStrL);
        window.m_btn_str_r.onClick.Add(OnClickStrR);
        window.m_btn_tgh_l.onClick.Add(OnClickTghL);
        window.m_btn_tgh_r.onClick.Add(OnClickTghR);
        window.m_btn_vit_l.onClick.Add(OnClickVitL);
        window.m_btn_vit_r.onClick.Add(OnClickVitR);
        // Holding a button repeats the same click handler every longPressInterval seconds. That
        // field's initializer has already run by the time Init is called.
        LongPressAdd(window.m_btn_dex_l, false, longPressInterval, 1f, OnClickDexL);
        LongPressAdd(window.m_btn_dex_r, false, longPressInterval, 1f, OnClickDexR);
        LongPressAdd(window.m_btn_str_l, false, longPressInterval, 1f, OnClickStrL);
        LongPressAdd(window.m_btn_str_r, false, longPressInterval, 1f, OnClickStrR);
        LongPressAdd(window.m_btn_tgh_l, false, longPressInterval, 1f, OnClickTghL);
        LongPressAdd(window.m_btn_tgh_r, false, longPressInterval, 1f, OnClickTghR);
        LongPressAdd(window.m_btn_vit_l, false, longPressInterval, 1f, OnClickVitL);
        LongPressAdd(window.m_btn_vit_r, false, longPressInterval, 1f, OnClickVitR);
        window.m_sureButton.onClick.Add(OnClickSureBtn);
        window.m_btn_reset.onClick.Add(OnClickResetBtn);
        window.m_autoButton.onClick.Add(OnClickAutoBtn);
        window.m_planButton.onClick.Add(OnClickPlanBtn);
        m_txt_dex = window.m_txt_dex as UI_AttriAdiModuleCanInput;
        m_txt_str = window.m_txt_str as UI_AttriAdiModuleCanInput;
        m_txt_vit = window.m_txt_vit as UI_AttriAdiModuleCanInput;
        m_txt_tgh = window.m_txt_tgh as UI_AttriAdiModuleCanInput;
        // Each text field's data holds its attribute type id, which OnFacusOut casts back to
        // choose the attribute.
        m_txt_dex.m_content.data = ConfigDefinitionVO.dex;
        m_txt_dex.m_content.onFocusIn.Add(OnFacusIn);
        m_txt_dex.m_content.onFocusOut.Add(OnFacusOut);
        m_txt_dex.m_content.onSubmit.Add(OnChanged);
        m_txt_str.m_content.data = ConfigDefinitionVO.str;
        m_txt_str.m_content.onFocusIn.Add(OnFacusIn);
        m_txt_str.m_content.onFocusOut.Add(OnFacusOut);
        m_txt_str.m_content.onSubmit.Add(OnChanged);
        m_txt_vit.m_content.data = ConfigDefinitionVO.vit;
        m_txt_vit.m_content.onFocusIn.Add(OnFacusIn);
        m_txt_vit.m_content.onFocusOut.Add(OnFacusOut);
        m_txt_vit.m_content.onSubmit.Add(OnChanged);
        m_txt_tgh.m_content.data = ConfigDefinitionVO.tgh;
        m_txt_tgh.m_content.onFocusIn.Add(OnFacusIn);
        m_txt_tgh.m_content.onFocusOut.Add(OnFacusOut);
        m_txt_tgh.m_content.onSubmit.Add(OnChanged);
        window.m_SelectedButton.onClick.Add(SelectedOnClick);
    }

    public override void AddListener()
    {
        base.AddListener();
        // Role info updates refresh the pending data, scheme changes rebuild the scheme state, and
        // the auto-add setting ack re-syncs the checkbox.
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, UpdateAttris);
        EventDispatcher.AddEventListener(EventID.Role_PointScheme, UpdateScheme);
        EventDispatcher.AddEventListener<AckSettingAutoAddPoint>(EventID.SettingAuto, UpdateSettingAuto);
    }
    

    public override void RemoveListener()
    {
        // Unregisters the same three handlers added in AddListener.
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, UpdateAttris);
        EventDispatcher.RemoveEventListener(EventID.Role_PointScheme, UpdateScheme);
        EventDispatcher.RemoveEventListener<AckSettingAutoAddPoint>(EventID.SettingAuto, UpdateSettingAuto);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // The snapshot must be loaded first, because UpdateScheme and UpdateView read attributes.
        attributes = HotSingleton<PlayerModel>.Ins.GetAttributes();
        // Feeds the current attriParams and the new free point count into baseAttributes before
        // the scheme step resets pending points.
        this.baseAttributes?.UpdateData(attriParams, attributes.Freepoint,ConfigAllControlVO.birth_natural);
        UpdateScheme();
        UpdateView();
        UpdateSettingAuto();
        window.m_autoText.text = FGUIUtils.GetStringByLangID(77092);
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Sets m_ctrl_has to 1 for a config scheme, 2 for a custom scheme with a positive sum, and 0
    /// otherwise. The auto button treats 0 as no scheme. Pending points are then cleared and the
    /// view refreshed.
    /// </summary>
    void UpdateScheme()
    {
        talentsScheme = HotSingleton<PlayerModel>.Ins.PlayerData.TalentsScheme;
        if (talentsScheme != null)
        {
            if (talentsScheme.SchemeId > 0)
            {
                window.m_ctrl_has.selectedIndex = 1;
                var VO = HotSingleton<ConfigPointSchemeMgr>.Ins.getVO(talentsScheme.SchemeId);
                window.m_txt_name.text = FGUIUtils.GetStringByLangID(VO.name);
                // Each config scheme entry is a pair of attribute type id and value; ids other
                // than the four are ignored. The values are written into the scheme object held by
                // player data.
                for (int i = 0; i < VO.scheme.Count; i++)
                {
                    var scheme = VO.scheme[i];
                    if (scheme[0] == ConfigDefinitionVO.vit)
                    {
                        talentsScheme.Vit = scheme[1];
                    }
                    else if (scheme[0] == ConfigDefinitionVO.str)
                    {
                        talentsScheme.Str = scheme[1];
                    }
                    else if (scheme[0] == ConfigDefinitionVO.dex)
                    {
                        talentsScheme.Dex = scheme[1];
                    }
                    else if (scheme[0] == ConfigDefinitionVO.tgh)
                    {
                        talentsScheme.Tgh = scheme[1];
                    }
                }
            }
            else if (talentsScheme.Dex + talentsScheme.Str + talentsScheme.Tgh + talentsScheme.Vit> 0)
            {
                window.m_ctrl_has.selectedIndex = 2;
            }
            else
            {
                window.m_ctrl_has.selectedIndex = 0;
            }
        }
        else
        {
            window.m_ctrl_has.selectedIndex = 0;
        }
        // Zeroing pending points here means a scheme change discards any manual edits, unless
        // UpdateAttris's guard stops the refresh.
        attriParams.dex = 0;
        attriParams.str = 0;
        attriParams.tgh = 0;
        attriParams.vit = 0;
        UpdateAttris();
    }

    void UpdateAttris()
    {
        // Skips the refresh while pending edits exist, leaving the view as it is.
        if (isChanging)
            return;
        this.baseAttributes?.UpdateData(attriParams, attributes.Freepoint, ConfigAllControlVO.birth_natural);
        UpdateView();
    }

    void UpdateView()
    {
        if (baseAttributes == null)
            return;
        this.isChanging = baseAttributes.IsChange();
        var schemeVO = HotSingleton<PlayerModel>.Ins.PlayerData.GetCurrentTalentPlan();
        // plan is fixed at 0, so the points left come from TotalPointLeft and each attribute shows
        // current plus pending.
        var plan = 0;
        var left = plan != 0 ? HotSingleton<PlayerModel>.Ins.GetAttributes().Freepoint : baseAttributes.TotalPointLeft;
        window.m_txt_point.text = left.ToString();
        var vit = baseAttributes.GetAttriByType(ConfigDefinitionVO.vit);
        var str = baseAttributes.GetAttriByType(ConfigDefinitionVO.str);
        var dex = baseAttributes.GetAttriByType(ConfigDefinitionVO.dex);
        var tgh = baseAttributes.GetAttriByType(ConfigDefinitionVO.tgh);
        // Tip text appears only for positive pending amounts. For example, current Vit 10 with 3
        // pending gives the title 13 and the tip "+3".
        var vitStr = vit > 0 ? "+" + vit.ToString() : "";
        var strStr = str > 0 ? "+" + str.ToString() : "";
        var dexStr = dex > 0 ? "+" + dex.ToString() : "";
        var tghStr = tgh > 0 ? "+" + tgh.ToString() : "";
        var vitNum = plan == 0 ? (attributes.Vit + vit).ToString() : attributes.Vit.ToString();
        var strNum = plan == 0 ? (attributes.Str + str).ToString() : attributes.Str.ToString();
        var dexNum = plan == 0 ? (attributes.Dex + dex).ToString() : attributes.Dex.ToString();
        var tghNum = plan == 0 ? (attributes.Tgh + tgh).ToString() : attributes.Tgh.ToString();
        window.m_txt_dex.title = dexNum.ToString();
        window.m_txt_str.title = strNum.ToString();
        window.m_txt_tgh.title = tghNum.ToString();
        window.m_txt_vit.title = vitNum.ToString();
        m_txt_dex.m_content.text = dexNum.ToString();
        m_txt_str.m_content.text = strNum.ToString();
        m_txt_tgh.m_content.text = tghNum.ToString();
        m_txt_vit.m_content.text = vitNum.ToString();
        window.m_txt_dex_tips.text = dexStr;
        window.m_txt_str_tips.text = strStr;
        window.m_txt_tgh_tips.text = tghStr;
        window.m_txt_vit_tips.text = vitStr;
        // These stats come from the pending amounts alone and are appended to the stats from
        // current values, giving titles such as "120+15".
        var hp = Utils.GetHp(vit, str, tgh, dex);
        var def = Utils.GetDef(vit, str, tgh, dex);
        var attack = Utils.GetAttack(vit, str, tgh, dex);
        var quick = Utils.GetQuick(vit, str, tgh, dex);
        var hp1 = Utils.GetHp(attributes.Vit, attributes.Str, attributes.Tgh, attributes.Dex).ToString();
        var def1 = Utils.GetDef(attributes.Vit, attributes.Str, attributes.Tgh, attributes.Dex).ToString();
        var attack1 = Utils.GetAttack(attributes.Vit, attributes.Str, attributes.Tgh, attributes.Dex).ToString();
        var quick1 = Utils.GetQuick(attributes.Vit, attributes.Str, attributes.Tgh, attributes.Dex).ToString();
        var hpStr = hp1;
        var hpNum = plan != 0 ? hpStr : hpStr + (hp > 0? "+" + hp.ToString():"");
        var defStr = def1;
        var defNum = plan != 0 ? defStr : defStr + (def > 0 ? "+" + def.ToString() : "");
        var quickStr = quick1;
        var quickNum = plan != 0 ? quickStr : quickStr + (quick > 0 ? "+" + quick.ToString() : "");
        var attackStr = attack1;
        var attackNum = plan != 0 ? attackStr : attackStr + (attack > 0 ? "+" + attack.ToString() : "");
        window.m_txt_hp.title = hpNum;
        window.m_txt_def.title = defNum;
        window.m_txt_quick.title = quickNum;
        window.m_txt_attack.title = attackNum;
    }
       

    void OnClickSureBtn(EventContext context)
    {
        // Allocation is refused during battle, and a tip is shown instead.
        if (HotSingleton<SettingModel>.Ins.returnIsBattle())
        {
            HotSingleton<TipsMgr>.Ins.ShowTips(FGUIUtils.GetStringByLangID(520438), TipsViewType.WordTips);
            return;
        }
        var vit = baseAttributes.GetAttriByType(ConfigDefinitionVO.vit);
        var str = baseAttributes.GetAttriByType(ConfigDefinitionVO.str);
        var dex = baseAttributes.GetAttriByType(ConfigDefinitionVO.dex);
        var tgh = baseAttributes.GetAttriByType(ConfigDefinitionVO.tgh);
        // Pending values are passed in vit, str, tgh, dex order. A non-null result means a saved
        // plan matches, so the player must confirm in a notice that shows its name.
        var plan = HotSingleton<PlayerModel>.Ins.PlayerData.GetSamePlan(HotSingleton<PlayerModel>.Ins.PlayerData.CurrentTalentPlan, new int[] { vit, str, tgh, dex });
        if (plan != null)
        {
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180024, () =>
            {
                // Clearing isChanging and attriParams before the request lets the next
                // ROLE_UPDATE_ROLEINFO event pass UpdateAttris's guard and rebuild from zero
                // pending points.
                isChanging = false;
                attriParams.dex = 0;
                attriParams.str = 0;
                attriParams.tgh = 0;
                attriParams.vit = 0;
                // The request takes its arguments in vit, str, tgh, dex order.
                HotSingleton<ProxyMgr>.Ins.loginProxy.ReqAddPoint(vit, str, tgh, dex);
            },null,plan.Name);
        }
        else
        {
            isChanging = false;
            attriParams.dex = 0;
            attriParams.str = 0;
            attriParams.tgh = 0;
            attriParams.vit = 0;
            HotSingleton<ProxyMgr>.Ins.loginProxy.ReqAddPoint(vit, str, tgh, dex);
        }
    }

    void OnClickAutoBtn(EventContext context)
    {
        // Index 0 means no scheme, so the plan window opens instead of allocating.
        if (window.m_ctrl_has.selectedIndex == 0)
        {
            Singleton< WindowManager >.Instance.Open<AddPointPlanWindow>();
            return;
        }

        adjustPointParams.Clear();
        // total counts spent and free points together, so each share compares an attribute's
        // current value against every point the player has.
        var total = attributes.Vit + attributes.Str + attributes.Dex + attributes.Tgh + attributes.Freepoint;
        AddAdjustPointParam(ConfigDefinitionVO.vit, talentsScheme.Vit, attributes.Vit, total);
        AddAdjustPointParam(ConfigDefinitionVO.str, talentsScheme.Str, attributes.Str, total);
        AddAdjustPointParam(ConfigDefinitionVO.tgh, talentsScheme.Tgh, attributes.Tgh, total);
        AddAdjustPointParam(ConfigDefinitionVO.dex, talentsScheme.Dex, attributes.Dex, total);

        // Sorted by highest percent first, so the largest scheme shares claim free points first in
        // both passes.
        adjustPointParams.Sort((AdjustPointParam a, AdjustPointParam b) =>
        {
            return b.percent.CompareTo(a.percent);
        });

        var left = attributes.Freepoint;
        // Example: scheme Vit 3, Str 2, Dex 1, Tgh 0, with each attribute at 5 and 20 free points,
        // gives total 40. Vit has sub 0.375 and takes 15. Str has sub of about 0.208 and wants 8,
        // but gets the remaining 5. Dex gets 0 and tgh is skipped.
        for (int i = 0; i < adjustPointParams.Count; i++)
        {
            var param = adjustPointParams[i];
            // Attributes at or above their scheme share get nothing from this pass.
            if (param.sub <= 0)
                continue;
            var point = (int)(param.sub * total);
            // Capped to the points still free. Because the value is assigned rather than added, it
            // replaces that attribute's pending amount.
            point = left > point ? point : left;
            left = left - point > 0 ? left - point : 0;
            param.addPoint = point;
            if (param.id == ConfigDefinitionVO.vit) 
            {
                attriParams.vit = point;
            }
            else if (param.id == ConfigDefinitionVO.str)
            {
                attriParams.str = point;
            }
            else if (param.id == ConfigDefinitionVO.tgh)
            {
                attriParams.tgh = point;
            }
            else if (param.id == ConfigDefinitionVO.dex)
            {
                attriParams.dex = point;
            }

        }

        // Leftover points are spread by percent. When a share truncates to 0, that attribute takes
        // everything left. Example: with 3 left, vit gets (int)1.5 = 1, then str's (int)(2 × 0.33)
        // is 0, so str takes the last 2.
        if (left > 0)
        {
            for (int i = 0; i < adjustPointParams.Count; i++)
            {
                var param = adjustPointParams[i];
                var point = (int)(left * param.percent);
                point = point > 0 ? point : left;

                if (param.id == ConfigDefinitionVO.vit)
                {
                    attriParams.vit += point;
                }
                else if (param.id == ConfigDefinitionVO.str)
                {
                    attriParams.str += point;
                }
                else if (param.id == ConfigDefinitionVO.tgh)
                {
                    attriParams.tgh += point;
                }
                else if (param.id == ConfigDefinitionVO.dex)
                {
                    attriParams.dex += point;
                }

                left = left - point > 0 ? left - point : 0;

                if (left <= 0)
                    break;
            }
        }

        // Loads the computed allocation into baseAttributes so it shows as pending; nothing is
        // sent until the player confirms.
        this.baseAttributes?.UpdateData(attriParams, attributes.Freepoint, ConfigAllControlVO.birth_natural);
        UpdateView();
    }

    /// <summary>
    /// Dividing add_point by 6.0f and value by the float total keeps both shares as fractions
    /// rather than truncated integers.
    /// </summary>
    void AddAdjustPointParam(int id, int add_point, int value, float total)
    {
        AdjustPointParam param = new AdjustPointParam();
        param.id = id;
        param.percent = add_point / 6.0f;
        param.sub = param.percent - value / total;
        adjustPointParams.Add(param);
    }

    public void OnClickResetBtn(EventContext context)
    {
        HotSingleton<PlayerModel>.Ins.OpenResetPoint(false);
    }

    void OnClickPlanBtn(EventContext context)
    {
        Singleton< WindowManager >.Instance.Open<AddPointPlanWindow>();
    }

    /// <summary>
    /// Seconds between repeated steps while an arrow button is held.
    /// </summary>
    float longPressInterval = 0.06f;
    /// <summary>
    /// Left buttons move the pending amount down one step and right buttons move it up one, through
    /// HandleRedPoint, then the view is redrawn.
    /// </summary>
    void OnClickDexL(EventContext context)
    {
        this.baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.dex);
        UpdateView();
    }

    void OnClickDexR(EventContext context)
    {
        this.baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.dex);
        UpdateView();
    }

    void OnClickStrL(EventContext context)
    {
        this.baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.str);
        UpdateView();
    }

    void OnClickStrR(EventContext context)
    {
        this.baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.str);
        UpdateView();
    }

    void OnClickTghL(EventContext context)
    {
        this.baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.tgh);
        UpdateView();
    }

    void OnClickTghR(EventContext context)
    {
        this.baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.tgh);
        UpdateView();
    }

    void OnClickVitL(EventContext context)
    {
        this.baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.vit);
        UpdateView();
    }

    void OnClickVitR(EventContext context)
    {
        this.baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.vit);
        UpdateView();
    }

    void OnChanged(EventContext context)
    {
    }

    void OnFacusIn(EventContext context)
    {
    }

    /// <summary>
    /// The typed number is treated as the target total. For example, current Dex 10 with input 15
    /// applies a pending change of 5. Unparsable text leaves value at 0, which gives a change of
    /// minus the current value.
    /// </summary>
    void OnFacusOut(EventContext context)
    {
        var textField = context.sender as GTextField;
        var text = textField.text;
        var value = 0;
        int.TryParse(text,out value);
        var type = (int)textField.data;
        var current = attributes.GetValue(type);
        this.baseAttributes.HandleRedPointOneTime(value - current, type);
        UpdateView();
    }

    /// <summary>
    /// The default null lets Show call this without an ack. Both the checkbox and the local flag
    /// follow SettingModel.
    /// </summary>
    private void UpdateSettingAuto(AckSettingAutoAddPoint data = null)
    {
        window.m_SelectedButton.selected = HotSingleton<SettingModel>.Ins.IsSettingAuto;
        isSettingAuto = HotSingleton<SettingModel>.Ins.IsSettingAuto;
    }

    bool isSettingAuto = false;
    /// <summary>
    /// Flips the checkbox and the local flag together and sends the new choice to the server. The
    /// SettingAuto ack later re-syncs both from SettingModel.
    /// </summary>
    private void SelectedOnClick(EventContext context)
    {
        window.m_SelectedButton.selected = !isSettingAuto;
        isSettingAuto = !isSettingAuto;
        HotSingleton<ProxyMgr>.Ins.mainProxy.ReqSettingAutoAddPoint(isSettingAuto);
    }
}
