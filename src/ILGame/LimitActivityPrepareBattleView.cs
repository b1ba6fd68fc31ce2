/*
 * Lets the player hand in chosen bag items for points and claim rewards at point milestones.
 * InitData builds the list of item ids and a map of pending counts, all set to zero. The add and
 * remove buttons, their long-press repeats and the number input each change one pending count,
 * clamp it against the per-item limit, the amount already handed in (from cmdInfo.Limit) and the
 * bag count, and then recompute the preview point total. HandUpClick sends the map to the server
 * and resets every count to zero. Server state arrives as an ACTIVITY_FULLWARINFO_UPDATE event;
 * UpdateView then redraws the item rows and the milestone buttons, and a milestone click either
 * claims it or shows its reward list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using FairyGUI;
using BrinoVex;
using ProtoVO;
using EventDispatcher = BrinoVex.EventDispatcher;
namespace ILGame
{
    public class LimitActivityPrepareBattleView : UIViewBase
    {
        private UI_LimitActivity.UI_LimitActivityWindow limitActivityWindow;
        private LimitActivityWindow m_mainWindow;
        private UI_LimitActivity.UI_LimitActivityPrepareBattleView view;
        /// <summary>
        /// Config rows in the order the table returns them. UpdateView pairs them by index with the
        /// children of m_pointList.
        /// </summary>
        private List<ConfigFullWarVO> pointRewardList;
        /// <summary>
        /// Maps each item id to the count waiting to be handed in. Its keys are exactly the
        /// FullWarItem entries, and it is refilled with zeros after every submit.
        /// </summary>
        private Dictionary<int, int> handUpItemDataMap;
        /// <summary>
        /// In the server's data, Limit holds how many of each item has already been handed in,
        /// Takes holds the ids of claimed milestones, and Score is compared with each milestone's
        /// integral.
        /// </summary>
        private AckFullWarInfo cmdInfo;
        private ActivityInfo activityInfo;
        private List<int> fullWarItemList;
        public override void Init(GComponent ui, UIWindowBase window)
        {
            base.Init(ui, window);
            this.m_mainWindow = base.getWindow<LimitActivityWindow>();
            this.limitActivityWindow = base.getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
            this.view = this.limitActivityWindow.m_LimitActivityPrepareBattleView;
            this.InitData();
            this.InitList();
            this.InitBtns();
            this.view.m_tipsText.text = FGUIUtils.GetStringByLangID(71378,true);
            this.view.m_tipsText2.text = FGUIUtils.GetStringByLangID(71435,true);
        }
        private void InitList()
        {
            this.view.m_handUpLIst.itemRenderer = this.HandUpRender;
        }
        /// <summary>
        /// Builds one item row. Its text, input, bag count and button data all come from the item
        /// id at this index of fullWarItemList.
        /// </summary>
        private void HandUpRender(int index, GObject item)
        {
            UI_LimitActivity.UI_SelectMaterialItem UI_LimitActivity_UI_SelectMaterialItem = item as UI_LimitActivity.UI_SelectMaterialItem;
            var pos = this.fullWarItemList[index];
            ConfigItemVO configItemVO = ConfigItemMgr.Ins.getVO(pos);
            // A limit of -1 means the item has no cap. Controller 0 then shows the plain name, and
            // controller 1 shows the name with the current and maximum counts.
            UI_LimitActivity_UI_SelectMaterialItem.m_textCtr.selectedIndex = ConfigAllControlVO.FullWarUpLimit[pos] == -1 ? 0 : 1;
            UI_LimitActivity_UI_SelectMaterialItem.m_itemText.SetVar("nick", FGUIUtils.GetStringByLangID(configItemVO.name, true)).FlushVars();
            UI_LimitActivity_UI_SelectMaterialItem.m_itemNoMaxText.SetVar("nick", FGUIUtils.GetStringByLangID(configItemVO.name, true)).SetVar("currentNum", this.GetHandUpItemNum(pos).ToString()).SetVar("maxNum", ConfigAllControlVO.FullWarUpLimit[pos].ToString()).FlushVars();
            // The input shows the pending count, so a redraw, such as one after a bag update,
            // keeps what the player has entered.
            UI_LimitActivity_UI_SelectMaterialItem.m_InputNum.text = this.handUpItemDataMap[pos].ToString();
            Item itemData = FGUIUtils.CreateItemData(pos, (int)BagModel.Ins.GetBagItemCount(pos));
            UI_LimitActivity_UI_SelectMaterialItem.m_itemIcon.data = itemData;
            // The input and both buttons carry the ConfigItemVO, so their handlers can find the
            // item id and the row that goes with it.
            UI_LimitActivity_UI_SelectMaterialItem.m_InputNum.data = configItemVO;
            FGUIUtils.SetPublicItem(UI_LimitActivity_UI_SelectMaterialItem.m_itemIcon as UI_Public.UI_PublicItem, itemData);
            UI_LimitActivity_UI_SelectMaterialItem.m_itemIcon.onClick.Add(new EventCallback1(this.onClickItem));
            UI_LimitActivity_UI_SelectMaterialItem.m_addBtn.data = UI_LimitActivity_UI_SelectMaterialItem.m_delBtn.data = configItemVO;
            UI_LimitActivity_UI_SelectMaterialItem.m_addBtn.onClick.Add(new EventCallback1(this.onClickAddItem));
            UI_LimitActivity_UI_SelectMaterialItem.m_delBtn.onClick.Add(new EventCallback1(this.onClickDelItem));
            UI_LimitActivity_UI_SelectMaterialItem.m_InputNum.onChanged.Add(new EventCallback1(this.onClickChangeItem));
            // A long press keeps firing the same handler. The handler sees a LongPressGesture as
            // sender and reads the item from the gesture's host.
            FGUIUtils.LongPressAdd(UI_LimitActivity_UI_SelectMaterialItem.m_addBtn, false, 0.5f, 0.02f, this.onClickAddItem);
            FGUIUtils.LongPressAdd(UI_LimitActivity_UI_SelectMaterialItem.m_delBtn, false, 0.5f, 0.02f, this.onClickDelItem);
        }
        private void onClickItem(EventContext context)
        {
            Item item = (context.sender as GObject).data as Item;
            ItemTipsMgr.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
        }

        /// <summary>
        /// Applies a typed number after clamping it. If the text can't be parsed, TryParse leaves
        /// the count at 0, and negative numbers also become 0. Example: a limit of 10, 4 already
        /// handed in, 3 in the bag and 20 typed gives a remaining room of 6, so 20 becomes 6 and
        /// then 3 because of the bag.
        /// </summary>
        private void onClickChangeItem(EventContext context)
        {
            var data = (ConfigItemVO)(context.sender as GObject).data;
            int index = this.fullWarItemList.IndexOf(data.id);
            // Finds the row by the item id's position in fullWarItemList, so the list's children
            // must be in the same order as that list.
            UI_LimitActivity.UI_SelectMaterialItem item = this.view.m_handUpLIst.GetChildAt(index) as UI_LimitActivity.UI_SelectMaterialItem;
            int handUpNum = this.handUpItemDataMap[data.id];
            int.TryParse(item.m_InputNum.text, out handUpNum);
            handUpNum = handUpNum <= 0 ? 0 : handUpNum;
            int hadHandUpNum = this.GetHandUpItemNum(data.id);
            // A limit of -1 is replaced by 999999999, so an uncapped item has almost unlimited
            // room left.
            int hadNeedHandUpNum = (ConfigAllControlVO.FullWarUpLimit[data.id]==-1?999999999:ConfigAllControlVO.FullWarUpLimit[data.id]) - hadHandUpNum;
            long hadHaveNum = BagModel.Ins.GetBagItemCount(data.id);
            int limitUpNum = ConfigAllControlVO.FullWarUpLimit[data.id]==-1?999999999:ConfigAllControlVO.FullWarUpLimit[data.id];
            // When the amount already handed in has reached the limit, nothing more can be added
            // and the count is forced to 0.
            if (hadHandUpNum >= limitUpNum)
            {
                handUpNum = 0;
            }
            else
            {
                if (handUpNum >= hadNeedHandUpNum)
                {
                    handUpNum = hadNeedHandUpNum;
                }
                if (handUpNum >= hadHaveNum)
                {
                    handUpNum = (int)hadHaveNum;
                }
                if (limitUpNum != -1 && handUpNum >= limitUpNum)
                {
                    handUpNum = limitUpNum;
                }
            }
            this.handUpItemDataMap[data.id] = handUpNum;
            item.m_InputNum.text = handUpNum.ToString();
            this.view.m_currentHandUpPoint.SetVar("point", this.CalculateCurretnPoint().ToString()).FlushVars();
        }

        /// <summary>
        /// Lowers the pending count by one, but never below zero. Only the pending count and the
        /// point preview change.
        /// </summary>
        private void onClickDelItem(EventContext context)
        {
            ConfigItemVO data = null;
            if (context.sender is LongPressGesture)
            {
                data = (ConfigItemVO)(context.sender as LongPressGesture).host.data;
            }
            else
            {
                data = (ConfigItemVO)(context.sender as GObject).data;
            }
            int pos = this.fullWarItemList.IndexOf(data.id);
            UI_LimitActivity.UI_SelectMaterialItem item = this.view.m_handUpLIst.GetChildAt(pos) as UI_LimitActivity.UI_SelectMaterialItem;
            int hadHandUpNum = this.GetHandUpItemNum(data.id);
            int limitUpNum = ConfigAllControlVO.FullWarUpLimit[data.id];
            int handUpNum = this.handUpItemDataMap[data.id];
            handUpNum = handUpNum - 1;
            if (handUpNum <= 0)
            {
                handUpNum = 0;
            }
            this.handUpItemDataMap[data.id] = handUpNum;
            item.m_InputNum.text = handUpNum.ToString();
            this.view.m_currentHandUpPoint.SetVar("point", this.CalculateCurretnPoint().ToString()).FlushVars();
        }

        /// <summary>
        /// Raises the pending count by one, then clamps it the same way typed input is clamped.
        /// Example: an uncapped item with 5 in the bag and 5 pending goes to 6, which the bag check
        /// brings back to 5.
        /// </summary>
        private void onClickAddItem(EventContext context)
        {
            ConfigItemVO data = null;
            if (context.sender is LongPressGesture)
            {
                data = (ConfigItemVO)(context.sender as LongPressGesture).host.data;
            }
            else
            {
                data = (ConfigItemVO)(context.sender as GObject).data;
            }
            int index = this.fullWarItemList.IndexOf(data.id);
            UI_LimitActivity.UI_SelectMaterialItem item = this.view.m_handUpLIst.GetChildAt(index) as UI_LimitActivity.UI_SelectMaterialItem;
            int hadHandUpNum = this.GetHandUpItemNum(data.id);
            int limitUpNum = ConfigAllControlVO.FullWarUpLimit[data.id]==-1?999999999:ConfigAllControlVO.FullWarUpLimit[data.id];
            int hadNeedHandUpNum = limitUpNum - hadHandUpNum;
            long hadHaveNum = BagModel.Ins.GetBagItemCount(data.id);
            int handUpNum = this.handUpItemDataMap[data.id];
            if (hadHandUpNum >= limitUpNum)
            {
                handUpNum = 0;
            }
            else
            {
                handUpNum = handUpNum + 1;
                if (handUpNum >= hadNeedHandUpNum)
                {
                    handUpNum = hadNeedHandUpNum;
                }
                if (handUpNum >= hadHaveNum)
                {
                    handUpNum = (int)hadHaveNum;
                }
                if (limitUpNum != -1 && handUpNum >= limitUpNum)
                {
                    handUpNum = limitUpNum;
                }
            }
            this.handUpItemDataMap[data.id] = handUpNum;
            item.m_InputNum.text = handUpNum.ToString();
            this.view.m_currentHandUpPoint.SetVar("point", this.CalculateCurretnPoint().ToString()).FlushVars();
        }

        /// <summary>
        /// Sums the config points for each item times its pending count. For example, two items
        /// worth 3 and 5 points with counts 2 and 1 give 3*2 + 5*1 = 11. An item id missing from
        /// FullWarintegral throws KeyNotFoundException.
        /// </summary>
        private int CalculateCurretnPoint()
        {
            int currentPoint = 0;
            Dictionary<int, int> fullWarIntegralMap = ConfigAllControlVO.FullWarintegral;
            foreach (var item in this.handUpItemDataMap)
            {
                int pointNum = fullWarIntegralMap[item.Key] * item.Value;
                currentPoint = currentPoint + pointNum;
            }
            return currentPoint;
        }

        /// <summary>
        /// Searches cmdInfo.Limit one entry at a time for the item id and returns 0 if the item has
        /// never been handed in. It reads cmdInfo directly, so server data must have arrived first.
        /// </summary>
        private int GetHandUpItemNum(int id)
        {
            foreach (var item in this.cmdInfo.Limit)
            {
                if (id == item.AttrKey)
                {
                    return item.AttrValue;
                }
            }
            return 0;
        }

        /// <summary>
        /// A milestone that has been reached and is not yet in Takes sends a claim request. Any
        /// other case, including no server data yet, only opens the reward list.
        /// </summary>
        private void ShowReward(EventContext context)
        {
            ConfigFullWarVO data = (context.sender as GObject).data as ConfigFullWarVO;
            if (data != null)
            {
                if (this.cmdInfo!=null)
                {
                    if (this.cmdInfo.Takes.IndexOf(data.ID) == -1 && this.cmdInfo.Score >= data.integral)
                    {
                        ProxyMgr.Ins.activityProxy.ReqFullWarTakeReward(data.ID);
                    }
                    else
                    {
                        WindowManager.Instance.Open<GiftBagItemListWindow>(data.reward);
                    }
                }
                else
                {
                    WindowManager.Instance.Open<GiftBagItemListWindow>(data.reward);
                }
            }
        }

        private void InitData()
        {
            this.pointRewardList = ConfigFullWarMgr.Ins.GetAllTab().Values.ToList();
            this.fullWarItemList = new List<int>();
            var arr = ConfigAllControlVO.FullWarItem;
            for (int i = 0; i < arr.Length; i++)
            {
                this.fullWarItemList.Add(arr[i]);
            }
            this.handUpItemDataMap = new Dictionary<int, int>();
            // Gives every item a starting count of zero. If FullWarItem held the same id twice,
            // Dictionary.Add would throw ArgumentException.
            for (int i = 0; i < arr.Length; i++)
            {
                this.handUpItemDataMap.Add(arr[i], 0);
            }
        }
        private void InitBtns()
        {
            this.view.m_handUpBtn.onClick.Add(new EventCallback1(this.HandUpClick));
        }

        private void HandUpClick(EventContext context)
        {
            // Submits only after server data has arrived. The map is then cleared and refilled
            // with zero for each item, because the renderer and the handlers look up every item id
            // in it.
            if (cmdInfo!=null)
            {
                ProxyMgr.Ins.activityProxy.ReqFullWarSubmit(this.handUpItemDataMap);
                this.handUpItemDataMap.Clear();

                for (int i = 0; i < fullWarItemList.Count; i++)
                {
                    handUpItemDataMap.Add(fullWarItemList[i], 0);
                }
                this.view.m_currentHandUpPoint.SetVar("point", this.CalculateCurretnPoint().ToString()).FlushVars();
            }
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // The reply comes back through ACTIVITY_FULLWARINFO_UPDATE to UpdateView. The time
            // text is refreshed right away.
            ProxyMgr.Ins.activityProxy.ReqFullWarInfo();
            this.UpdateDetailView();
        }
        private void UpdateDetailView()
        {
            this.activityInfo = ActivityModel.Ins.GetActivityById(26);
            if (this.activityInfo != null)
            {
                this.view.m_timeTips.SetVar("time", Utils.ReturnActivityTime(this.activityInfo.StartTime, this.activityInfo.EndTime)).FlushVars();
            }
        }

        public override void AddListener()
        {
            EventDispatcher.AddEventListener<AckFullWarInfo>(EventID.ACTIVITY_FULLWARINFO_UPDATE, this.UpdateView);
            EventDispatcher.AddEventListener(EventID.BagList_Update, this.RefreshBagData);
            base.AddListener();
        }
        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<AckFullWarInfo>(EventID.ACTIVITY_FULLWARINFO_UPDATE, this.UpdateView);
            EventDispatcher.RemoveEventListener(EventID.BagList_Update, this.RefreshBagData);
            base.RemoveListener();
        }

        private void UpdateView(AckFullWarInfo obj)
        {
            // Stored before the isOpen check, so the latest data is kept even while the view is
            // hidden.
            this.cmdInfo = obj;
            if (!isOpen)
            {
                return;
            }
            this.view.m_handUpLIst.numItems = this.fullWarItemList.Count;
            var rewardBtns = this.view.m_pointList.GetChildren();
            // Expects pointRewardList to have at least as many rows as m_pointList has buttons.
            for (int i = 0; i < rewardBtns.Length; i++)
            {
                UI_LimitActivity.UI_rewardBtns btn = rewardBtns[i] as UI_LimitActivity.UI_rewardBtns;
                ConfigFullWarVO cfg = this.pointRewardList[i];
                btn.m_pointText.text = cfg.integral.ToString();
                btn.data = cfg;
                // The red dot marks a milestone that has been reached but not yet claimed.
                btn.m_redPoint.visible = cmdInfo.Takes.IndexOf(cfg.ID) == -1 && cmdInfo.Score >= cfg.integral;
                // State 1 means the milestone is claimed. A milestone that has been reached but
                // not claimed uses state 0, the same as one not yet reached.
                if (cmdInfo.Score >= cfg.integral)
                {
                    btn.m_state.selectedIndex = cmdInfo.Takes.IndexOf(cfg.ID) == -1 ? 0 : 1;
                }
                else
                {
                    btn.m_state.selectedIndex = 0;
                }
                btn.onClick.Add(new EventCallback1(this.ShowReward));
            }
            // The displayed total is TotalScore, while the milestone checks above use Score.
            this.view.m_allPoint.SetVar("point", this.cmdInfo.TotalScore.ToString()).FlushVars();
        }

        /// <summary>
        /// Redraws the item rows when the bag changes so the bag counts stay current. It waits for
        /// server data because the renderer reads cmdInfo.
        /// </summary>
        private void RefreshBagData()
        {
            if (!this.isOpen)
            {
                return;
            }
            if (cmdInfo != null)
            {
                this.view.m_handUpLIst.numItems = this.fullWarItemList.Count;
            }
        }
        public override void Close()
        {
            base.Close();
        }
    }
}
