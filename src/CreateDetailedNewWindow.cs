/*
 * Lets the player spend nature points on four attributes (earth, water, fire, wind) while creating
 * a role, and pick a head and a name. UIComNatureInfo binds four pip bars and eight left/right
 * buttons. Each click changes one attribute through BaseAttributes.HandleAttribute. UpdateView
 * then redraws the points left, the bars and the visible rows, and raises
 * ROLE_UPDATE_NATUREATTRIS. It starts in a free mode where earth/fire and water/wind exclude each
 * other. AddOnClickCallback switches it to a two-attribute mode with a cap on the sub attribute.
 * CreateDetailedNewWindow builds it with no attributes in Init, hands it the account's attributes
 * in Show, and its go button checks that every point is spent before requesting name validation.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using Spine;
using Spine.Unity;
using BrinoVex;

/// <summary>
/// Keeps no attribute values of its own: every read and change goes through the BaseAttributes
/// reference stored by show.
/// </summary>
public class UIComNatureInfo
{
    /// <summary>
    /// Set only by the first constructor; the part-by-part constructor leaves it null, and no other
    /// method reads it.
    /// </summary>
    UI_CreateRole.UI_ComNatureInfo root;

    /// <summary>
    /// Each bar field is the list at child index 1 of its bar component; that list's children are
    /// the pips UpdateBar shows or hides.
    /// </summary>
    private GList m_bar_earth;
    private GList m_bar_water;
    private GList m_bar_fire;
    private GList m_bar_wind;

    /// <summary>
    /// The click handlers tell buttons apart by name, so each of the eight buttons needs a distinct
    /// name.
    /// </summary>
    private GComponent m_btn_earth_l;
    private GComponent m_btn_earth_r;
    private GComponent m_btn_fire_l;
    private GComponent m_btn_fire_r;
    private GComponent m_btn_water_l;
    private GComponent m_btn_water_r;
    private GComponent m_btn_wind_l;
    private GComponent m_btn_wind_r;

    private GTextField m_txt_nature_point; //!< 剩余的自然之力

    /// <summary>
    /// Null until show receives real attributes; UpdateView returns early while it is null.
    /// </summary>
    BaseAttributes baseAttributes;

    private int m_mainAttr; //借助装备改变的主属性
    private int m_subAttr; //借助装备改变的副属性
    private int m_changeAttr; //借助装备改变后的属性值
    private int m_initSubAttrValue;//调整属性时没有改变属性时的副属性值

    /// <summary>
    /// parent must be the generated UI_ComNatureInfo type, because its named children are read
    /// straight after the cast.
    /// </summary>
    public UIComNatureInfo(GComponent parent, BaseAttributes _baseAttributes)
    {
        root = parent as UI_CreateRole.UI_ComNatureInfo;
        //自然之力
        m_bar_earth = root.m_bar_earth.GetChildAt(1).asList;
        m_bar_water = root.m_bar_water.GetChildAt(1).asList;
        m_bar_fire = root.m_bar_fire.GetChildAt(1).asList;
        m_bar_wind = root.m_bar_wind.GetChildAt(1).asList;

        m_btn_earth_l = root.m_btn_earth_l;
        m_btn_earth_r = root.m_btn_earth_r;
        m_btn_fire_l = root.m_btn_fire_l;
        m_btn_fire_r = root.m_btn_fire_r;
        m_btn_water_l = root.m_btn_water_l;
        m_btn_water_r = root.m_btn_water_r;
        m_btn_wind_l = root.m_btn_wind_l;
        m_btn_wind_r = root.m_btn_wind_r;

        m_txt_nature_point = root.m_txt_nature_point;

        // Every button starts on onCallbacked, the free mode; AddOnClickCallback later replaces
        // these handlers.
        root.m_btn_earth_l.onClick.Add(onCallbacked);
        root.m_btn_earth_r.onClick.Add(onCallbacked);
        root.m_btn_fire_l.onClick.Add(onCallbacked);
        root.m_btn_fire_r.onClick.Add(onCallbacked);
        root.m_btn_water_l.onClick.Add(onCallbacked);
        root.m_btn_water_r.onClick.Add(onCallbacked);
        root.m_btn_wind_l.onClick.Add(onCallbacked);
        root.m_btn_wind_r.onClick.Add(onCallbacked);
        // With null attributes this draw returns before touching any part.
        show(_baseAttributes);
    }

    /// <summary>
    /// Replaces the attributes and redraws. showType 0 uses the free rules; any other value uses
    /// the two-attribute rules of refreshAttributeBtnStatue01.
    /// </summary>
    public void show(BaseAttributes _baseAttributes, int showType = 0)
    {
        baseAttributes = _baseAttributes;
        UpdateView(showType);
    }


    /// <summary>
    /// Same setup as the other constructor, for screens that expose the bars, buttons and text
    /// directly; _txt_nature_point may be null because UpdateView checks it.
    /// </summary>
    public UIComNatureInfo(GComponent _bar_earth, GComponent _bar_water, GComponent _bar_fire, GComponent _bar_wind, GComponent _btn_earth_l, GComponent _btn_earth_r, GComponent _btn_fire_l, GComponent _btn_fire_r, GComponent _btn_water_l, GComponent _btn_water_r, GComponent _btn_wind_l, GComponent _btn_wind_r, GTextField _txt_nature_point, BaseAttributes _baseAttributes)
    {
        m_bar_earth = _bar_earth.GetChildAt(1).asList;
        m_bar_water = _bar_water.GetChildAt(1).asList;
        m_bar_fire = _bar_fire.GetChildAt(1).asList;
        m_bar_wind = _bar_wind.GetChildAt(1).asList;

        m_btn_earth_l = _btn_earth_l;
        m_btn_earth_r = _btn_earth_r;
        m_btn_fire_l = _btn_fire_l;
        m_btn_fire_r = _btn_fire_r;
        m_btn_water_l = _btn_water_l;
        m_btn_water_r = _btn_water_r;
        m_btn_wind_l = _btn_wind_l;
        m_btn_wind_r = _btn_wind_r;

        m_txt_nature_point = _txt_nature_point;

        m_btn_earth_l.onClick.Add(onCallbacked);
        m_btn_earth_r.onClick.Add(onCallbacked);
        m_btn_fire_l.onClick.Add(onCallbacked);
        m_btn_fire_r.onClick.Add(onCallbacked);
        m_btn_water_l.onClick.Add(onCallbacked);
        m_btn_water_r.onClick.Add(onCallbacked);
        m_btn_wind_l.onClick.Add(onCallbacked);
        m_btn_wind_r.onClick.Add(onCallbacked);
        show(_baseAttributes);
    }


    /// <summary>
    /// 借助装备的加成，之后的每次调整要判断装备引起的属性变化
    /// </summary>
    /// <param name="mainAttr"></param>
    /// <param name="subAttr"></param>
    /// <param name="changeValue"></param>
    public void AddOnClickCallback(int mainAttr, int subAttr, int changeValue)
    {
        // Needs attributes already set by show, since it reads the sub attribute's current value
        // below.
        m_mainAttr = mainAttr;
        m_subAttr = subAttr;
        m_changeAttr = changeValue;
        // Example: a sub attribute at 2 with changeValue 3 gives a cap of 5, which onNewCallbacked
        // enforces.
        m_initSubAttrValue = baseAttributes.GetAttriByType(subAttr);
        // Clear also removes onCallbacked, so from here on the first-time confirmation no longer
        // applies and every click goes through onNewCallbacked.
        m_btn_earth_l.onClick.Clear();
        m_btn_earth_l.onClick.Add(onNewCallbacked);

        m_btn_earth_r.onClick.Clear();
        m_btn_earth_r.onClick.Add(onNewCallbacked);

        m_btn_fire_l.onClick.Clear();
        m_btn_fire_l.onClick.Add(onNewCallbacked);

        m_btn_fire_r.onClick.Clear();
        m_btn_fire_r.onClick.Add(onNewCallbacked);

        m_btn_water_l.onClick.Clear();
        m_btn_water_l.onClick.Add(onNewCallbacked);

        m_btn_water_r.onClick.Clear();
        m_btn_water_r.onClick.Add(onNewCallbacked);

        m_btn_wind_l.onClick.Clear();
        m_btn_wind_l.onClick.Add(onNewCallbacked);

        m_btn_wind_r.onClick.Clear();
        m_btn_wind_r.onClick.Add(onNewCallbacked);
        // Redraws in mode 1, so only the main and sub attribute rows stay visible.
        UpdateView(1);
    }

    void onCallbacked(EventContext context)
    {
        // btnCom is captured so the deferred confirmation callback still knows which button was
        // pressed.
        GComponent btnCom = context.sender as GComponent;
        // CreateDetailedNewWindow.Init sets this flag to 1. The first click after that clears the
        // flag before opening the notice (text 220002), and the change and redraw run inside its
        // callback instead of at once. Any later click goes straight to the else branch.
        if (PlayerPrefsTool.GetInt("isFirstAdjustAttribut", 0) == 1)
        {
            //>是否进行调整属性提示
            PlayerPrefsTool.SetInt("isFirstAdjustAttribut", 0);
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(220002, () =>
            {
                onClickHander(btnCom);
                UpdateView(0);
            });
        }
        else
        {
            onClickHander(btnCom);
            UpdateView(0);
        }
    }

    void onNewCallbacked(EventContext context)
    {
        GComponent btn = context.sender as GComponent;
        string btnName = btn.name;
        // Only the raise button of the sub attribute is checked. Once that attribute equals
        // m_initSubAttrValue + m_changeAttr, tip 71363 shows and nothing changes. Example: start
        // 2, change 3, value 5 blocks the click. Lowering buttons and the other attributes are
        // never blocked here.
        if (btnName.Equals(m_btn_earth_r.name) && ConfigDefinitionVO.earth == m_subAttr)
        {
            if (baseAttributes.GetAttriByType(ConfigDefinitionVO.earth) == (m_changeAttr + m_initSubAttrValue))
            {
                //提高主属性时，考虑装备对主属性的提升，宜使主属性+属性Num达到最大要求
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71363);
                return;
            }
        }

        if (btnName.Equals(m_btn_fire_r.name) && ConfigDefinitionVO.fire == m_subAttr)
        {
            if (baseAttributes.GetAttriByType(ConfigDefinitionVO.fire) == (m_changeAttr + m_initSubAttrValue))
            {
                //提高主属性时，考虑装备对主属性的提升，宜使主属性+属性Num达到最大要求
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71363);
                return;
            }
        }

        if (btnName.Equals(m_btn_water_r.name) && ConfigDefinitionVO.water == m_subAttr)
        {
            if (baseAttributes.GetAttriByType(ConfigDefinitionVO.water) == (m_changeAttr + m_initSubAttrValue))
            {
                //提高主属性时，考虑装备对主属性的提升，宜使主属性+属性Num达到最大要求
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71363);
                return;
            }
        }

        if (btnName.Equals(m_btn_wind_r.name) && ConfigDefinitionVO.wind == m_subAttr)
        {
            if (baseAttributes.GetAttriByType(ConfigDefinitionVO.wind) == (m_changeAttr + m_initSubAttrValue))
            {
                //提高主属性时，考虑装备对主属性的提升，宜使主属性+属性Num达到最大要求
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71363);
                return;
            }
        }

        // A passing click is applied and redrawn in mode 1, which keeps the two-attribute layout.
        onClickHander(btn);
        UpdateView(1);
    }

    /// <summary>
    /// Turns a button into one step on its attribute: left is -1, right is +1. A name that matches
    /// no button changes nothing. No range check is made here, so any limit on the value must come
    /// from HandleAttribute.
    /// </summary>
    void onClickHander(GComponent btnCom)
    {
        string btnName = btnCom.name;
        if (btnName.Equals(m_btn_earth_l.name))
        {
            baseAttributes.HandleAttribute(-1, ConfigDefinitionVO.earth);
        }

        if (btnName.Equals(m_btn_earth_r.name))
        {
            baseAttributes.HandleAttribute(1, ConfigDefinitionVO.earth);
        }

        if (btnName.Equals(m_btn_fire_l.name))
        {
            baseAttributes.HandleAttribute(-1, ConfigDefinitionVO.fire);
        }

        if (btnName.Equals(m_btn_fire_r.name))
        {
            baseAttributes.HandleAttribute(1, ConfigDefinitionVO.fire);
        }

        if (btnName.Equals(m_btn_water_l.name))
        {
            baseAttributes.HandleAttribute(-1, ConfigDefinitionVO.water);
        }

        if (btnName.Equals(m_btn_water_r.name))
        {
            baseAttributes.HandleAttribute(1, ConfigDefinitionVO.water);
        }

        if (btnName.Equals(m_btn_wind_l.name))
        {
            baseAttributes.HandleAttribute(-1, ConfigDefinitionVO.wind);
        }

        if (btnName.Equals(m_btn_wind_r.name))
        {
            baseAttributes.HandleAttribute(1, ConfigDefinitionVO.wind);
        }
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    void UpdateView(int showType = 0)
    {
        // A null attributes object leaves the view untouched and raises no event; the constructors
        // rely on this when given null.
        if (baseAttributes == null)
        {
            return;
        }

        if (m_txt_nature_point != null)
        {
            // Shows the points still to spend; CreateDetailedNewWindow's go button requires this
            // to reach 0.
            m_txt_nature_point.text = baseAttributes.TotalNaturePointLeft.ToString();
        }

        UpdateBar(this.m_bar_earth, baseAttributes.GetAttriByType(ConfigDefinitionVO.earth));
        UpdateBar(this.m_bar_water, baseAttributes.GetAttriByType(ConfigDefinitionVO.water));
        UpdateBar(this.m_bar_wind, baseAttributes.GetAttriByType(ConfigDefinitionVO.wind));
        UpdateBar(this.m_bar_fire, baseAttributes.GetAttriByType(ConfigDefinitionVO.fire));

        // 0 selects the free rules; any other value selects the two-attribute rules.
        if (showType == 0)
        {
            RefreshAttributeBtnStatue();
        }
        else
        {
            refreshAttributeBtnStatue01();
        }

        // Raised on every redraw that has attributes, including the first show, not only after
        // clicks.
        EventID.ROLE_UPDATE_NATUREATTRIS.gameEventNotifyAll();
    }

    //刷新4个属性
    void UpdateBar(GList barList, int value)
    {
        // Draws at most 10 pips, and pip i is visible when i < value. Example: value 3 shows pips
        // 0 to 2 and hides 3 to 9; value 12 shows all ten; 0 or less hides all. The loop stops
        // early at the first missing child.
        for (int i = 0; i < 10; ++i)
        {
            if (i >= barList.numChildren || barList.GetChildAt(i) == null)
            {
                return;
            }

            if (i < value)
            {
                barList.GetChildAt(i).visible = true;
            }
            else
            {
                barList.GetChildAt(i).visible = false;
            }
        }
    }

    //刷新按钮状态
    void RefreshAttributeBtnStatue()
    {
        if (!(baseAttributes != null))
        {
            return;
        }

        /*
           1.土火相反、水风相反；
           2.先重置，所有按钮都可点击
           3.加完一对反向属性之后，另外一对的按钮就隐藏起来
         */
        m_btn_earth_l.visible = true;
        m_btn_earth_r.visible = true;
        m_bar_earth.visible = true;

        m_btn_fire_l.visible = true;
        m_btn_fire_r.visible = true;
        m_bar_fire.visible = true;

        m_btn_water_l.visible = true;
        m_btn_water_r.visible = true;
        m_bar_water.visible = true;

        m_btn_wind_l.visible = true;
        m_btn_wind_r.visible = true;
        m_bar_wind.visible = true;

        // Example: earth 2, water 0, fire 0, wind 1 hides fire (earth's opposite) and water
        // (wind's opposite), leaving the earth and wind rows. If both attributes of a pair are
        // above 0, both rows hide.
        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.earth) > 0)
        {
            m_btn_fire_l.visible = false;
            m_btn_fire_r.visible = false;
            m_bar_fire.visible = false;
        }

        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.water) > 0)
        {
            m_btn_wind_l.visible = false;
            m_btn_wind_r.visible = false;
            m_bar_wind.visible = false;
        }

        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.fire) > 0)
        {
            m_btn_earth_l.visible = false;
            m_btn_earth_r.visible = false;
            m_bar_earth.visible = false;
        }

        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.wind) > 0)
        {
            m_btn_water_l.visible = false;
            m_btn_water_r.visible = false;
            m_bar_water.visible = false;
        }
    }

    /// <summary>
    /// Applies the same pair rules as RefreshAttributeBtnStatue, then a second pass hides every row
    /// that is neither m_mainAttr nor m_subAttr, so at most those two rows remain.
    /// </summary>
    void refreshAttributeBtnStatue01()
    {
        if (!(baseAttributes != null))
        {
            return;
        }

        /*
           1.土火相反、水风相反；
           2.先重置，所有按钮都可点击
           3.加完一对反向属性之后，另外一对的按钮就隐藏起来
         */
        m_btn_earth_l.visible = true;
        m_btn_earth_r.visible = true;
        m_bar_earth.visible = true;

        m_btn_fire_l.visible = true;
        m_btn_fire_r.visible = true;
        m_bar_fire.visible = true;

        m_btn_water_l.visible = true;
        m_btn_water_r.visible = true;
        m_bar_water.visible = true;

        m_btn_wind_l.visible = true;
        m_btn_wind_r.visible = true;
        m_bar_wind.visible = true;

        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.earth) > 0)
        {
            m_btn_fire_l.visible = false;
            m_btn_fire_r.visible = false;
            m_bar_fire.visible = false;
        }

        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.water) > 0)
        {
            m_btn_wind_l.visible = false;
            m_btn_wind_r.visible = false;
            m_bar_wind.visible = false;
        }

        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.fire) > 0)
        {
            m_btn_earth_l.visible = false;
            m_btn_earth_r.visible = false;
            m_bar_earth.visible = false;
        }

        if (baseAttributes.GetAttriByType(ConfigDefinitionVO.wind) > 0)
        {
            m_btn_water_l.visible = false;
            m_btn_water_r.visible = false;
            m_bar_water.visible = false;
        }

        //提高装备主属性的情况下对其对应反向属性的处理
        if (ConfigDefinitionVO.earth != m_mainAttr && ConfigDefinitionVO.earth != m_subAttr)
        {
            m_btn_earth_l.visible = false;
            m_btn_earth_r.visible = false;
            m_bar_earth.visible = false;
        }

        if (ConfigDefinitionVO.water != m_mainAttr && ConfigDefinitionVO.water != m_subAttr)
        {
            m_btn_water_l.visible = false;
            m_btn_water_r.visible = false;
            m_bar_water.visible = false;
        }

        if (ConfigDefinitionVO.fire != m_mainAttr && ConfigDefinitionVO.fire != m_subAttr)
        {
            m_btn_fire_l.visible = false;
            m_btn_fire_r.visible = false;
            m_bar_fire.visible = false;
        }

        if (ConfigDefinitionVO.wind != m_mainAttr && ConfigDefinitionVO.wind != m_subAttr)
        {
            m_btn_wind_l.visible = false;
            m_btn_wind_r.visible = false;
            m_bar_wind.visible = false;
        }
    }
}

