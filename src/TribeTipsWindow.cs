/*
 * Shows tribe leader chat messages as stacked popups on a top-layer window. TribeTipsWindow hands
 * each AckTribeLeaderChat to a TribeTipsWord, both the one given to Show and those raised by
 * ACTIVITY_CHIEFLEADERCHAT_UPDATE. TribeTipsWord queues them and plays one at a time. Each new
 * popup shifts the items already on screen up by their height and slides up from the template's
 * position. The next queued tip starts when that slide finishes, and a tween delayed by 3 seconds
 * later hides the item and returns it to a pool for reuse.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using FairyGUI.Utils;
using ILGame;
using ProtoVO;
using UI_ChiefFight;
using UnityEngine;
using BrinoVex;

public class TribeTipsWindow : UIBaseViewMode
{
    private UI_TribeTipsWindow window;
    private Transition _transition;
    private TribeTipsWord m_tipsWordView;

    public override string name
    {
        get { return "TribeTipsWindow"; }
    }

    public override string Package
    {
        get { return "UI_ChiefFight"; }
    }
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    public override EUILayer UILayer
    {
        get { return EUILayer.Top; }
    }
    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }
    public override void Init()
    {
        window = getUiWindow<UI_TribeTipsWindow>();
        m_tipsWordView = new TribeTipsWord();
        // The word view is built before base.Init.
        m_tipsWordView.Init(window);
        base.Init();
    }
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckTribeLeaderChat>(EventID.ACTIVITY_CHIEFLEADERCHAT_UPDATE, SetTransition);
        base.AddListener();
    }

    /// <summary>
    /// Ignores null and wraps the message in a param object for the popup queue.
    /// </summary>
    private void SetTransition(AckTribeLeaderChat obj)
    {
        if (obj != null)
        {
            TribeTipsWordParam param = new TribeTipsWordParam(obj);
            m_tipsWordView.Popup(param);

        }
    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckTribeLeaderChat>(EventID.ACTIVITY_CHIEFLEADERCHAT_UPDATE, SetTransition);
        base.RemoveListener();
    }
    public override void Show(params object[] data)
    {
        // Needs at least one argument; the first is queued only when it is an AckTribeLeaderChat,
        // and base.Show is called without the data.
        if (data[0] is AckTribeLeaderChat)
        {
            SetTransition(data[0] as AckTribeLeaderChat);
        }
        base.Show();
    }
    public override void Close()
    {
        base.Close();
    }
}

public class TribeTipsWord : UIViewBase
{
    private UI_TribeTipsWindow window;
    private GComponent m_root;
    /// <summary>
    /// FIFO of tips waiting to play.
    /// </summary>
    private Queue<TribeTipsWordParam> tips;
    /// <summary>
    /// Items on screen; each new tip moves every one of them up.
    /// </summary>
    private List<UI_TribeTipsItem> m_tipsPlayingList;
    /// <summary>
    /// Hidden items kept for reuse before a new one is created.
    /// </summary>
    private Stack<UI_TribeTipsItem> m_tipsPlayingPool;
    /// <summary>
    /// Taken from the template item in Init; each new or reused item starts here.
    /// </summary>
    private Vector3 m_startPos;
    /// <summary>
    /// True while ShowTips is chaining through the queue and set false once the queue is empty, so
    /// Popup restarts the chain only when it has stopped.
    /// </summary>
    private bool isPlaying;
    public override void Init(GComponent ui)
    {
        base.Init(ui);
        window = getUiWindow<UI_TribeTipsWindow>();
        m_tipsPlayingList = new List<UI_TribeTipsItem>();
        m_tipsPlayingPool = new Stack<UI_TribeTipsItem>();
        tips = new Queue<TribeTipsWordParam>();
        m_root = window.m_teribeTipsView;
        m_startPos = window.m_teribeTipsView.m_teribeTipsItem.position;
    }
    public void Popup(TribeTipsWordParam tip)
    {
        tips.Enqueue(tip);
        if (!isPlaying)
        {
            ShowTips();
        }
    }

    /// <summary>
    /// Plays one tip per call and calls itself again when the slide tween completes. Example: three
    /// tips queued together start about 0.2 seconds apart.
    /// </summary>
    private void ShowTips()
    {
        if (tips.Count>0)
        {
            isPlaying = true;
            
            for (int i = 0; i < m_tipsPlayingList.Count; i++)
            {
                GObject item = m_tipsPlayingList[i];
                item.TweenMoveY(item.position.y-item.height, 0.2f);
            }
            UI_TribeTipsItem curTipsItem;
            if (m_tipsPlayingPool.Count!=0)
            {
                curTipsItem = m_tipsPlayingPool.Pop();
                curTipsItem.position = m_startPos;
            }
            else
            {
                // Used when the pool is empty; the new object joins m_root and is cast to
                // UI_TribeTipsItem.
                GObject obj = UIPackage.CreateObject("UI_ChiefFight", "TribeTipsItem");
                m_root.AddChild(obj);
                obj.position = m_startPos;
                curTipsItem = obj as UI_TribeTipsItem;
            }
            m_tipsPlayingList.Add(curTipsItem);
            TribeTipsWordParam info=tips.Dequeue();
            string content = info.info.Content;
            int type = info.info.Type;
            curTipsItem.m_campCtr.selectedIndex=info.info.CampId;
            // Type 2 uses page 0 with emojis; every other type uses page 1. A type other than 1 or
            // 2 keeps the text left over from the item's earlier use.
            curTipsItem.m_stataCtr.selectedIndex = (type== 2) ? 0 : 1;
            if (type==2)
            {
                curTipsItem.m_chatTips.emojies = Singleton<WindowManager>.Instance.Emojis;
                // The color filter runs only when the content has no image tag.
                if (content.IndexOf("<img src=") == -1)
                {
                    content = ConfigColorMgr.Ins.StrFilter(content);
                }
                curTipsItem.m_chatTips.text = content;
            }
            else if (type == 1)
            {
                curTipsItem.m_chatTips.text = content;
            }
            // Fills the head slot with the player's info; the instance is not kept.
            new HeadButton(curTipsItem.m_leaderHand, info.info.PlayerInfo);
            curTipsItem.visible = true;
            curTipsItem.TweenMoveY(curTipsItem.position.y - curTipsItem.height, 0.2f).OnComplete(() =>
            {
                ShowTips();
            });
            // After the 3-second delay, the item is found in the playing list, hidden, pushed to
            // the pool and removed. The loop runs backwards so RemoveAt does not skip entries.
            curTipsItem.TweenFade(1, 0).SetDelay(3).OnComplete(() =>
            {
                for (int i = m_tipsPlayingList.Count - 1; i >= 0; i--)
                {
                    if (m_tipsPlayingList[i] == curTipsItem)
                    {
        
                        curTipsItem.visible = false;
                        m_tipsPlayingPool.Push(curTipsItem);
                        m_tipsPlayingList.RemoveAt(i);
                    }
                }
            });
        }
        else
        {
            isPlaying = false;
        }
    }
    public override void Close()
    {
        base.Close();
    }
}
