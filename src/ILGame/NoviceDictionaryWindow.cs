/*
 * Shows help entries from ConfigDictionaryMgr on two levels: a main tab list with one tab per
 * groupId, and a list of that group's entries. initMenus groups the entry ids once at Init, and
 * Show picks a main tab by index. Clicking a tab fills the small list and clicks its first entry;
 * an entry click shows the entry's text and, when it has an eventType, the go button. The go
 * button either opens a window or calls FGUIUtils.AutoMoveNPCPos, depending on eventType.
 * m_curSelectMainMenu and m_curSelectConfig carry the current choice between these handlers.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UI_Public;
using BrinoVex;
namespace ILGame
{
    public class NoviceDictionaryWindow : UIWindowBase
    {
        UI_NoviceDictionary.UI_NoviceDictionaryWindow window;
        /// <summary>
        /// Maps each groupId to the ids of that group's entries, in config order.
        /// </summary>
        Dictionary<int, List<int>> m_menus;
        /// <summary>
        /// One id per group, the first entry seen with that groupId; its groupName labels the tab.
        /// </summary>
        List<int> m_mainMenus;

        int m_curSelectMainMenu;  //大标签
        int m_curSelectConfig;   //选择的小标签
        public override string name
        {
            get
            {
                return "NoviceDictionaryWindow";
            }
        }

        public override string Package
        {
            get
            {
                return "UI_NoviceDictionary";
            }
        }

        public override EUILayer UILayer
        {
            get
            {
                return EUILayer.Middle;
            }
        }
        public override EUILiveModel UILiveModel
        {
            get
            {
                return EUILiveModel.Normal;
            }
        }
        public override List<string> DependPackageList
        {
            get
            {
                var list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override int sortOrder
        {
            get
            {
                return base.sortOrder;
            }
        }

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_NoviceDictionary.UI_NoviceDictionaryWindow>();
            initView();
        }

        void initView()
        {
            window.m_Bg.GetChild("closeButton").onClick.Add(onClickCloseBtn);

            window.m_bigPageList.itemRenderer = onMainPageItemRenderer;
            window.m_bigPageList.SetVirtual();
            window.m_bigPageList.onClickItem.Add(onClickMainPage);

            window.m_smallPageList.itemRenderer = onChildPageItemRenderer;
            window.m_smallPageList.SetVirtual();
            window.m_smallPageList.onClickItem.Add(onClickChildPage);

            window.m_goBtn.onClick.Add(onClickGoBtn);
            initMenus();
        }

        void initMenus()
        {
            var all = ConfigDictionaryMgr.Ins.GetList();
            m_menus = new Dictionary<int, List<int>>();
            m_mainMenus = new List<int>();
            for (int i = 0; i < all.Count; ++i)
            {
                var vo = all[i];
                var groupId = vo.groupId;
                if (!m_menus.ContainsKey(groupId))
                {
                    m_menus[groupId] = new List<int>();
                    // E.g. entries (id 1, group 10), (2, 10), (3, 20) give m_menus {10: [1, 2],
                    // 20: [3]} and m_mainMenus [1, 3].
                    m_mainMenus.Add(vo.id);
                }
                m_menus[groupId].Add(vo.id);
            }
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            int mainType = 0;
            if (data != null && data.Length > 0)
            {
                // data[0] is the main tab index; an index at or past the tab count falls back to
                // tab 0.
                mainType = (int)data[0];
            }
            window.m_bigPageList.numItems = m_mainMenus.Count;
            if (mainType < m_mainMenus.Count)
            {
                window.m_bigPageList.ScrollToView(mainType);
                // The list is virtual, so the item index is mapped to its child index before the
                // click.
                window.m_bigPageList.GetChildAt(window.m_bigPageList.ItemIndexToChildIndex(mainType)).onClick.Call();
            }
            else
                window.m_bigPageList.GetChildAt(0).onClick.Call();
        }

        void onMainPageItemRenderer(int index, GObject cell)
        {
            var item = cell as UI_Public.UI_TreeNewItem1;
            var id = m_mainMenus[index];
            var vo = ConfigDictionaryMgr.Ins.getVO(id);
            var groupId = vo.groupId;
            // The groupId is kept on the row for onClickMainPage.
            item.data = groupId;
            item.title = FGUIUtils.GetStringByLangID(vo.groupName);
        }

        void onChildPageItemRenderer(int index, GObject cell)
        {
            var item = cell as UI_littleTagButton_02;
            item.m_fontSizeCon.selectedIndex = 1;
            // This reads m_curSelectMainMenu, so numItems must be set after that field is
            // assigned.
            var list = m_menus[m_curSelectMainMenu];
            var id = m_menus[m_curSelectMainMenu][index];
            var vo = ConfigDictionaryMgr.Ins.getVO(id);
            item.data = id;
            item.title = string.Format("   {0}   ", FGUIUtils.GetStringByLangID(vo.subsetName));
        }

        void onClickMainPage(EventContext context)
        {
            var item = context.data as UI_Public.UI_TreeNewItem1;
            m_curSelectMainMenu = (int)item.data;
            // This group opens NatureAttrisWindow and hides the content area instead of listing
            // entries.
            if (m_curSelectMainMenu == 103000)
            {
                window.m_ctrl_hideContent.selectedIndex = 1;
                Singleton<WindowManager>.Instance.Open<NatureAttrisWindow>();
            }
            else
            {
                window.m_ctrl_hideContent.selectedIndex = 0;
                window.m_smallPageList.numItems = m_menus[m_curSelectMainMenu].Count;
                // Redraws and clears the old pick, so clicking row 0 shows the group's first
                // entry.
                window.m_smallPageList.RefreshVirtualList();
                window.m_smallPageList.ClearSelection();
                window.m_smallPageList.GetChildAt(0).onClick.Call();
            }

        }

        void onClickChildPage(EventContext context)
        {
            var btn = context.data as GButton;
            // The entry id, set in onChildPageItemRenderer.
            m_curSelectConfig = (int)btn.data;
            updateContent();
        }

        void updateContent()
        {
            var vo = ConfigDictionaryMgr.Ins.getVO(m_curSelectConfig);
            window.m_content.text = FGUIUtils.GetStringByLangID(vo.introduce);
            // The go button shows only when eventType is set.
            window.m_btnShowCtrl.selectedIndex = string.IsNullOrEmpty(vo.eventType) ? 0 : 1;
        }

        void onClickGoBtn()
        {
            var vo = ConfigDictionaryMgr.Ins.getVO(m_curSelectConfig);
            // OPENVIEW opens the window whose id is in eventValue1; any other eventType passes
            // eventValue1 to FGUIUtils.AutoMoveNPCPos.
            if (vo.eventType.Equals("OPENVIEW"))
            {
                Singleton<WindowManager>.Instance.OpenWindowById(vo.eventValue1);
            }
            else
            {
                FGUIUtils.AutoMoveNPCPos(vo.eventValue1);
            }

        }

        void onClickCloseBtn()
        {
            Singleton<WindowManager>.Instance.Close<NoviceDictionaryWindow>();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}
