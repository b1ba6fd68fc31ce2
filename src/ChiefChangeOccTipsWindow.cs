/*
 * Asks this player to accept or refuse a flag replacement requested by another player. Show must
 * be given at least one argument: it stores data[0] when it is an AckTribeFlagAskReplace and puts
 * the target's role name into the tip text. Confirm sends 1 and cancel sends 0, each with the
 * target's role and server ids, and both close the window.
 */
using FairyGUI;
using System.Collections.Generic;
using ProtoVO;
using ILGame;
using UI_ChiefFight;

    public class ChiefChangeOccTipsWindow : UIBaseViewMode
    {
        #region 属性
        private UI_ChiefChangeOccTipsWindow window;
        private int mapID = -1;
        /// <summary>
        /// Request shown by Show; both buttons read its target ids, so it must be set before either
        /// is clicked.
        /// </summary>
        private AckTribeFlagAskReplace cmdInfo;
        #endregion

        #region
        public override string name
        {
            get { return "ChiefChangeOccTipsWindow"; }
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
            window = getUiWindow<UI_ChiefChangeOccTipsWindow>();
            AddBlackView();
            base.Init();
            InitBtns();
        }

        private void InitBtns()
        {
            window.m_cancleBtn.onClick.Add(RefusedClick);
            window.m_confirmBtn.onClick.Add(ConfirmClick);
        }

        /// <summary>
        /// Sends 1 (agree) for the target from cmdInfo, then closes.
        /// </summary>
        private void ConfirmClick(EventContext context)
        {
            //回传是否同意
            ProxyMgr.Ins.chiefProxy.ReqTribeFlagAgreeReplace(1, cmdInfo.Target.RoleId, cmdInfo.Target.ServerId);
            WindowManager.Instance.Close<ChiefChangeOccTipsWindow>();
        }

        /// <summary>
        /// Sends 0 (refuse) for the same target, then closes.
        /// </summary>
        private void RefusedClick(EventContext context)
        {
            //回传是否同意
            ProxyMgr.Ins.chiefProxy.ReqTribeFlagAgreeReplace(0, cmdInfo.Target.RoleId, cmdInfo.Target.ServerId);
            WindowManager.Instance.Close<ChiefChangeOccTipsWindow>();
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
            // When data[0] is another type, cmdInfo keeps its previous value and SetTips uses
            // that.
            if(data[0] is AckTribeFlagAskReplace)
            {
                cmdInfo =data[0] as AckTribeFlagAskReplace;
            }
            SetTips();
        }

        private void SetTips()
        {
            // FlushVars applies the "nickname" template variable to the displayed text.
            window.m_changeTips.SetVar("nickname", cmdInfo.Target.RoleName).FlushVars();
        }

        public override void Close()
        {
            base.Close();
        }
        #endregion
    }
