/*
 * Lets the player spread nature points across earth, water, fire and wind for one plan, then
 * either save that spread by using a bag item or unlock the plan. Init hands the generated
 * window's bars, arrow buttons and point label to a UIComNatureInfo, together with a
 * BaseAttributes built from zeroed params. Show picks the plan id and calls refreshView, which
 * also runs on two role update events. refreshView copies the four element values into fields and
 * switches between the locked and unlocked layouts. Both action handlers work from those copied
 * values, and both ask for a second confirmation when GetSamePlan finds another plan with the same
 * spread.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UI_RoleAttributes;
using BrinoVex;

public class RoleNatureWindow : ILGame.UIBaseViewMode
{
    public override string name => "RoleNatureWindow";
    public override string Package => "UI_RoleAttributes";

    /// <summary>
    /// Builds a new list on each read, naming the packages loaded along with this one.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            {
                var list = new List<string>();
                list.Add("UI_Common");
                list.Add("UI_Public");
                return list;
            }
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;
    public override int sortOrder => base.sortOrder + 1;
    private UI_RoleNatureWindow window;

    //属性
    private GComponent m_bar_earth;
    private GComponent m_bar_water;
    private GComponent m_bar_fire;
    private GComponent m_bar_wind;

    //按钮
    private GComponent m_btn_earth_l;
    private GComponent m_btn_earth_r;
    private GComponent m_btn_fire_l;
    private GComponent m_btn_fire_r;
    private GComponent m_btn_water_l;
    private GComponent m_btn_water_r;
    private GComponent m_btn_wind_l;
    private GComponent m_btn_wind_r;

    private GTextField m_txt_nature_point;

    /// <summary>
    /// Holds the distribution being edited. UIComNatureInfo works on this instance, and the
    /// handlers check its remaining point count.
    /// </summary>
    private ILGame.BaseAttributes mAttParams;
    private UIComNatureInfo mAttNature;
    /// <summary>
    /// Plan id being edited. Show sets it, and refreshView and both handlers read it.
    /// </summary>
    private int targetPlan;

    /// <summary>
    /// These four copies are updated only when refreshView runs, so the handlers compare and send
    /// the values read at the last refresh.
    /// </summary>
    private int earth_att;
    private int water_att;
    private int fire_att;
    private int wind_att;

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_RoleNatureWindow>();
        SetCloseBtn(window.m_bg.GetChild("closeButton"));

        window.m_sureButton.onClick.Add(onClickUseBtn);
        window.m_unlock.onClick.Add(onUnlockCilck);

        m_bar_earth = window.m_bar_earth;
        m_bar_water = window.m_bar_water;
        m_bar_fire = window.m_bar_fire;
        m_bar_wind = window.m_bar_wind;

        m_btn_earth_l = window.m_btn_earth_l;
        m_btn_earth_r = window.m_btn_earth_r;
        m_btn_fire_l = window.m_btn_fire_l;
        m_btn_fire_r = window.m_btn_fire_r;
        m_btn_water_l = window.m_btn_water_l;
        m_btn_water_r = window.m_btn_water_r;
        m_btn_wind_l = window.m_btn_wind_l;
        m_btn_wind_r = window.m_btn_wind_r;

        m_txt_nature_point = window.m_txt_point;

        // Every base stat and element is zeroed before BaseAttributes is built from them; 20 and
        // 10 are passed through as its remaining constructor arguments.
        var attParams = new ILGame.BaseAttriParams();
        attParams.dex = 0;
        attParams.str = 0;
        attParams.vit = 0;
        attParams.tgh = 0;
        attParams.earth = 0;
        attParams.fire = 0;
        attParams.water = 0;
        attParams.wind = 0;
        mAttParams = new ILGame.BaseAttributes(attParams, 20, 10);
        mAttNature = new UIComNatureInfo(m_bar_earth,
            m_bar_water,
            m_bar_fire,
            m_bar_wind,
            m_btn_earth_l,
            m_btn_earth_r, m_btn_fire_l
            ,
            m_btn_fire_r,
            m_btn_water_l,
            m_btn_water_r, m_btn_wind_l
            ,
            m_btn_wind_r,
            m_txt_nature_point, mAttParams);
    }

    public override void AddListener()
    {
        base.AddListener();
        // Both events lead to refreshView, so the plan lock state, element copies and cost item
        // follow changes to the role data.
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_NATUREATTRIS, refreshView);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, refreshView);
    }

    public override void RemoveListener()
    {
        // Unregisters the same two event and handler pairs that AddListener registered.
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_NATUREATTRIS, refreshView);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, refreshView);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // A first argument, when present, is cast to an int plan id. For example, Show(2) edits
        // plan 2, while Show() edits the player's current plan.
        if (data != null && data.Length > 0)
            targetPlan = (int)data[0];
        else
            targetPlan = HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.CurrentNaturePlan;
        refreshView();
    }

    private void refreshView()
    {
        var plan = HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.GetPlanById(targetPlan);

        //刷新属性
        earth_att = mAttParams.GetAttriByType(ILGame.ConfigDefinitionVO.earth);
        // The element copies are taken before the lock check, so a locked plan still has current
        // values for onUnlockCilck.
        water_att = mAttParams.GetAttriByType(ILGame.ConfigDefinitionVO.water);
        fire_att = mAttParams.GetAttriByType(ILGame.ConfigDefinitionVO.fire);
        wind_att = mAttParams.GetAttriByType(ILGame.ConfigDefinitionVO.wind);

        // A locked plan shows state 1 and returns early, so the cost item is filled only when the
        // plan is unlocked.
        if (!plan.UnLock)
        {
            window.m_showType.selectedIndex = 1;
            return;
        }

        window.m_showType.selectedIndex = 0;
        //刷新图标
        var cid = new ILGame.CommonConfigItemData();
        // Row 0 of assignment holds the cost item id in column 0 and the required count in column
        // 1; onClickUseBtn reads the same pair.
        int costId = ILGame.ConfigAllControlVO.assignment[0, 0];
        int costNum = ILGame.ConfigAllControlVO.assignment[0, 1];
        int ownCount = (int)HotSingleton<ILGame.BagModel>.Ins.GetBagItemCount(costId);
        // Fills the item display with the owned count and the required count, so the player can
        // see whether they have enough before confirming.
        cid.Creation(costId, 0, ownCount, costNum, 0, true, false);
        setItemData(window.m_needItem, cid, null);
    }

    private void onClickUseBtn()
    {
        var data = HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.GetPlanById(targetPlan);
        // Any unspent point blocks saving, shown as tip 70261.
        if (mAttParams.TotalNaturePointLeft > 0)
        {
            //点数没用完
            HotSingleton<ILGame.TipsMgr>.Ins
                .ShowLanguageTips(70261);
            return;
        }

        //各属性点均没有变化
        var att = HotSingleton<ILGame.PlayerModel>.Ins.GetAttributes();
        // If all four values equal the player's current attributes, nothing would change, so no
        // item is spent and tip 20727 is shown.
        if (att.Earth == earth_att
            && att.Water == water_att
            && att.Fire == fire_att
            && att.Wind == wind_att)
        {
            //没有变化
            HotSingleton<ILGame.TipsMgr>.Ins.ShowLanguageTips(20727);
            return;
        }

        int id = ILGame.ConfigAllControlVO.assignment[0, 0];
        int cost = ILGame.ConfigAllControlVO.assignment[0, 1];

        // The confirm dialog opens only when the bag holds at least the required count; otherwise
        // tip 20123 is shown.
        if (HotSingleton<ILGame.BagModel>.Ins.GetBagItemCount(id) >= cost)
        {
            //有物品
            HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(117001, () =>
            {
                // GetSamePlan receives the values in earth, water, fire, wind order. A non-null
                // result triggers a second confirm (180024) that names that plan, and the request
                // is sent only from inside it.
                var sp = HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.GetSamePlan(targetPlan,
                    new[] { earth_att, water_att, fire_att, wind_att });
                if (sp != null)
                {
                    HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(180024, () =>
                    {
                        var itemParam = new ProtoVO.ItemUseParam();
                        itemParam.Earth = earth_att;
                        itemParam.Water = water_att;
                        itemParam.Fire = fire_att;
                        itemParam.Wind = wind_att;

                        // Uses the first bag entry for the item. If the list is empty, nothing is
                        // sent and the window stays open.
                        var list =
                            HotSingleton<ILGame.BagModel>.Ins.GetBagItemListByConfigId(id, -1, true);
                        if (list.Count > 0)
                        {
                            // Uses one item, carrying the new distribution in the item use
                            // parameters.
                            HotSingleton<ILGame.ProxyMgr>.Ins.bagProxy.ReqUseItem(list[0].Id, list[0].Index, 1, 0, 0,
                                itemParam);
                            OnClickClose();
                        }
                    }, null, sp.Name);
                    return;
                }
                
                // Sends the same request as the branch above, but directly, because no matching
                // plan was found.
                var realItemParam = new ProtoVO.ItemUseParam();
                realItemParam.Earth = earth_att;
                realItemParam.Water = water_att;
                realItemParam.Fire = fire_att;
                realItemParam.Wind = wind_att;

                var realList =
                    HotSingleton<ILGame.BagModel>.Ins.GetBagItemListByConfigId(id, -1, true);
                if (realList.Count > 0)
                {
                    HotSingleton<ILGame.ProxyMgr>.Ins.bagProxy.ReqUseItem(realList[0].Id, realList[0].Index, 1, 0, 0,
                        realItemParam);
                    OnClickClose();
                }
            }, null);
            return;
        }
        //没有道具
        HotSingleton<ILGame.TipsMgr>.Ins.ShowLanguageTips(20123);
    }

    private void onUnlockCilck()
    {
        var planData = HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.GetPlanById(targetPlan);

        // As with saving, unlocking is refused while points remain unassigned.
        if (mAttParams.TotalNaturePointLeft > 0)
        {
            //点数没用完
            HotSingleton<ILGame.TipsMgr>.Ins
                .ShowLanguageTips(70261);
            return;
        }

        // A non-empty needMoney means unlocking has a cost. Index 0 goes to the icon lookup and
        // index 1 is shown as the amount in dialog 180022.
        if (planData.Config.needMoney.Count > 0)
        {
            HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(180022, () =>
            {
                // Affordability is checked only after the player confirms; if the cost is not met,
                // tip 70007 is shown and nothing is sent.
                if (HotSingleton<ILGame.BagModel>.Ins.CheckCostEnough(planData.Config.needMoney))
                {
                    var sp = HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.GetSamePlan(targetPlan,
                        new[] { earth_att, water_att, fire_att, wind_att });
                    if (sp != null)
                    {
                        HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(180024, () =>
                        {
                            // ReqSxPoint takes wind before fire, unlike the ItemUseParam fields,
                            // so the argument order here must stay as it is.
                            HotSingleton<ILGame.ProxyMgr>.Ins.loginProxy.ReqSxPoint(planData.Id, 1, earth_att,
                                water_att, wind_att, fire_att);
                            OnClickClose();
                        }, null, sp.Name);
                        return;
                    }

                    HotSingleton<ILGame.ProxyMgr>.Ins.loginProxy.ReqSxPoint(planData.Id, 1, earth_att,
                        water_att, wind_att, fire_att);
                    OnClickClose();
                    return;
                }

                HotSingleton<ILGame.TipsMgr>.Ins.ShowLanguageTips(70007);
            }, null, FGUIUtils.GetItemIconId(planData.Config.needMoney[0]), planData.Config.needMoney[1]);
            return;
        }

        //直接请求解锁
        HotSingleton<ILGame.ProxyMgr>.Ins.loginProxy.ReqSxPoint(planData.Id, 1, earth_att,
            water_att, wind_att, fire_att);
    }

    /// <summary>
    /// Adds nothing to the base close behaviour.
    /// </summary>
    public override void Close()
    {
        base.Close();
    }
}
