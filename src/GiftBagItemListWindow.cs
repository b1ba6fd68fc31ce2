/*
 * Opens a popup window that lists the reward items the caller passes in. Show takes a list of
 * integer lists and an optional bool flag. Setting numItems makes the list call the renderer for
 * each row, and the renderer turns each inner list into item data for setItemData.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Public;
using UnityEngine;
using BrinoVex;
public class GiftBagItemListWindow : UIBaseViewMode
{
    UI_GiftBagItemListWindow window => getUiWindow<UI_GiftBagItemListWindow>();
    /// <summary>
    /// Each entry holds an item id and a count, plus an optional third value that defaults to 0
    /// when absent.
    /// </summary>
    List<List<int>> itemList;
    public override string name
    {
        get
        {
            return "GiftBagItemListWindow";
        }
    }
    public override string Package
    {
        get
        {
            return "UI_Public";
        }
    }
    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.PopUp;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    public override void Init()
    {
        window.m_closeButton.onClick.Add(this.closeButton);
        window.m_itemList.itemRenderer = itemListRenderer;
    }
    private void itemListRenderer(int index, GObject obj)
    {
        // Rows past the end of the stored list are left as they are, so extra slots keep their
        // previous content.
        if (index < itemList.Count)
        {
            var info = itemList[index];
            CommonConfigItemData itemData = new CommonConfigItemData().Creation(info[0], 0, info[1], 0, info.Count>2? info[2]:0, true);
            setItemData(obj, itemData);
        }

    }
    public override void AddListener()
    {
    }

    public override void RemoveListener()
    {
    }

    public override void Show(params object[] data)
    {
        base.Show();
        // The tips controller resets to page 0 on every Show. To get page 1, the second argument
        // has to be passed each time.
        window.m_isShowTipsCon.selectedIndex = 0;
        if (data != null && data.Length > 0)
        {
            if(data[0] is List<List<int>>)
            {
                itemList = data[0] as List<List<int>>;
                window.m_itemList.numItems = this.itemList.Count;
            }

            if (data.Length>1)
            {
                bool isShow = (bool)data[1];
                window.m_isShowTipsCon.selectedIndex = isShow ? 1 : 0;
            }

        }

    }

    //关闭按钮
    private void closeButton()
    {
        Singleton<WindowManager>.Instance.Close<GiftBagItemListWindow>();
    }

    public override void Close()
    {
        base.Close();
    }

}
