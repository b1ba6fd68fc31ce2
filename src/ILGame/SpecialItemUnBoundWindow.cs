/*
 * Lets the player pick one bound pet or one bound bag item as the target for the current item.
 * Show takes the BagItem to use as its first argument. RefreshView filters the bag and the pets
 * down to entries whose bind value is 2, sizes both virtual lists and fills in the VIP use counts.
 * A click in either list clears both selections and stores the new one. The confirm button sends a
 * use request for whichever target is set, or shows a language tip if none is.
 */
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_Bag;

namespace ILGame
{
    public class SpecialItemUnBoundWindow : UIBaseViewMode
    {
        private UI_SpecialItemUnBoundWindow window;
        private Item m_item;
        private List<PetData> m_petList;
        /// <summary>
        /// Filtered lists rebuilt on each RefreshView. The renderers index into them, so each
        /// list's numItems must match its Count.
        /// </summary>
        private List<BagItem> m_bindBagList;
        /// <summary>
        /// After any click at most one of these two fields is set, because resetSelectItem clears
        /// both first.
        /// </summary>
        private PetData m_curPetItem;
        private BagItem m_curBagItem;
        
        public override string name => "SpecialItemUnBoundWindow";
        public override string Package => "UI_Bag";
        public override EUILayer UILayer => EUILayer.Top;

        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

        /// <summary>
        /// 依赖包列表，如果填写则打开该窗口前会强行加载这个列表中的包
        /// </summary>
        public override List<string> DependPackageList => new List<string>() {"UI_Public"};

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_SpecialItemUnBoundWindow>();
            initView();
        }

        public override void AddListener()
        {
        }

        public override void RemoveListener()
        {
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            if (data != null && data.Length > 0)
            {
                m_item = data[0] as BagItem;
                RefreshView();

            }
        }

        private void initView()
        {
            window.m_closeButton.onClick.Add(onClickCloseBtn);
            window.m_sureBtn.onClick.Add(onClickUseBtn);
            window.m_bagList.itemRenderer = bagListRenderer;
            window.m_bagList.SetVirtual();
            // Only the bag list uses onClickItem; pet cells get their click handler in
            // petListRenderer.
            window.m_bagList.onClickItem.Add(onClickBagItem);
            window.m_petList.itemRenderer = petListRenderer;
            window.m_petList.SetVirtual();
        }

        public void RefreshView()
        {
            updateBagItem();
            updatePetList();
            var useCount = ActivityModel.Ins.GetVipUseCount() ;
            var totalCount = ActivityModel.Ins.GetVipTotalUseCount();
            // Fills the use-count and total-count variables of the text template, then applies
            // them with FlushVars.
            window.m_count.SetVar("count", useCount.ToString()).SetVar("allCount",totalCount.ToString()).FlushVars();

        }

        private void updateBagItem()
        {
            var items = BagModel.Ins.GetBagItemList();
             // Keeps only bag items whose Bind is 2. FindAll returns a new list, leaving the
             // model's list unchanged.
             m_bindBagList = items.FindAll((item) => { return item.Bind == 2; });
             window.m_bagList.numItems = m_bindBagList.Count;
        }

        private void updatePetList()
        {
            var pets = PetModel.Ins.getPetListData();
             m_petList = pets.FindAll((pet) => { return pet.Binding == 2; });
             window.m_petList.numItems = m_petList.Count;
        }

        private void petListRenderer(int index, GObject cell)
        {
            var item = cell as UI_BindPetItem;
            if (index < m_petList.Count)
            {
                var petData = m_petList[index];
                // Display data is built from the pet's base id with count 1 and the pet's binding.
                var resData = new CommonConfigItemData().Creation(0,petData.EnemyBaseId,1,0,petData.Binding,false);
                setItemData(item.m_Icon, resData);
                item.m_petName.text = petData.Name;
                item.data = petData;
                // The handler reads the PetData from sender.data, which is set on the line above.
                item.onClick.Add(onClickPetItem);
            }
        }

        private void bagListRenderer(int index, GObject cell)
        {
            var item = cell as UI_BindBagItem;
            if (index < m_bindBagList.Count)
            {
                var bagItem = m_bindBagList[index];
                // Display data is built from the item's config id, count and bind value.
                var itemData = new CommonConfigItemData().Creation(bagItem.ConfigId,0,bagItem.Count,0,bagItem.Bind,false);
                setItemData(item.m_Icon,itemData);
                item.data = bagItem;
            }
        }

        private void onClickPetItem(EventContext obj)
        {
            resetSelectItem();
            // obj.sender is the clicked pet cell, so its data holds the PetData set by
            // petListRenderer.
            m_curPetItem = obj.sender.data as PetData;
            // Clears the bag list's highlight so that only one target looks selected.
            window.m_bagList.ClearSelection();
            Zero.Log.Zero2("点击@@@@@@@@@@@@@@@@@@@@"+m_curPetItem.EnemyBaseId.ToString());
        }

        private void onClickBagItem(EventContext obj)
        {
            resetSelectItem();
            // onClickItem passes the clicked cell in obj.data; the cell's data holds the BagItem
            // set by bagListRenderer.
            var item = obj.data as UI_BindBagItem;
            m_curBagItem = item.data as BagItem;
            window.m_petList.ClearSelection();
            Zero.Log.Zero2("点击@@@@@@@@@@@@@@@@@@@@" + m_curBagItem.ConfigId.ToString());
        }

        private void resetSelectItem()
        {
            m_curPetItem = null;
            m_curBagItem = null;
        }

        private void onClickUseBtn()
        {
                if (m_curPetItem != null)
                {
                    // Pet target: the pet id goes in the fifth argument, with no extra parameter.
                    ProxyMgr.Ins.bagProxy.ReqUseItem(m_item.Id,m_item.Index,1,0, m_curPetItem.Id, null);
                    onClickCloseBtn();
                    return;
                }
                else if (m_curBagItem != null)
                {
                    // Bag target: the chosen item's cell index is carried in SkillIndex and the
                    // pet id is 0.
                    var itemUseParam = new ItemUseParam();
                    itemUseParam.SkillIndex = m_curBagItem.Index;
                    ProxyMgr.Ins.bagProxy.ReqUseItem(m_item.Id,m_item.Index,1,0, 0, itemUseParam);
                    onClickCloseBtn();
                    return;
                }
               // Shown when no target is selected; the window stays open.
               TipsMgr.Ins.ShowLanguageTips(73019);
        }


        private void onClickCloseBtn()
        {
            Singleton<WindowManager>.Instance.Close<SpecialItemUnBoundWindow>();
        }

        public override void Close()
        {
            base.Close();
        }

    }
}
