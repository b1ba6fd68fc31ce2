/*
 * Shows a stack of floating text tips that rise from a fixed start position and disappear after a
 * delay. Popup queues each message and starts ShowTips only when nothing is animating. ShowTips
 * pushes every visible tip up by its height, puts the next message in a pooled or newly created
 * item, and calls itself again when that item's rise finishes, until the queue is empty. Items are
 * removed after their fade delay and kept on a stack for reuse, and getAnimSpeed shortens the
 * timings as the backlog grows.
 */
using UI_Public;
using BrinoVex;
using ILGame;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using UniRx;

public class TipsWord : UIViewBase
{
    private UI_TipsWindow window;
    private GComponent m_root;
    private Queue<TipsWordParam> tips;
    private List<UI_TipsItem> m_tipsPlayingList;
    private Stack<UI_TipsItem> m_tipsPlayingPool;
    private Vector3 m_startPos;
    /// <summary>
    /// True from the moment ShowTips takes a message until it finds the queue empty, so Popup never
    /// starts a second chain of ShowTips calls.
    /// </summary>
    private bool isPlaying;

    /// <summary>
    /// 最多多少条
    /// </summary>
    private int maxSpeedCount = 10;
    private int minSpeedCount = 2;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
        window = this.getUiWindow<UI_TipsWindow>();
        m_tipsPlayingList = new List<UI_TipsItem>();
        m_tipsPlayingPool = new Stack<UI_TipsItem>();
        tips = new Queue<TipsWordParam>();
        m_root = window.m_tipsView;
        // Every tip starts at the template item's position, captured once here.
        m_startPos = window.m_tipsView.m_tipsItem.position;
    }

    public void Popup(TipsWordParam tip)
    {
        tips.Enqueue(tip);
        if (!isPlaying)
        {
            ShowTips();
        }
    }

    //顶上去
    private void ShowTips()
    {
        if (tips.Count > 0)
        {
            isPlaying = true;
            //把之前已持有的提示向上移动
            for (int i = 0; i < m_tipsPlayingList.Count; i++)
            {
                var itemTemp = m_tipsPlayingList[i];
                // Existing tips move up one item height so the new tip can take the start slot
                // below them.
                itemTemp.TweenMoveY(itemTemp.position.y - itemTemp.height, getAnimSpeed());
            }
            UI_TipsItem curTipsItem;
            //创建一个新的 提示对象 来显示最新的消息
            if (m_tipsPlayingPool.Count > 0)
            {
                curTipsItem = m_tipsPlayingPool.Pop();
                curTipsItem.position = m_startPos;
            }
            else
            {
                GObject itemObj = UIPackage.CreateObject("UI_Public", "TipsItem");
                m_root.AddChild(itemObj);
                itemObj.position = m_startPos;
                curTipsItem = itemObj as UI_TipsItem;
            }
            //加入正在播放的list中
            m_tipsPlayingList.Add(curTipsItem);
            //取出最新的消息
            var tip = tips.Dequeue();
            curTipsItem.m_tips.text = tip.content;
            // The rise tween's completion calls ShowTips again, so the next queued message appears
            // only after this one has moved up.
            curTipsItem.visible = true;
            //最新的消息向上移动
            curTipsItem.TweenMoveY(curTipsItem.position.y - curTipsItem.height, getAnimSpeed()).OnComplete(() =>
            {
                //播放下一个提示
                ShowTips();
            });
            //消息淡出
            curTipsItem.TweenFade(1, 0).SetDelay(getAnimSpeed(true) ).OnComplete(() =>
            {
                // The fade tween has zero duration, so it works as a timer: after the fade delay
                // the item is hidden, taken out of the playing list and pushed back onto the pool.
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

    /// <summary>
    /// Returns the rise duration, or with isFade the delay before the tip is removed. With at least
    /// minSpeedCount tips playing, a queue of 40 or more gives 0.03 and 0.6, 20 or more gives 0.04
    /// and 0.8, and 10 or more gives 0.1 and 1. Otherwise the time scales with the free room: for 4
    /// playing, dif is 6 and 6/8 is 0.75, giving 0.175 and 1.75.
    /// </summary>
    float getAnimSpeed(bool isFade = false)
    {
        if (m_tipsPlayingList.Count >= minSpeedCount)
        {
            if (tips.Count >= 40)
            {
                if (!isFade)
                {
                    return 0.03f;
                }
                else
                {
                    return 0.6f;
                }
            }
            else if (tips.Count >= 20)
            {
                if (!isFade)
                {
                    return 0.04f;
                }
                else
                {
                    return 0.8f;
                }
            }
            else if (tips.Count >= maxSpeedCount)
            {
                if (!isFade)
                {
                    return 0.1f;
                }
                else
                {
                    return 1f;
                }
            }
            else
            {
                
                float dif = maxSpeedCount - m_tipsPlayingList.Count;
                if (!isFade)
                {
                    return 0.1f + ((dif / (maxSpeedCount - minSpeedCount) ) * 0.1f);
                }
                else
                {
                    return 1f + ((dif / (maxSpeedCount - minSpeedCount)));
                }
            }
        
        }
        else
        {
            if (!isFade)
            {
                return 0.2f;
            }
            else
            {
                return 2f;
            }
        }

        
    }

    public override void Close()
    {
        base.Close();
    }
}
