/*
 * A count picker for one bag item. Show resets the count to 1 and takes the item and an optional
 * mode from its arguments. The one-step and ten-step buttons and typed input all change
 * m_useCount, and refreshView clamps it to 1..Count before writing it to both labels. The use
 * button either passes the item and count to TipsMgr.BagDearItem (mode 0) or sends a use request,
 * then closes the window.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using UI_Bag;
using UI_Public;
using BrinoVex;
using Logger = Zero.Log;
using UnityEngine;
using ILGame;

/// <summary>
/// 道具数量选择
/// </summary>
public class ItemCountSelectWindow : UIWindowBase
{
    private UI_ItemCountSelectWindow window;

    private Item m_item;
    private int m_useCount;

    /// <summary>
    /// 0 sends the confirm to TipsMgr.BagDearItem, and any other value sends it to
    /// bagProxy.ReqUseItem.
    /// </summary>
    private int m_viewType;
    #region 窗口设置

    public override string name
    {
        get { return "ItemCountSelectWindow"; }
    }

    public override string Package
    {
        get { return "UI_Bag"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Top; }
    }


    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var mDependPackageList = new List<string>();
            mDependPackageList.Add("UI_Public");
            return mDependPackageList;
        }
    }

    #endregion

    public override void Init()
    {
        base.Init();

        window = getUiWindow<UI_ItemCountSelectWindow>();

        window.m_cacelBtn.onClick.Add(onClickCloseBtn);
        window.m_useBtn.onClick.Add(onClickUseBtn);

        window.m_addBtn.onClick.Add(addTen);
        window.m_delBtn.onClick.Add(delTen);

        window.m_counterItem.m_addBtn.onClick.Add(addOne);
        window.m_counterItem.m_delBtn.onClick.Add(delOne);

        window.m_counterItem.m_count.onChanged.Add(onChangedItem);
    }


    /// <summary>
    /// Without arguments refreshView isn't called, and m_item keeps the item from the previous
    /// Show.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        m_useCount = 1;
        m_viewType = 0;
        if (data != null && data.Length > 0)
        {
            m_item = data[0] as BagItem;
            if (data.Length > 1)
            {
                m_viewType = (int)data[1];
            }
            refreshView();
        }

    }

    /// <summary>
    /// The clamping here is what bounds the ten-step buttons, which can overshoot. If Count is 0,
    /// the result is 0.
    /// </summary>
    private void refreshView()
    {
        window.m_name.text = m_item.ItemName;

        if (m_useCount <= 0)
            m_useCount = 1;
        else if (m_useCount > m_item.Count)
            m_useCount = m_item.Count;

        window.m_count.text = string.Format("{0}/{1}", m_useCount, m_item.Count);
        window.m_counterItem.m_count.text = m_useCount.ToString();
        FGUIUtils.SetPublicItem(window.m_item as UI_PublicItem, m_item);
    }


    /// <summary>
    /// 当物品数量发生改变
    /// </summary>
    private void onChangedItem()
    {
        // Empty, non-numeric or overflowing input counts as 1.
        m_useCount = int.TryParse(window.m_counterItem.m_count.text, out int parsed) ? parsed : 1;
        // Clamps the parsed value into 1..Count, and refreshView then rewrites the text. For
        // example, typing 999 for a stack of 20 shows 20.
        m_useCount = m_useCount > m_item.Count ? m_item.Count : m_useCount;
        m_useCount = m_useCount < 1 ? 1 : m_useCount;
        refreshView();
    }

    /// <summary>
    /// 增加数量
    /// </summary>
    private void addOne()
    {
        // Stops at the stack size.
        if (m_useCount == m_item.Count)
            return;

        m_useCount++;
        refreshView();
    }
    /// <summary>
    /// 减少数量
    /// </summary>
    private void delOne()
    {
        if (m_useCount == 1)
            return;

        m_useCount--;
        refreshView();
    }
    /// <summary>
    /// 增加10个数量
    /// </summary>
    private void addTen()
    {
        // For example, with a stack of 15 at 8, the count becomes 18 and refreshView clamps it to
        // 15. The guard only blocks further presses once the maximum is reached.
        if (m_useCount == m_item.Count)
            return;

        m_useCount += 10;
        refreshView();
    }
    /// <summary>
    /// 减少10个数量
    /// </summary>
    private void delTen()
    {
        if (m_useCount == 1)
            return;

        // For example, 4 becomes -6 and refreshView lifts it to 1.
        m_useCount -= 10;
        refreshView();
    }

    /// <summary>
    /// 使用并关闭
    /// </summary>
    private void onClickUseBtn()
    {
        // BagDearItem receives the fixed argument 2 with the chosen count.
        if (m_viewType == 0)
        {
            HotSingleton<TipsMgr>.Ins.BagDearItem(m_item, 2, m_useCount);
        }
        else
        {
            HotSingleton<ProxyMgr>.Ins.bagProxy.ReqUseItem(m_item.Id, m_item.Index, m_useCount);
        }
        onClickCloseBtn();
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<ItemCountSelectWindow>();
    }

    public override void Close()
    {
        base.Close();
    }

}