/// <summary>
/// 这个是为了解决在免费改造的时候提升一个主属性后另外一个主属性对应的反衡属性不开启的问题
/// </summary>
public class CreateDetailedNewWindow : UIBaseViewMode
{
    UI_CreateRole.UI_CreateDetailedNewWindow window;
    UIComNatureInfo mUIComNatureInfo;
    /// <summary>
    /// Model id of the chosen head. Set from Show's data or by a head click; the go button copies
    /// it to AccountModel.ModelId.
    /// </summary>
    int curAniId;
    List<ConfigRoleModelVO> roleModelVoList;
    /// <summary>
    /// Row of the head list clicked at the end of Show. headListRenderer sets it to the row whose
    /// model id equals curAniId; otherwise it stays 0.
    /// </summary>
    int index;
    int earth_att = 0; //加点前
    int water_att = 0;
    int fire_att = 0;
    int wind_att = 0;


    public override string name
    {
        get { return nameof(CreateDetailedNewWindow); }
    }

    public override string Package
    {
        get
        {
            return "UI_CreateRole";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            // Returns a new list on every read.
            List<string> list = new List<string>();
            list.Add("UI_Public");
            list.Add("UI_Spine");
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

    public override void Init()
    {
        // Makes the first free-mode attribute click after each Init ask for confirmation in
        // UIComNatureInfo.onCallbacked.
        PlayerPrefsTool.SetInt("isFirstAdjustAttribut", 1);

        window = getUiWindow<UI_CreateRole.UI_CreateDetailedNewWindow>();
        window.m_returnButton.onClick.Add(closeButtonClick);

        window.m_headList.itemRenderer = headListRenderer;

        window.m_goButton.onClick.Add(goButtonClick);
        window.m_btn_name.onClick.Add(RefreshRandName);

        // Created with null attributes, so nothing is drawn until Show passes the account's
        // attributes.
        mUIComNatureInfo = new UIComNatureInfo(
            window.m_bar_earth,
            window.m_bar_water,
            window.m_bar_fire,
            window.m_bar_wind,
            window.m_btn_earth_l,
            window.m_btn_earth_r,
            window.m_btn_fire_l,
            window.m_btn_fire_r,
            window.m_btn_water_l,
            window.m_btn_water_r,
            window.m_btn_wind_l,
            window.m_btn_wind_r,
            window.m_txt_nature_point,
            null
        );
    }

    public override void AddListener()
    {
        base.AddListener();
        // onRandNameRefresh fills the name field whenever ROLE_CREATE_RANDNAME is raised;
        // RemoveListener removes it, so the two must stay paired.
        BrinoVex.EventDispatcher.AddEventListener(EventID.ROLE_CREATE_RANDNAME, onRandNameRefresh);
    }


    public override void RemoveListener()
    {
        base.RemoveListener();
        BrinoVex.EventDispatcher.RemoveEventListener(EventID.ROLE_CREATE_RANDNAME, onRandNameRefresh);
    }


    public override void Show(params object[] data)
    {
        base.Show(data);
        // Reset before the list is rebuilt, so a row chosen in an earlier Show is not clicked
        // again.
        index = 0;
        if (data != null && data.Length != 0)
        {
            // data[0] must be a boxed int model id; without data the previous curAniId is kept.
            curAniId = (int)data[0];
        }

        // Mode 0: the free pair rules apply on this screen.
        mUIComNatureInfo.show(HotSingleton<AccountModel>.Ins.GetBaseAttributes(), 0);
        roleModelVoList =
            HotSingleton<ConfigRoleModelMgr>.Ins.GetAllCfg();
        // One head per four configs, using integer division: 10 configs give 2 rows, built from
        // configs 0 and 4, and the remainder is dropped. Filling the rows runs headListRenderer,
        // which sets index before the next line reads it.
        window.m_headList.numItems = (roleModelVoList.Count / 4);
        // Clicks that row in code so the model spine loads through headListRendererClick; this
        // needs at least one row.
        window.m_headList.GetChildAt(index).onClick.Call();
        // Asks for a fresh random name every time the window is shown.
        RefreshRandName();
    }

    void headListRenderer(int index, GObject obj)
    {
        UI_CreateRole.UI_createHeadSelectItem item = obj as UI_CreateRole.UI_createHeadSelectItem;
        ConfigRoleModelVO vo = roleModelVoList[index * 4]; //为了补足数据从roleModelVoList改成 roleModelVoList[index * 4]
        item.m_headicon.icon = FGUIUtils.GetLoaderUrl("UI_CreateRole", vo.nowHead);
        item.data = vo.id;
        // Only the row for curAniId records index. When IsIosJudge is true, every other row is
        // hidden, so only the current head can be picked.
        if (curAniId == vo.id)
        {
            this.index = index;
        }
        else if (HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge())
        {
            item.visible = false;
        }

        item.onClick.Add(headListRendererClick);
    }

    void headListRendererClick(EventContext context)
    {
        // The row's data holds the model id stored by headListRenderer.
        curAniId = (int)((GObject)context.sender).data;
        window.m_roleIcon.url = HotSingleton<ConfigRoleModelMgr>.Ins.getSpine(curAniId);
        // Plays "action" once; its completion callback then switches to a looping "idle".
        Play(window.m_roleIcon, "action", false, (TrackEntry trackEntry) =>
        {
            Play(window.m_roleIcon, "idle", true);
        });
    }

    void goButtonClick()
    {
        BaseAttributes a = HotSingleton<AccountModel>.Ins.GetBaseAttributes();
        if (a == null)
        {
            return;
        }

        // Every nature point must be spent: any points left show tip 70698 and stop here.
        if (a.TotalNaturePointLeft != 0)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70698);
            return;
        }

        // The model id and name are stored on AccountModel before the name check, so they stay
        // stored even when the name is empty.
        HotSingleton<AccountModel>.Ins.ModelId = curAniId;
        HotSingleton<AccountModel>.Ins.NickName = window.m_txt_name.text;
        // An empty name shows text 750105 as a word tip; otherwise this method only sends the
        // validity request.
        if (string.IsNullOrEmpty(HotSingleton<AccountModel>.Ins.NickName))
        {
            HotSingleton<TipsMgr>.Ins.ShowTips(FGUIUtils.GetStringByLangID(750105), TipsViewType.WordTips);
        }
        else
        {
            GlobalMgr.proxyMgr.loginProxy.ReqValidName();
        }
    }

    void RefreshRandName()
    {
        GlobalMgr.proxyMgr.loginProxy.ReqRandName();
    }

    void onRandNameRefresh()
    {
        window.m_txt_name.text = HotSingleton<AccountModel>.Ins.GetNickName();
    }

    void closeButtonClick()
    {
        // Returning closes this window first, then opens CreateNewWindow.
        Singleton<WindowManager>.Instance.Close<CreateDetailedNewWindow>();
        Singleton<WindowManager>.Instance.Open<CreateNewWindow>();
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
