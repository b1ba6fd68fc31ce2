/*
 * Lets the player choose which chat channels to receive. Each button's "select" controller shows
 * page 1 when its channel is in ChatModel.ChannelFilter. The tips button reflects a per-role saved
 * setting. A click maps the button's component name to a channel. Non-system channels go to the
 * server, and the buttons redraw when CHAT_FLITER_CHANGE fires. The system channel is toggled
 * locally and saved per role. The tips button flips its saved value and then broadcasts the change
 * event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using Zero;
using BrinoVex;

public class MainChatChannelFilterWindow : UIBaseViewMode
{

    private UI_MainCity.UI_MainChatChannelFilterWindow window;

    private GComponent btnLocal, btnFamily, btnNearby, btnSystem, btnWorld, btnTeam;
    private GComponent btnTips;
    public override string name { get { return "MainChatChannelFilterWindow"; } }

    public override string Package { get { return "UI_MainCity"; } }

    public override EUILayer UILayer { get { return EUILayer.PopUp; } }

    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            list.Add("UI_Common");
            return list;
        }
    }
    public override EUILiveModel UILiveModel { get { return EUILiveModel.Normal; } }

    public override void Init()
    {
        window = getUiWindow<UI_MainCity.UI_MainChatChannelFilterWindow>();
        window.m_closeBtn.onClick.Add(onBtnClose);

        btnLocal = window.m_local;
        btnFamily = window.m_family;
        btnNearby = window.m_nearby;
        btnWorld = window.m_world;
        btnTeam = window.m_team;
        btnSystem = window.m_system;
        btnTips = window.m_tips;

        btnLocal.onClick.Add(onChannelClick);
        btnFamily.onClick.Add(onChannelClick);
        btnNearby.onClick.Add(onChannelClick);
        btnWorld.onClick.Add(onChannelClick);
        btnTeam.onClick.Add(onChannelClick);
        btnSystem.onClick.Add(onChannelClick);
        btnTips.onClick.Add(onChannelClick);


    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.CHAT_FLITER_CHANGE, refreshBtns);
    }


    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.CHAT_FLITER_CHANGE, refreshBtns);
        base.RemoveListener();
    }


    /// <summary>
    /// Reads the state on each call rather than caching it, so it can run both on Show and on every
    /// CHAT_FLITER_CHANGE event.
    /// </summary>
    private void refreshBtns()
    {
        btnLocal.GetController("select").selectedIndex = ChatModel.Ins.ChannelFilter.Contains(ChannelType.LOCAL_WORLD) ? 1 : 0;
        btnFamily.GetController("select").selectedIndex = ChatModel.Ins.ChannelFilter.Contains(ChannelType.CLAN) ? 1 : 0;
        btnNearby.GetController("select").selectedIndex = ChatModel.Ins.ChannelFilter.Contains(ChannelType.NEARBY) ? 1 : 0;
        btnWorld.GetController("select").selectedIndex = ChatModel.Ins.ChannelFilter.Contains(ChannelType.WORLD) ? 1 : 0;
        btnTeam.GetController("select").selectedIndex = ChatModel.Ins.ChannelFilter.Contains(ChannelType.TEAM) ? 1 : 0;
        btnSystem.GetController("select").selectedIndex = ChatModel.Ins.ChannelFilter.Contains(ChannelType.SYSTEM) ? 1 : 0;
        // The tips button is selected only when the stored value is exactly 1.
        btnTips.GetController("select").selectedIndex = PlayerPrefsTool.GetRoleInt(SettingType.SettingChatSystemTips.ToString()) == 1 ? 1 : 0;
    }

    private void onChannelClick(EventContext arg)
    {
        // The switch below depends on the component names in the UI. A name it does not list keeps
        // the LOCAL_WORLD default.
        var name = (arg.sender as GComponent).name;

        var channelType = ChannelType.LOCAL_WORLD;
        switch (name)
        {
            case "local":
                channelType = ChannelType.LOCAL_WORLD;
                break;
            case "family":
                channelType = ChannelType.CLAN;
                break;
            case "nearby":
                channelType = ChannelType.NEARBY;
                break;
            case "world":
                channelType = ChannelType.WORLD;
                break;
            case "team":
                channelType = ChannelType.TEAM;
                break;
            case "system":
                channelType = ChannelType.SYSTEM;
                break;
            case "tips":
                // A stored value of 1 flips to 0, and any other value flips to 1. The buttons
                // redraw, and then the event tells every listener, including this window, about
                // the change.
                var value = PlayerPrefsTool.GetRoleInt(SettingType.SettingChatSystemTips.ToString()) == 1 ? 0 : 1;
                PlayerPrefsTool.SetRoleInt(SettingType.SettingChatSystemTips.ToString(), value);
                refreshBtns();
                EventID.CHAT_FLITER_CHANGE.gameEventNotifyAll();
                return;
        }
         

        // Every channel except system goes only to the server through ReqChatNotReceive. This
        // branch does not redraw; the change shows when CHAT_FLITER_CHANGE arrives or the window
        // is shown again.
        if (channelType != ChannelType.SYSTEM)
        {
            ProxyMgr.Ins.chatProxy.ReqChatNotReceive((int)channelType);
            return;
        }

        // The system channel toggles its membership in the local filter set.
        if (ChatModel.Ins.ChannelFilter.Contains(channelType))
        {
            ChatModel.Ins.RemoveChannel(channelType);
        }
        else
        {
            ChatModel.Ins.AddChannelFilter(channelType);
        }

        // The system state is saved under the key ChannelType.SYSTEM.ToString(), which is separate
        // from the tips setting key.
        if (ChatModel.Ins.ChannelFilter.Contains(ChannelType.SYSTEM))
        {
            PlayerPrefsTool.SetRoleInt(ChannelType.SYSTEM.ToString(), 1);
        }
        else
        {
            PlayerPrefsTool.SetRoleInt(ChannelType.SYSTEM.ToString(), 0);
        }

        refreshBtns();

    }

    private void onBtnClose()
    {
        Singleton<WindowManager>.Instance.Close<MainChatChannelFilterWindow>();
    }

    public override void Show(params object[] data)
    {
        // Redraws after base.Show, so the buttons match the current filter each time the window
        // opens.
        base.Show(data);
        refreshBtns();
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
