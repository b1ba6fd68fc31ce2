/*
 * Shows queued notices one at a time as text scrolling across a masked strip. AddMessage files
 * each ChatData into a queue for its ChannelWeight. On each SCENE_GAME_UPDATE_FRAME tick the view
 * reopens while messages wait and calls Scrolling1. Scrolling1 takes the highest-weight message
 * and tweens it across Loop times before taking the next. The view closes itself once no message
 * is queued and no tween is running.
 */
using System.Collections.Generic;
using FairyGUI;
using Zero;
using BrinoVex;

namespace ILGame
{
    class NoticeMarqueeView : UIViewBase
    {
        /// <summary>
        /// Queues keyed by ChannelWeight; higher weights are shown first, and messages of the same
        /// weight keep their arrival order.
        /// </summary>
        private Dictionary<int, Queue<ChatData>> _msgChatDataDic;
        private bool isScrolling = false;
        private UI_MainCity.UI_RevolvingLight m_cnt_notice_marquee;
        private UI_MainCity.UI_ComMaskMarquee m_marquee;
        private GRichTextField m_TxtMsg;

        /// <summary>
        /// False while a scroll tween runs; the tween's completion callback sets it back to true,
        /// and that gates the start of the next pass.
        /// </summary>
        private bool mIsCompleted = true;

        private FixedTimer m_marquee_timer;
        /// <summary>
        /// Message being scrolled now; loopTimes counts how many of its passes have finished.
        /// </summary>
        private ChatData mChatData = null;
        /// <summary>
        /// Highest weight ever enqueued; it only grows, and it sets where _DequeueMsg starts
        /// scanning.
        /// </summary>
        private int _currentMaxMsgIndex = 0;
        /// <summary>
        /// Total number of messages across all queues, kept in step by enqueue and dequeue so no
        /// caller has to sum the queues.
        /// </summary>
        private int _msgChatDataDicCount = 0;
        private int loopTimes = 0;

        public override void Init(GComponent ui)
        {
            base.Init(ui);
            m_cnt_notice_marquee = ui as UI_MainCity.UI_RevolvingLight;
            m_marquee = m_cnt_notice_marquee.m_cnt_marquee;
            m_TxtMsg = m_marquee.m_txt_content;
            m_marquee.m_txt_content.emojies = WindowManager.Instance.Emojis;
            _msgChatDataDic = new Dictionary<int, Queue<ChatData>>();
        }

        private void _EnqueueMsg(ChatData msg)
        {
            if (!_msgChatDataDic.ContainsKey(msg.ChannelWeight))
            {
                _msgChatDataDic.Add(msg.ChannelWeight, new Queue<ChatData>());
            }

            _msgChatDataDic[msg.ChannelWeight].Enqueue(msg);

            if (msg.ChannelWeight > _currentMaxMsgIndex)
            {
                _currentMaxMsgIndex = msg.ChannelWeight;
            }

            _msgChatDataDicCount++;
        }

        private ChatData _DequeueMsg()
        {
            if (_msgChatDataDic.Count == 0)
            {
                return null;
            }

            ChatData data = null;

            // Scans weights downward from the highest, so a weight 5 message leaves before a
            // weight 2 one even if it was queued later.
            for (int i = _currentMaxMsgIndex; i >= 0; i--)
            {
                if (_msgChatDataDic.ContainsKey(i) && _msgChatDataDic[i].Count > 0)
                {
                    data = _msgChatDataDic[i].Dequeue();
                    break;
                }
            }

            if (data != null)
            {
                _msgChatDataDicCount--;
            }
            
            return data;
        }

        public void AddMessage(ChatData msg)
        {
            if (!isOpen)
            {
                Show();
            }
            
            _EnqueueMsg(msg);
        }

        private void Scrolling1()
        {
            var startX = m_marquee.width;
            var endX = 0f;
            var duration = 10f;
            var speed = 80f; //1秒移动像素

            if (_msgChatDataDicCount > 0)
            {
                // Switches message only when none is set or the current one has finished all its
                // Loop passes.
                if (mChatData == null || mChatData.Loop <= loopTimes)
                {
                    loopTimes = 0;
                    mChatData = _DequeueMsg();
                }
            }
            
            if (mChatData != null && loopTimes < mChatData.Loop)
            {
                if (mIsCompleted)
                {
                    // Controller page 1 for horn messages, 0 for all others.
                    m_cnt_notice_marquee.m_showCtrl.selectedIndex = mChatData.Channel == ChannelType.HORN ? 1 : 0;
                    
                    string str = mChatData.Content;
                    if (mChatData.RoleInfo != null)
                    {
                        var serverName = "";
                        if (!string.IsNullOrEmpty(mChatData.RoleInfo.ServerName))
                        {
                            serverName = "[" +mChatData.RoleInfo.ServerName + "]";
                        }

                        var txt = serverName + mChatData.RoleInfo.RoleName + ":";
                        m_TxtMsg.text = FGUIUtils.GetColorNameStr(txt, mChatData.RoleInfo.Transmigration) + HotSingleton<ConfigColorMgr>.Ins.StrFilter(str);
                    }
                    else
                    {
                        m_TxtMsg.text = HotSingleton<ConfigColorMgr>.Ins.StrFilter(str);
                    }

                    var width = m_TxtMsg.width;
                    var curPos = m_TxtMsg.position;
                    // The distance covers the strip width plus the text width so the text leaves
                    // the strip fully. Example: a 600 px strip and 200 px of text at 80 px/s give
                    // (600 - 0 + 200) / 80 = 10 seconds, moving x from 600 to -200.
                    duration = (startX - endX + width) / speed;
                    
                    // Keeps y and z and starts the text just past the strip's right edge.
                    m_TxtMsg.position = UnityEngine.Vector3.right * startX + UnityEngine.Vector3.up * curPos.y + UnityEngine.Vector3.forward * curPos.z;
                    mIsCompleted = false;
                    m_TxtMsg.TweenMoveX(-width, duration).SetEase(EaseType.Linear).OnComplete(() =>
                    {
                        mIsCompleted = true;
                        loopTimes++;
                    });
                    
                }
            }

            // Closes as soon as nothing is queued and the current pass has ended.
            if (isOpen && _msgChatDataDicCount == 0 && mIsCompleted)
            {
                Close();
            }
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
        }

        public override void AddListener()
        {
            base.AddListener();
            // Per-frame tick that runs only while the listeners are added; RemoveListener detaches
            // the same handler.
            EventDispatcher.AddEventListener<int>(EventID.SCENE_GAME_UPDATE_FRAME, Update);
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<int>(EventID.SCENE_GAME_UPDATE_FRAME, Update);
            base.RemoveListener();
        }
        
        private void Update(int ms)
        {
            // Reopens the view if it was closed while messages are still waiting.
            if (!isOpen && _msgChatDataDicCount > 0)
            {
                Show();
            }

            if (isOpen)
            {
                Scrolling1();
            }
        }
    }
}
