/*
 * Lists the social sharing tasks of config type 1, each with go buttons, a reward button and a
 * reward preview. Each render derives an entry's state from the social model's reward record and a
 * per-id flag saved through PlayerPrefsTool. UpdateView only resets numItems to re-render the
 * list. It runs on Show, on the shared-update event and after a share is recorded.
 */
using System.Collections.Generic;
using BrinoVex;
using ILGame;
using FairyGUI;

public class FBSharedWindow : UIBaseViewMode
{
    UI_Login.UI_FBSharedWindow window;
    List<ConfigSocialVO> sharedList;
    public override string name => "FBSharedWindow";
    public override string Package => "UI_Login";
    public override List<string> DependPackageList
    {
        get
        {
            List<string> res = new List<string>();
            res.Add("UI_Public");
            return res;
        }
    }
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_Login.UI_FBSharedWindow>();
        window.m_closeButton.onClick.Add(()=> 
        {
            OnClickClose();
        });
        window.m_list_shareds.itemRenderer = RenderSharedItem;
        // Loaded once at Init and reused by every render.
        sharedList = HotSingleton<ConfigSocialMgr>.Ins.getSocialListByType(1);
    }

    void OnClose()
    { 
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_SOCIAL_SHARED_UPDATE,UpdateView);
        EventDispatcher.AddEventListener(EventID.SDK_EVENT_FACEBOOK_SHARE, UpdateFacebookShare);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_SOCIAL_SHARED_UPDATE, UpdateView);
        EventDispatcher.RemoveEventListener(EventID.SDK_EVENT_FACEBOOK_SHARE, UpdateFacebookShare);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateView();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    void UpdateView()
    {
        window.m_list_shareds.numItems = sharedList.Count;
    }

    void OnClickShared(EventContext context)
    {
        var vo = (context.sender as GComponent).data as ConfigSocialVO;
        // The FShared entry goes through the SDK share call and is marked only when
        // SDK_EVENT_FACEBOOK_SHARE reaches UpdateFacebookShare; every other entry opens its URL
        // and is marked at once.
        if (vo.id == (int)WaitSocialMsgType.FShared)
        {
            HotSingleton<SDKManager>.Ins.ExtFunc(ExtFuncType.OverSeaFacebookShareSend, vo.url);
        }
        else
        {
            HotSingleton<SDKManager>.Ins.OpenURL(vo.url);
            // Key example: id 3 gives "social_id3", the same key RenderSharedItem reads.
            PlayerPrefsTool.SetRoleInt("social_id" + vo.id, 1);
            UpdateView();
        }
    }

    void UpdateFacebookShare()
    {
        ConfigSocialVO vo = HotSingleton<ConfigSocialMgr>.Ins.getVO((int)WaitSocialMsgType.FShared);
        PlayerPrefsTool.SetRoleInt("social_id" + vo.id, 1);
        UpdateView();
    }

    void OnClickReward(EventContext context)
    {
        var vo = (context.sender as GComponent).data as ConfigSocialVO;
        // The list is refreshed when ACTIVITY_SOCIAL_SHARED_UPDATE fires, not here.
        HotSingleton<ProxyMgr>.Ins.socialProxy.ReqGetSocialReward(vo.id);
    }

    void RenderSharedItem(int index,GObject obj)
    {
        var vo = sharedList[index];
        var item = obj as UI_Login.UI_ItemFBShard;
        item.icon = FGUIUtils.GetLoaderUrl("UI_Login",vo.iconUrl);
        item.title = FGUIUtils.GetStringByLangID(vo.name);
        // Every button holds the config entry in data so the click handlers can recover it from
        // the sender.
        item.data = vo;
        item.m_btn_go.data = vo;
        item.m_btn_label.data = vo;
        item.m_btn_go.onClick.Add(OnClickShared);
        item.m_btn_label.onClick.Add(OnClickShared);
        item.m_btn_reward.data = vo;
        item.m_btn_reward.onClick.Add(OnClickReward);
        var shareState = PlayerPrefsTool.GetRoleInt("social_id" + vo.id);
        // Page 2 applies once the reward is recorded as taken, which wins over the local flag;
        // page 1 applies when shared but not claimed; page 0 otherwise.
        if (HotSingleton<SocialModel>.Ins.IsGetSocialReward(vo.id))
        {
            item.m_ctrl_state.selectedIndex = 2;
        }
        else if (shareState == 1)
        {
            item.m_ctrl_state.selectedIndex = 1;
        }
        else
        {
            item.m_ctrl_state.selectedIndex = 0;
        }
        item.m_list_reward.itemRenderer = (int i,GObject o)=> 
        {
            // The closure captures this row's vo, so each nested list renders only its own entry's
            // rewards.
            var ids = vo.rewards[i];
            var renderObj = o as UI_Public.UI_ItemPublicFrame;
            CommonConfigItemData t = new CommonConfigItemData();
            t.Creation(ids[0],0, ids[1], 0,ids[2], true, false);
            setItemData(renderObj, t, null);
        };
        item.m_list_reward.numItems = vo.rewards.Count;
    }
}
