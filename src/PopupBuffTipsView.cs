/*
 * Shows a popup that lists the player's buffs, each with an icon, a title, a description and a
 * remaining time that counts down once per second. Show takes the list from the third entry of its
 * data, sizes the FairyGUI list, and starts a repeating timer. Each tick adds one to the shared
 * PlayerModel.BuffTimeCount and sets numItems again, so RenderBuffTipsItem redraws every row
 * against the new count. Close and Destroy stop that timer.
 */
using FairyGUI;
using ILGame;
using ProtoVO;
using System.Collections.Generic;
using UnityEngine;
using UI_Popup;
using UI_Public;
using Zero;
using BrinoVex;

public class PopupBuffTipsView : PopupBaseView
{
    public UI_BuffTipsView m_view;

    /// <summary>
    /// Keeps the list from an earlier Show when the new data carries none, and the timer then keeps
    /// redrawing that list.
    /// </summary>
    public List<PBBufferInfo> mBuffList;

    /// <summary>
    /// Only one timer is kept at a time. Show replaces it, and Close and Destroy clear it.
    /// </summary>
    private FixedTimer repeatTimer;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_BuffTipsView>();
        m_view.m_list_buff.itemRenderer = RenderBuffTipsItem;
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length > 2)
        {
            // The list must be the first element of an object[] passed as data[2]. If it is not a
            // List<PBBufferInfo>, the as-cast leaves mBuffList null.
            object[] tempData = data[2] as object[];
            mBuffList = tempData[0] as List<PBBufferInfo>;

            if (mBuffList != null && mBuffList.Count > 0)
            {
                m_view.m_list_buff.numItems = mBuffList.Count;
            }
        }
        // Stopping the old timer first keeps a repeated Show from running two timers, which would
        // add to the count twice a second.
        if (repeatTimer != null)
        {
            repeatTimer.Stop();
            repeatTimer = null;
        }

        if (mBuffList != null)
        {
            repeatTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1.0f,
            (FixedTimer timer) =>
            {

                // BuffTimeCount lives on PlayerModel rather than in this view, and it is never
                // reset here.
                HotSingleton<PlayerModel>.Ins.BuffTimeCount++;

                m_view.m_list_buff.numItems = mBuffList.Count;
            }, null);
        }
    }

    public override void Close()
    {
        // The timer is stopped before the base call, so no tick touches the list after the popup
        // is gone.
        if (repeatTimer != null)
        {
            repeatTimer.Stop();
            repeatTimer = null;
        }

        base.Close();
    }

    public override void Destroy()
    {
        if (repeatTimer != null)
        {
            repeatTimer.Stop();
            repeatTimer = null;
        }

        base.Destroy();
    }

    private void RenderBuffTipsItem(int index, GObject itemObj)
    {
        UI_BuffTipsItem item = itemObj as UI_BuffTipsItem;

        ConfigBuffVO itemConfig = HotSingleton<ConfigBuffMgr>.Ins.getVO(mBuffList[index].Id);

        if (itemConfig == null)
        {
            // On a missing config the row is left showing whatever it last rendered.
            Log.Zero1("找不到buff id=" + mBuffList[index]?.ToString());
            return;
        }

        item.m_icon.url = FGUIUtils.GetLoaderUrl("UI_Public", itemConfig.image);

        item.m_txt_title.text = FGUIUtils.GetStringByLangID(itemConfig.name);
        item.m_txt_content.text = FGUIUtils.GetStringByLangID(itemConfig.desc);

        if (mBuffList[index].RemainTime > 0)
        {
            // For example, RemainTime 90 with BuffTimeCount 30 shows 60 seconds. Once the count
            // reaches 90, the time text goes blank.
            int remainTime = mBuffList[index].RemainTime - HotSingleton<PlayerModel>.Ins.BuffTimeCount;

            if (remainTime > 0)
            {
                item.m_txt_time.text = Utils.TimeFormat(remainTime, Utils.TimeFormatFlags.All);
            }
            else
            {
                item.m_txt_time.text = "";
            }
        }
        else
        {
            item.m_txt_time.text = "";
        }
    }
}
