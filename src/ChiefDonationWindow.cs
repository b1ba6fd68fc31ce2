/*
 * Lets the player donate an amount typed into an input field, or go to the recharge window
 * instead. Confirm parses the field and, on success, opens notice 300009 with that count. When the
 * notice is accepted, OutCallback parses the field again, sends the donate request and closes the
 * window. Buy opens the recharge window and closes this one.
 */
using Zero;
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using ProtoVO;
using UI_Public;
using System;
using UI_ChiefFight;
using ILGame;

    public class ChiefDonationWindow : UIBaseViewMode
    {

        #region 属性
        private UI_ChiefDonationWindow window;

        #endregion

        #region 初始化
        public override string name
        {
            get { return "ChiefDonationWindow"; }
        }
        public override string Package
        {
            get { return "UI_ChiefFight"; }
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

        public override EUILayer UILayer
        {
            get { return EUILayer.Middle; }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.HideDispose; }
        }

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_ChiefDonationWindow>();
            InitView();
        }

        private void InitView()
        {
            InitData();
            InitBtns();
            window.m_tipsContent.text = FGUIUtils.GetStringByLangID(752159);
        }

        private void InitBtns()
        {
            window.m_buyBtn.onClick.Add(BuyClick);
            window.m_confirmBtn.onClick.Add(ConfirmClick);
            window.m_closeBtn.onClick.Add(CloseView);
        }

        private void CloseView()
        {
            WindowManager.Instance.Close<ChiefDonationWindow>();
        }

        private void ConfirmClick(EventContext context)
        {
            // int.TryParse fails on non-numeric text, on empty text and beyond int range;
            // the click then does nothing.
            int count;
            if (!int.TryParse(window.m_inputCount.inputTextField.text, out count)) return;
            // OutCallback runs only when the notice is accepted; the parsed count is passed only
            // to the notice text.
            TipsMgr.Ins.OpenNoticeConfirmWindow(300009,OutCallback,null,count);
            
        }

        private void OutCallback()
        {
            int playerHaveCount = 0;
            // Convert.ToInt32 reads the field again at callback time, so the amount sent is
            // whatever the field holds when the notice is accepted.
            int inputCount = Convert.ToInt32(window.m_inputCount.inputTextField.text);
            if (inputCount > playerHaveCount)
            {
                Zero.Log.Zero2(string.Format("钻石不足，拥有的钻石数量：{0}", playerHaveCount));
            }
            // Sends the request and then closes this window.
            ProxyMgr.Ins.chiefProxy.ReqTribeDonate(inputCount);
            CloseView();
        }

        /// <summary>
        /// Opens the recharge window first, then closes this one.
        /// </summary>
        private void BuyClick(EventContext context)
        {
            //打开充值界面
            WindowManager.Instance.Open<RechargeWindow>();
            CloseView();
        }

        private void InitData()
        {
        }
        #endregion

        #region 监听
        public override void AddListener()
        {
            base.AddListener();
        }
        public override void RemoveListener()
        {
            base.RemoveListener();
        }
        #endregion

        #region 打开关闭
        public override void Show(params object[] data)
        {
            base.Show(data);
        }

        public override void Close()
        {
            base.Close();
        }
        #endregion
    }
