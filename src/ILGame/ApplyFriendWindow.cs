/*
 * Shows a friend-request dialog for one player. Show takes the target player as its first data
 * argument and puts the role name into a localized template. The OK button sends an apply request
 * that carries the typed message, then closes the dialog. Cancel and the close button only close
 * it.
 */
using System.Collections.Generic;
using FairyGUI;
using UI_Chat;
using BrinoVex;

namespace ILGame
{
    public class ApplyFriendWindow : UIBaseViewMode
    {
        private UI_ApplyFriendWindow window;
        /// <summary>
        /// The target player set by Show. It stays null if Show gets no data, and then OK only
        /// closes the window.
        /// </summary>
        private SimplePlayerInfo mRoleInfo;

        public override string name
        {
            get { return "ApplyFriendWindow"; }
        }

        public override string Package
        {
            get { return "UI_Chat"; }
        }

        public override List<string> DependPackageList
        {
            get { return new List<string>() {"UI_Common", "UI_Public"}; }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.Normal; }
        }

        public override void Init()
        {
            AddBlackView();
            window = getUiWindow<UI_ApplyFriendWindow>();
            SetCloseBtn(window.m_btn_close);

            window.m_btn_cancel.onClick.Add(OnClickClose);
            window.m_btn_ok.onClick.Add(OnClickOk);
        }

        private void OnClose()
        {
        }

        public override void AddListener()
        {
            base.AddListener();
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            if (data != null && data.Length > 0)
            {
                mRoleInfo = data[0] as SimplePlayerInfo;
                // The localized string 520163 is used as a format template, and the role name
                // fills its first placeholder.
                window.m_txt_name.text = string.Format(FGUIUtils.GetStringByLangID(520163), mRoleInfo.RoleName);
            }
        }

        public override void Close()
        {
            base.Close();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        private void OnClickOk()
        {
            // The message is read as typed; an empty input is passed on unchanged.
            var str = window.m_input_msg.text;
            if (mRoleInfo != null)
            {
                HotSingleton<ProxyMgr>.Ins.friendProxy.
                                       ReqFriendOp(mRoleInfo.RoleId, mRoleInfo.ServerId, FriendOpType.APPLY, -1, str);
            }

            // This runs whether or not a request was sent, so OK always closes the dialog.
            OnClickClose();
        }
    }
}
