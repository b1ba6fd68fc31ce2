/*
 * Runs a pet-dispatch activity panel made of a grid of seats, a reward list and an elapsed-time
 * counter. Show asks the pet proxy for data; the reply arrives as a PetDispatchUIUpdate event, and
 * UpdateUI stores it in cmdInfo and sec and, if the view is open, redraws through RefreshView. The
 * number of seats comes from the VIP seat config table, while each seat's contents come from the
 * server's DispatchInfos at the same index. While Status is 1, a repeating timer adds one to sec
 * per tick until it reaches PetDispatchEar * 3600. Close stops the timer.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using Zero;
using BrinoVex;
using ProtoVO;
using EventDispatcher = BrinoVex.EventDispatcher;
namespace ILGame
{
    public class LimitActivityPetDispatchView : UIViewBase
    {
        private UI_LimitActivity.UI_LimitActivityWindow limitActivityWindow;
        private LimitActivityWindow m_mainWindow;
        private UI_LimitActivity.UI_LimitActivityPetDispatchView view;
        /// <summary>
        /// Non-null only while a dispatch is running. RefreshView checks it for null so it never
        /// starts a second timer, and clearTimer stops it and sets it back to null.
        /// </summary>
        private FixedTimer m_timer;
        private ActivityInfo activityInfo;
        private int[,] rewardCfg;
        /// <summary>
        /// Latest server snapshot. It is null until the first PetDispatchUIUpdate, and PetDispatch
        /// ignores clicks until then.
        /// </summary>
        private AckPetDispatchUi cmdInfo;
        /// <summary>
        /// Keyed by seat index. A seat that is redrawn reuses its cached animator and only switches
        /// the skin, instead of adding another model under the seat.
        /// </summary>
        private Dictionary<int, UIModel> uIModelsDic;
        /// <summary>
        /// One inner list per seat. Column 1 of each row is shown as the VIP requirement on locked
        /// seats, and the row count sets how many seats the pet list shows.
        /// </summary>
        private List<List<int>> petDispatchVIPSeatFrontList;
        public override void Init(GComponent ui, UIWindowBase window)
        {
            base.Init(ui, window);
            this.m_mainWindow = base.getWindow<LimitActivityWindow>();
            this.limitActivityWindow = base.getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
            this.view = this.limitActivityWindow.m_LimitActivityPetDispatchView;
            // InitData must run before anything renders, because both item renderers read
            // rewardCfg and the seat list that it fills.
            this.InitData();
            this.InitBtns();
            this.InitList();
            this.InitView();
        }
        private void InitData()
        {
            // Each row of this table feeds one reward list entry: column 0 is passed as the item
            // config id and column 2 as the third item argument, while the count always comes from
            // rewardCount.
            this.rewardCfg = ConfigAllControlVO.PetDispatchReward;
            this.uIModelsDic = new Dictionary<int, UIModel>();
            this.petDispatchVIPSeatFrontList = new List<List<int>>();
            int[,] petDispatchVIPSeatFront = ConfigAllControlVO.PetDispatchVIPSeatFront;
            // Copies the 2D config table into nested lists row by row. For example, a 3x2 table
            // becomes 3 lists of 2 values each.
            for (int i = 0; i < petDispatchVIPSeatFront.GetLength(0); i++)
            {
                List<int> list = new List<int>();
                for (int j = 0; j < petDispatchVIPSeatFront.GetLength(1); j++)
                {
                    list.Add(petDispatchVIPSeatFront[i, j]);
                }
                this.petDispatchVIPSeatFrontList.Add(list);
            }
        }
        private void InitBtns()
        {
            this.view.m_getRewardBtn.onClick.Add(new EventCallback1(this.GetReward));
            this.view.m_petDispatchBtn.onClick.Add(new EventCallback1(this.PetDispatch));
            this.view.m_tipsBtn.onClick.Add(new EventCallback0(this.ShowTips));
        }
        private void ShowTips()
        {
            TipsMgr.Ins.OpenPopup(65, PopupViewType.HelpTips, TipsType.NormalItem);
        }
        private void PetDispatch(EventContext context)
        {
            // Status 1 marks a dispatch that is already running, so the click does nothing then,
            // and also before any server data has arrived.
            if (this.cmdInfo == null || this.cmdInfo.Status == 1)
            {
                return;
            }
            ProxyMgr.Ins.petProxy.ReqPetDispatch(1, 0, 0);
        }
        /// <summary>
        /// Adds up the per-quality amount from PetDispatchQualityEar over the occupied seats, then
        /// multiplies the total by PetDispatchEar. For example, with pets of quality 1 and 2, a map
        /// of {1:5, 2:8} and PetDispatchEar 4, the result is (5 + 8) * 4 = 52. A quality of 0 or
        /// less adds nothing, and a quality missing from the map throws KeyNotFoundException.
        /// </summary>
        private void CalculateReward()
        {
            this.rewardCount = 0;
            Dictionary<int, int> petDispatchQualityEar = ConfigAllControlVO.PetDispatchQualityEar;
            foreach (var item in this.cmdInfo.DispatchInfos)
            {
                if (item.PetId != 0)
                {
                    var vo = ConfigEnemyBaseMgr.Ins.getVO(item.ConfigId);
                    var pos = vo.petQuality;
                    if (pos > 0)
                    {
                        this.rewardCount += petDispatchQualityEar[pos];
                    }
                }
            }
            this.rewardCount *= ConfigAllControlVO.PetDispatchEar;
        }
        private void GetReward(EventContext context)
        {
            ProxyMgr.Ins.petProxy.ReqPetDispatchReward();
        }
        private void InitList()
        {
            this.view.m_rewardList.itemRenderer = this.RewardRender;
            this.view.m_petListCom.m_petList.itemRenderer = this.PetRender;
        }
        private void InitView()
        {
        }
        /// <summary>
        /// Picks one of three states for each seat. An empty seat whose index is at or above
        /// UnlockNum is locked (controller 1, petState 1). An empty seat below UnlockNum can take a
        /// pet (controller 0, petState 0). An occupied seat shows its model (controller 2, petState
        /// 3). With UnlockNum 2, seats 0 and 1 are open and seats 2 and up are locked.
        /// </summary>
        private void PetRender(int index, GObject item)
        {
            UI_LimitActivity.UI_PetDisPatchBtn UI_LimitActivity_UI_PetDisPatchBtn = item as UI_LimitActivity.UI_PetDisPatchBtn;
            // Expects DispatchInfos to hold at least as many entries as the seat table has rows.
            var dispatchInfo = this.cmdInfo.DispatchInfos[index];
            PetDisPatchSelectWindow.SelectPetData selectPetData = new PetDisPatchSelectWindow.SelectPetData();
            // The position passed to the selection window is 1-based.
            selectPetData.pos = index + 1;
            int stateCtr = 0;
            if (dispatchInfo.PetId == 0)
            {
                if (index >= this.cmdInfo.UnlockNum)//没解锁的
                {
                    stateCtr = 1;
                    UI_LimitActivity_UI_PetDisPatchBtn.m_vipText.SetVar("vip", this.petDispatchVIPSeatFrontList[index][1].ToString()).FlushVars();
                    selectPetData.petId = 1;
                    selectPetData.petState = 1;
                }
                else//解锁了，可派遣的
                {
                    stateCtr = 0;
                    selectPetData.petId = 0;
                    selectPetData.petState = 0;
                }
            }
            else
            {
                stateCtr = 2;
                var petCfg = ConfigEnemyBaseMgr.Ins.getVO(dispatchInfo.ConfigId);
                if (this.uIModelsDic.ContainsKey(index))
                {
                    this.uIModelsDic[index].SetAnimation((uint)petCfg.petSkin);
                }
                else
                {
                    // The first time a seat is shown occupied, an animator is created under its
                    // model root and cached for later redraws.
                    this.uIModelsDic[index] = this.m_mainWindow.AddAnimator((uint)petCfg.petSkin, UI_LimitActivity_UI_PetDisPatchBtn.m_modelRoot);
                }
                selectPetData.petState = 3;//派遣中
                selectPetData.petId = dispatchInfo.PetId;
            }
            UI_LimitActivity_UI_PetDisPatchBtn.m_stateCtr.selectedIndex = stateCtr;
            UI_LimitActivity_UI_PetDisPatchBtn.data = selectPetData;
            UI_LimitActivity_UI_PetDisPatchBtn.onClick.Add(new EventCallback1(this.SelectPet));
        }

        private void SelectPet(EventContext context)
        {
            var selectPetData = (PetDisPatchSelectWindow.SelectPetData)((GObject)context.sender).data;
            int petId = selectPetData.petId;
            int petState = selectPetData.petState;
            // Locked seats (state 1) open nothing. Empty and dispatching seats open the selection
            // window with the data that PetRender stored.
            if (petState != 1)
            {
                WindowManager.Instance.Open<PetDisPatchSelectWindow>(selectPetData);
            }
        }
        private void RewardRender(int index, GObject item)
        {
            UI_Public.UI_PublicItem UI_Public_UI_PublicItem = item as UI_Public.UI_PublicItem;
            // Every reward row uses the same count, rewardCount, so CalculateReward must already
            // have run.
            Item itemData = FGUIUtils.CreateItemData(this.rewardCfg[index, 0], this.rewardCount, this.rewardCfg[index, 2]);
            UI_Public_UI_PublicItem.data = itemData;
            FGUIUtils.SetPublicItem(UI_Public_UI_PublicItem, itemData, "", true);
            UI_Public_UI_PublicItem.onClick.Add(new EventCallback1(this.onClickItem));
        }

        private void onClickItem(EventContext context)
        {
            Item item = (context.sender as GObject).data as Item;
            ItemTipsMgr.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // The reply comes back through the PetDispatchUIUpdate event to UpdateUI. The activity
            // time text is refreshed right away without waiting for it.
            ProxyMgr.Ins.petProxy.ReqPetDispatchUi();

            this.UpdateDetailView();
        }
        public override void AddListener()
        {
            EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, this.UpdateDetailView);
            EventDispatcher.AddEventListener<AckPetDispatchUi>(EventID.PetDispatchUIUpdate, this.UpdateUI);
            base.AddListener();
        }
        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, this.UpdateDetailView);
            EventDispatcher.RemoveEventListener<AckPetDispatchUi>(EventID.PetDispatchUIUpdate, this.UpdateUI);
            base.RemoveListener();
        }
        private void UpdateDetailView()
        {
            if (!this.isOpen)
            {
                return;
            }
            this.activityInfo = ActivityModel.Ins.GetActivityById(25);
            if (this.activityInfo != null)
            {
                this.view.m_timeTips.SetVar("time", Utils.ReturnActivityTime(this.activityInfo.StartTime, this.activityInfo.EndTime)).FlushVars();
            }
        }
        private void UpdateUI(AckPetDispatchUi obj)
        {
            // The snapshot and seconds are stored before the isOpen check, so the latest values
            // are kept even while the view is hidden.
            this.cmdInfo = obj;
            this.sec = obj.Second;
            if (!this.isOpen)
            {
                return;
            }
            this.RefreshData();
            this.RefreshView();
        }
        private void RefreshData()
        {
        }
        private int rewardCount;
        private void RefreshView()
        {
            this.view.m_petListCom.m_petList.numItems = this.petDispatchVIPSeatFrontList.Count ;
            // Must come before setting the reward list's numItems, because its renderer reads
            // rewardCount.
            this.CalculateReward();
            this.view.m_rewardList.numItems = this.rewardCfg.GetLength(0);
            // Shows the server's elapsed seconds at once, before any timer tick.
            this.view.m_timeText.text=Utils.TimeHourMinuteSec(this.sec);
            if (cmdInfo.Status == 1)//派遣
            {
                this.view.m_petDispatchBtn.grayed = true;
                // Later updates during the same dispatch keep the existing timer, which goes on
                // counting from the sec that UpdateUI just set.
                if (this.m_timer is null)
                {
                    this.m_timer = ZeroTimerManager.Ins.StartRepeatFixTimer(cmdInfo.Second, 1, this.TimeOutCallBack);
                }
            }
            else//未派遣
            {
                this.view.m_petDispatchBtn.grayed = false;
                // Any status other than 1 stops the counter and leaves the last value shown.
                this.clearTimer();
            }
        }
        private int sec;
        private void TimeOutCallBack(FixedTimer obj)
        {
            //倒计时
            this.sec++;
            // Caps the counter at PetDispatchEar hours. With PetDispatchEar 8 the cap is 28800;
            // sec is clamped to it and the timer stops.
            if (this.sec>=ConfigAllControlVO.PetDispatchEar*3600)
            {
                this.sec = ConfigAllControlVO.PetDispatchEar * 3600;
                this.clearTimer();
            }
            this.view.m_timeText.text = Utils.TimeHourMinuteSec(this.sec);
        }
        private void clearTimer()
        {
            if (this.m_timer !=null)
            {
                this.m_timer.Stop();
                this.m_timer = null;
            }
        }
        public override void Close()
        {
            // Stops the timer before closing, so its callback no longer writes to the view.
            this.clearTimer();
            base.Close();
        }
    }
}
