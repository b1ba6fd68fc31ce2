/*
 * Lets the player choose how many of one bag item to resolve, then sends that count to the server.
 * Show takes the BagItem as its first argument, looks up its resolve config and resets the count
 * to 1. Each button or text edit changes m_useCount and then calls refreshView. refreshView clamps
 * the count to the range 1 to the item count and rewrites both the count field and the title,
 * which shows the first resolve output multiplied by the count.
 */
using System.Collections.Generic;
using UI_Bag;
using BrinoVex;

namespace ILGame
{
    public class ItemResolveCountSelectWindow : UIWindowBase
    {
        private UI_ItemResolveCountSelectWindow window;
        private Item m_item;
        /// <summary>
        /// Chosen resolve count. refreshView keeps it within 1 and the item's Count.
        /// </summary>
        private int m_useCount = 0;
        private ConfigItemResolveVO config;

        public override string name => "ItemResolveCountSelectWindow";
        public override string Package => "UI_Bag";
        public override EUILayer UILayer => EUILayer.Top;

        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

        /// <summary>
        /// 依赖包列表，如果填写则打开该窗口前会强行加载这个列表中的包
        /// </summary>
        public override List<string> DependPackageList {
            get {
                var list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_ItemResolveCountSelectWindow>();
            window.m_cacelBtn.onClick.Add(onClickCloseBtn);
            window.m_useBtn.onClick.Add(onClickUseBtn);
            window.m_addBtn.onClick.Add(addTen);
            window.m_delBtn.onClick.Add(delTen);
            window.m_counterItem.m_addBtn.onClick.Add(addOne);
            window.m_counterItem.m_delBtn.onClick.Add(delOne);
            window.m_counterItem.m_count.onChanged.Add(onChangedItem);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // The count restarts at 1 on every open, before the item is read.
            m_useCount = 1;
            if (data != null && data.Length > 0)
            {
                m_item = data[0] as BagItem;
                config = ConfigItemResolveMgr.Ins.getVO(m_item.ConfigId);
                refreshView();
            }
        }

        private void refreshView()
        {
            // Clamping happens here, so the step methods may overshoot. For example, with Count 3,
            // adding ten to 1 gives 11, which becomes 3.
            if (m_useCount <= 0)
            {
                m_useCount = 1;
            }
            else if (m_useCount > m_item.Count)
            {
                m_useCount = m_item.Count;
            }

            window.m_counterItem.m_count.text = m_useCount.ToString();
            // resolveItem[0] supplies the output item id and the amount per unit. For example, 4
            // units with an amount of 5 shows 20.
            window.m_title.text = FGUIUtils.FormatStringByLangID(50239, m_item.ItemName,m_useCount,
            FGUIUtils.GetItemName(config.resolveItem[0][0]),m_useCount * config.resolveItem[0][1]);
            
        }

        private void onChangedItem()
        {
            // An empty, non-numeric or overflowing field reads as 1.
            m_useCount = int.TryParse(window.m_counterItem.m_count.text, out int parsed) ? parsed : 1;
            m_useCount = m_useCount > m_item.Count ? m_item.Count : m_useCount;
            m_useCount = m_useCount < 1 ? 1 : m_useCount;
            refreshView();
        }

        private void addOne()
        {
            // The guard only stops a step that starts at the maximum. A step that passes the
            // maximum is pulled back by refreshView.
            if (m_useCount == m_item.Count)
            {
                return;
            }
            m_useCount++;
            refreshView();
        }

        private void delOne()
        {
            if (m_useCount == 1)
            {
                return;
            }

            m_useCount--;
            refreshView();
        }

        private void addTen()
        {
            if (m_useCount == m_item.Count)
            {
                return;
            }

            m_useCount += 10;
            refreshView();
        }

        private void delTen()
        {
            if (m_useCount == 1)
            {
                return;
            }

            // Can go below 1, for example 5 minus 10 gives -5, which refreshView raises to 1.
            m_useCount -= 10;
            refreshView();
        }

        private void onClickUseBtn()
        {
            // Sends the item's cell index and the clamped count, then closes the window.
            ProxyMgr.Ins.bagProxy.ReqResolveItem(m_item.Index,m_useCount);
            onClickCloseBtn();
        }

        private void onClickCloseBtn()
        {
            Singleton<WindowManager>.Instance.Close<ItemResolveCountSelectWindow>();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
