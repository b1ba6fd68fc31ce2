/*
 * Shows a star-rating prompt with a reward list taken from the Stars social config entry. Each
 * star item carries its 1-based rating in data; clicking one records it, lights that many stars
 * and reveals the submit button. Depending on the rating and platform, submit sends the reward
 * request, calls the SDK rating function, or both, and then closes.
 */
using System.Collections.Generic;
using BrinoVex;
using ILGame;
using LitJson;
using FairyGUI;
using UnityEngine;

public class EvaluateWindow : UIBaseViewMode
{
    UI_Login.UI_EvaluateWindow window;
    public override string name => "EvaluateWindow";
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

    ConfigSocialVO _socialVo;
    /// <summary>
    /// Selected rating, 1-based. It stays -1 until a star is clicked, and submit returns without
    /// acting while it is not positive.
    /// </summary>
    int currentOptionIndex = -1;
    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_Login.UI_EvaluateWindow>();
        _socialVo = HotSingleton<ConfigSocialMgr>.Ins.getVO((int)WaitSocialMsgType.Stars);
        window.m_closeButton.onClick.Add(()=> 
        { 
            OnClickClose();
        });
        window.m_btn_submit.onClick.Add(()=> 
        { 
            OnClickSubmit();
        });
        window.m_list_reward.itemRenderer = new ListItemRenderer(RenderRewardItem);
        for (int i = 0; i < window.m_list_stars.numItems; i++)
        {
            var tab = window.m_list_stars.GetChildAt(i) as UI_Login.UI_itemStar;
            // Example: the third star gets data 3.
            tab.data = i + 1;
            tab.onClick.Add(OnClickOption);
        }
        window.m_list_reward.numItems = _socialVo.rewards.Count;
        // Both the close and submit buttons start hidden; OnClickOption later shows only submit.
        window.m_closeButton.visible = (window.m_btn_submit.visible = false);
    }

    void OnClose()
    { 
    }
    void OnClickSubmit()
    {
        // For the top rating, the reward request is sent here on iPhone, and the SDK rating
        // function is called on every platform. Any other positive rating only sends the reward
        // request.
        if (currentOptionIndex == (int)WaitSocialMsgStarsType.high)
        {
            if(Application.platform == RuntimePlatform.IPhonePlayer )
            {
                HotSingleton<ProxyMgr>.Ins.socialProxy.ReqGetSocialReward((int)WaitSocialMsgType.Stars);
            }
            HotSingleton<SDKManager>.Ins.ExtFunc(ExtFuncType.OverSeaRequestRateSend,"");
        }
        else if(currentOptionIndex>0)
        {
            HotSingleton<ProxyMgr>.Ins.socialProxy.ReqGetSocialReward((int)WaitSocialMsgType.Stars);
        }
        else
        {
            return;
        }
        OnClickClose();
    }

    void OnClickOption(EventContext context)
    {
        int index = (int)((context.sender as UI_Login.UI_itemStar).data);
        currentOptionIndex = index;
        for (int i = 0; i < window.m_list_stars.numItems; i++)
        {
            var tab = window.m_list_stars.GetChildAt(i) as UI_Login.UI_itemStar;
            // Stars before the clicked position, and the clicked one itself, get page 1: rating 3
            // lights children 0, 1 and 2.
            if (i < index)
            {
                tab.m_ctrl_select.selectedIndex = 1;
            }
            else
            {
                tab.m_ctrl_select.selectedIndex = 0;
            }
        }
        window.m_btn_submit.visible = currentOptionIndex > 0;
    }

    void RenderRewardItem(int index,GObject obj)
    {
        var item = obj as UI_Login.UI_CntEvaluationReward;

        CommonConfigItemData t = new CommonConfigItemData();
        // Each reward entry is read by position: [0] is the item id, which also looks up the item
        // name; [1] fills the count text; [2] is passed as Creation's fifth argument.
        t.Creation(_socialVo.rewards[index][0],0,_socialVo.rewards[index][1],0,_socialVo.rewards[index][2], true, false);
        setItemData(item.m_item,t,null);
        var itemVo = HotSingleton<ConfigItemMgr>.Ins.getVO(_socialVo.rewards[index][0]);
        item.m_txt_desc.SetVar("name", FGUIUtils.GetStringByLangID(itemVo.name))
            .SetVar("num", _socialVo.rewards[index][1].ToString())
            .FlushVars();
    }

    public override void AddListener()
    {
        base.AddListener();

    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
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
