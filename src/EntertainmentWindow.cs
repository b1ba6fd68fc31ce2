/*
 * Shows the entertainment PK screen, with a page list for the 1V1, 2V2 and 5V5 modes, five team
 * head slots and a battle report list. Init wires the buttons once and sets the page list to index
 * 0. Each Show requests home page data for the current mode and redraws the team slots. The mode
 * index m_pvp_type is shared by the page click, Show and the start button, and each request sends
 * it plus one, so page 0 goes out as type 1. Report rows are redrawn when the
 * Entertainment_Pk_Update event fires.
 */
using ProtoVO;
using System;
using System.Collections.Generic;
using UI_Entertainment;
using BrinoVex;

/// <summary>
/// 娱乐界面
/// </summary>
public class EntertainmentWindow : ILGame.UIBaseViewMode
{
    #region m_data
    /// <summary>
    /// Mode names indexed by m_pvp_type and used only for log text; a page index outside 0 to 2
    /// would fail this lookup.
    /// </summary>
    private string[] pvp = new string[] { "1V1", "2V2", "5V5" };
    private UI_EntertainmentWindow window;
    private int m_server_type;
    private int m_pvp_type;
    #endregion

    #region window
    public override string name { get => "EntertainmentWindow"; }

    public override string Package => "UI_Entertainment";

    public override EUILayer UILayer => EUILayer.Middle;

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    //比背景层级高一级
    public override int sortOrder => base.sortOrder + 1;

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_EntertainmentWindow>();
        window.m_bgFrame.GetChild("closeButton").onClick.Add(OnClickClose);//关闭按钮
        initView();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.Entertainment_Pk_Update, refreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.Entertainment_Pk_Update, refreshView);
    }
    void initView()
    {
        window.m_bigPageList.selectedIndex = 0;
        window.m_bigPageList.onClickItem.Add(OnClickPageItems);

        window.m_list_team.itemRenderer = RenderTeamMembers;
        window.m_list_report.itemRenderer = RenderFightReportItems;

        InitResource(window.m_cnt_resource);//货币

        window.m_btn_start.onClick.Add(OnClickStart);//开始匹配
        window.m_btn_bag.onClick.Add(() => Singleton<WindowManager>.Instance.Open<BagWindow>());
        window.m_btn_pet.onClick.Add(() =>
        {
            if (HotSingleton<GameCondition.FunctionManager>.Ins.CheckFunction(GameCondition.FunctionType.Pet, true))
            {
                Singleton<WindowManager>.Instance.Open<PetNewWindow>();
            }
        });
        window.m_btn_team.onClick.Add(() =>
        {
            // A TeamId above zero means the player is in a team; otherwise language tip 71207 is
            // shown instead of the member list.
            if (HotSingleton<ILGame.TeamModel>.Ins.TeamId > 0)
            {
                Singleton<WindowManager>.Instance.Open<ILGame.TeamMemberListWindow>();
            }
            else
            {
                HotSingleton<ILGame.TipsMgr>.Ins.ShowLanguageTips(71207);
            }
        });
        window.m_btn_tips.onClick.Add(() =>
        {
            HotSingleton<ILGame.TipsMgr>.Ins.OpenPopup(46, ILGame.PopupViewType.HelpTips, ILGame.TipsType.NormalItem);
        });
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Each show asks for the page type of the current m_pvp_type, while the page list is
        // reset to index 0 only in Init.
        HotSingleton<ILGame.ProxyMgr>.Ins.entertainmentProxy.ReqPKHomePage(m_pvp_type + 1, false);
        // The model's team is updated before numItems is set, because setting numItems makes the
        // list call RenderTeamMembers, which reads MyTeams.
        HotSingleton<ILGame.EntertainmentModel>.Ins.UpdateShowMyTeams();
        // Five slots are always drawn; with three team members, slots 3 and 4 get an empty head.
        window.m_list_team.numItems = 5;
    }

    private void refreshView()
    {
        // Report rows stay as they are until PK data exists; the row count then equals the
        // BattleMsg count.
        if (HotSingleton<ILGame.EntertainmentModel>.Ins.GetPKData() != null)
            window.m_list_report.numItems = HotSingleton<ILGame.EntertainmentModel>.Ins.GetPKData().BattleMsg.Count;
    }

    public override void Close()
    {
        base.Close();
    }

    private void RenderTeamMembers(int index, FairyGUI.GObject itemObj)
    {
        var item = itemObj as UI_Public.UI_BtnHead;
        // Indexes past the team count still get a renderer call, so they receive a head button
        // with no player.
        if (index < HotSingleton<ILGame.EntertainmentModel>.Ins.MyTeams.Count)
        {
            ILGame.SimplePlayerInfo player = HotSingleton<ILGame.EntertainmentModel>.Ins.MyTeams[index];
            new ILGame.HeadButton(item, player);
        }
        else
        {
            new ILGame.HeadButton(item);
        }
    }

    private void OnClickPageItems(FairyGUI.EventContext context)
    {
        // For example, selecting the third page gives m_pvp_type 2, logs "5V5" and requests home
        // page type 3.
        m_pvp_type = window.m_bigPageList.selectedIndex;
        Zero.Log.Zero2("娱乐PK--" + pvp[m_pvp_type]);
        HotSingleton<ILGame.ProxyMgr>.Ins.entertainmentProxy.ReqPKHomePage(m_pvp_type + 1, false);
    }
    private void RenderPVPItems(int index, FairyGUI.GObject itemObj)
    {
        UI_Public.UI_littleTagButton_02 item = itemObj as UI_Public.UI_littleTagButton_02;
        item.title = pvp[index];
    }

    private void OnClickPVPItems(FairyGUI.EventContext context)
    {
        Zero.Log.Zero2("娱乐PK--" + pvp[m_pvp_type]);
    }


    private void RenderFightReportItems(int index, FairyGUI.GObject itemObj)
    {
        FairyGUI.GLabel label = itemObj as FairyGUI.GLabel;
        PBPKBattleMsg battleMsg = HotSingleton<ILGame.EntertainmentModel>.Ins.GetPKData().BattleMsg[index];
        // Win and lose counts are wrapped in two UBB color tags and then placed, together with the
        // result text, into language string 73092.
        string win = "[color=#1f7915]" + battleMsg.Win + "[/color]";
        string lose = "[color=#e03021]" + battleMsg.Lose + "[/color]";
        string res = battleMsg.IsWin ? FGUIUtils.FormatStringByLangID(73090) : FGUIUtils.FormatStringByLangID(73091);
        label.text = FGUIUtils.FormatStringByLangID(73092, win, lose, res);
        // This runs for every rendered row, so after a refresh the list ends scrolled to its last
        // report.
        window.m_list_report.scrollPane.ScrollBottom();  //定位到底部
    }

    private void OnClickStart()
    {
        // Matching uses the same plus-one type as the home page request, so it matches the mode of
        // the selected page.
        HotSingleton<ILGame.ProxyMgr>.Ins.entertainmentProxy.ReqMatch(m_pvp_type + 1, true);
    }
    #endregion
}
