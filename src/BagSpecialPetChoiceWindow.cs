/*
 * A top-layer window for using a bag item with four whole-number values set by sliders, each from
 * 0 to 50, plus a use count limited by the item's stack size. Show stores the item, resets the
 * count to 1 and binds the list children to indices in m_items. Slider, step and reset controls
 * update each child's number label and set the count back to 1. The count controls all go through
 * refreshCountView, which clamps the count and writes it to the text field. The use button packs
 * the first four sliders into an ItemUseParam, sends it with the count and closes the window.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Bag;
using BrinoVex;

public class BagSpecialPetChoiceWindow : UIWindowBase
{
    private UI_BagSpecialPetChoiceWindow window;
    public override string name { get { return "BagSpecialPetChoiceWindow"; } }
    public override string Package { get { return "UI_Bag"; } }

    public override EUILayer UILayer { get { return EUILayer.Top; } }
    public override EUILiveModel UILiveModel { get { return EUILiveModel.HideDispose; } }

    public override List<string> DependPackageList {
        get {
            var tmpList = new List<string>();
            tmpList.Add("UI_Public");
            return tmpList;
        }
    }

    /// <summary>
    /// Upper bound of every slider and the value initItem gives each of them.
    /// </summary>
    private int m_maxValue = 50;
    private Item m_item;
    /// <summary>
    /// Keyed by child index; onClickUseBtn reads keys 0 to 3, so the list needs at least four
    /// children.
    /// </summary>
    private Dictionary<int, UI_SpecialChoiceItem> m_items;
    /// <summary>
    /// How many items a single use request consumes, kept between 1 and the item's Count.
    /// </summary>
    private int m_useCount = 1;

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_BagSpecialPetChoiceWindow>();
        window.m_resetBtn.onClick.Add(onClickResetBtn);
        window.m_sureBtn.onClick.Add(onClickUseBtn);
        window.m_addBtn.onClick.Add(addTen);
        window.m_delBtn.onClick.Add(delTen);
        window.m_counterItem.m_addBtn.onClick.Add(addCountOne);
        window.m_counterItem.m_delBtn.onClick.Add(delCountOne);
        window.m_counterItem.m_count.onChanged.Add(onChangedCount);
        m_items = new Dictionary<int, UI_SpecialChoiceItem>();
        window.m_closeBtn.onClick.Add(onClickCloseBtn);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length > 0)
        {
            // Only data[0] is read; a value that is not a BagItem leaves m_item null, and
            // refreshCountView then uses a maximum of 1.
            m_item = data[0] as BagItem;
            m_useCount = 1;
            refreshCountView();
            initItem();
        }
    }

    private void initItem()
    {
        // Refilled on every Show and on reset, so all sliders return to 50.
        m_items.Clear();

        for (int i = 0; i < window.m_list.numChildren; i++)
        {
            UI_SpecialChoiceItem item = window.m_list.GetChildAt(i) as UI_SpecialChoiceItem;
            // Child i gets controller page i, the same index it gets as the m_items key and as
            // data on its slider and buttons.
            item.m_c1.selectedIndex = i;
            item.m_number.text = string.Format("{0}", m_maxValue);
            item.m_soundVoice.max = m_maxValue;
            item.m_soundVoice.value = m_maxValue;
            item.m_soundVoice.data = i;
            // item is declared inside the loop, so each lambda keeps its own child's slider.
            item.m_soundVoice.onChanged.Add(() => { onChange(item.m_soundVoice); });
            item.m_addBtn.onClick.Add(addOne);
            item.m_addBtn.data = i;
            item.m_subBtn.onClick.Add(delOne);
            item.m_subBtn.data = i;
            item.m_resetBtn.onClick.Add(resetValue);
            item.m_resetBtn.data = i;
            item.data = i;
            m_items[i] = item;
        }
    }

    private void onChange(GSlider slider)
    {
        // Cuts the slider's double to a whole number, so 37.6 becomes 37.
        slider.value = (int)slider.value;
        int index = (int)slider.data;
        m_items[index].m_number.text = string.Format("{0}", slider.value);
        // Changing any of the four values sets the use count back to 1.
        m_useCount = 1;
        refreshCountView();
    }

    private void addOne(EventContext context)
    {
        var btn = context.sender as GButton;
        int index = (int)btn.data;
        if (m_items[index].m_soundVoice.value == m_maxValue)
        {
            return;
        }

        m_items[index].m_soundVoice.value++;
        m_items[index].m_number.text = string.Format("{0}", m_items[index].m_soundVoice.value);
        m_useCount = 1;
        refreshCountView();
    }

    private void delOne(EventContext context)
    {
        var btn = context.sender as GButton;
        int index = (int)btn.data;
        if (m_items[index].m_soundVoice.value == 0)
        {
            return;
        }

        m_items[index].m_soundVoice.value--;
        m_items[index].m_number.text = string.Format("{0}", m_items[index].m_soundVoice.value);
        m_useCount = 1;
        refreshCountView();
    }

    /// <summary>
    /// Clamps the count to the range 1 to the item's Count, using 1 when there is no item or Count
    /// is 0 or less. With Count 8, a count of 14 becomes 8.
    /// </summary>
    private void refreshCountView()
    {
        int max = m_item != null ? m_item.Count : 1;
        if (max <= 0)
        {
            max = 1;
        }

        if (m_useCount < 1)
        {
            m_useCount = 1;
        }
        else if (m_useCount > max)
        {
            m_useCount = max;
        }

        window.m_counterItem.m_count.text = m_useCount.ToString();
    }

    private void onChangedCount()
    {
        // An empty, non-numeric or overflowing field counts as 1.
        m_useCount = int.TryParse(window.m_counterItem.m_count.text, out int parsed) ? parsed : 1;
        refreshCountView();
    }

    private void addCountOne()
    {
        // Stops at the item's Count, or at 1 when there is no item.
        int max = m_item != null ? m_item.Count : 1;
        if (m_useCount == max)
        {
            return;
        }

        m_useCount++;

        refreshCountView();
    }

    private void delCountOne()
    {
        if (m_useCount == 1)
        {
            return;
        }

        m_useCount--;
        refreshCountView();
    }

    private void addTen()
    {
        int max = m_item != null ? m_item.Count : 1;
        if (m_useCount == max)
        {
            return;
        }

        // May overshoot, and refreshCountView pulls it back: with Count 25, a count of 20 goes to
        // 30 and is clamped to 25, after which the next press returns early.
        m_useCount += 10;

        refreshCountView();
    }

    private void delTen()
    {
        if (m_useCount == 1)
        {
            return;
        }

        // With a count of 4 this gives -6, which refreshCountView raises to 1.
        m_useCount -= 10;
        refreshCountView();
    }

    private void resetValue(EventContext context)
    {
        var btn = context.sender as GButton;
        int index = (int)btn.data;
        // Per-slider reset goes to 0, unlike initItem, which sets 50.
        m_items[index].m_soundVoice.value = 0;
        m_items[index].m_number.text = string.Format("{0}", 0);
        m_useCount = 1;
        refreshCountView();
    }

    private void onClickUseBtn()
    {
        ItemUseParam param = new ItemUseParam();
        // Children 0 to 3 map to Earth, Water, Fire and Wind; the slider doubles are cast to int.
        param.Earth = (int)m_items[0].m_soundVoice.value;
        param.Water = (int)m_items[1].m_soundVoice.value;
        param.Fire = (int)m_items[2].m_soundVoice.value;
        param.Wind = (int)m_items[3].m_soundVoice.value;
        // Arguments are the item id, its bag index, the use count, 0, a pet id of 0 and the four
        // values.
        ProxyMgr.Ins.bagProxy.ReqUseItem(m_item.Id, m_item.Index, m_useCount, 0, 0, param);
        onClickCloseBtn();
    }

    private void onClickResetBtn()
    {
        // Resets the count to 1 and runs initItem again, so all four sliders go back to 50.
        m_useCount = 1;
        refreshCountView();
        initItem();
    }

    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<BagSpecialPetChoiceWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}
