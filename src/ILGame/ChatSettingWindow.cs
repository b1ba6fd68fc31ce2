/*
 * Runs the chat and friend settings dialog. Show copies the friend verification state from
 * FriendModel into two mutually exclusive toggles. It also copies each channel's shield flag from
 * ChatModel into four channel toggles. Clicking a channel toggle sends that channel's type to
 * ReqChatNotReceive, and clicking a friend toggle clears the other one and sends the resulting
 * state. The black-list button opens the friend black-list view in ChatSystemWindow and then
 * closes this dialog.
 */
using System.Collections.Generic;
using FairyGUI;
using UI_Chat;
using BrinoVex;

namespace ILGame
{
    public class ChatSettingWindow : UIBaseViewMode
    {
        /// <summary>
        /// Mirrors the integer in FriendModel.VerifyState. A value of -1 selects the reject toggle,
        /// 1 selects the check toggle, and 0 selects neither.
        /// </summary>
        enum VerifyType
        {
            refuse = -1,
            normal = 0,
            needVerify = 1,
        }

        private UI_ChatSettingWindow window;
        private GButton mFriendCheckBtn;
        private GButton mFriendRefuseBtn;

        public override string name
        {
            get { return "ChatSettingWindow"; }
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
            window = getUiWindow<UI_ChatSettingWindow>();
            SetCloseBtn(window.m_btn_close);

            mFriendCheckBtn = window.m_btn_t_check;
            mFriendRefuseBtn = window.m_btn_t_reject;

            mFriendCheckBtn.onClick.Add(onClickFriendSetting);
            mFriendRefuseBtn.onClick.Add(onClickFriendSetting);

            window.m_btn_t_nearly.onClick.Add(onClickChannel);
            window.m_btn_t_clan.onClick.Add(onClickChannel);
            window.m_btn_t_team.onClick.Add(onClickChannel);
            window.m_btn_t_world.onClick.Add(onClickChannel);

            window.m_btn_black.onClick.Add(onClickBlack);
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
            VerfyBtnState();

            // A nonzero ShieldDic entry shows the toggle as selected. ShieldDic must hold all four
            // channels, or the indexer throws.
            window.m_btn_t_clan.selected = HotSingleton<ChatModel>.Ins.ShieldDic[ChannelType.CLAN] == 0 ? false : true;
            window.m_btn_t_world.selected = HotSingleton<ChatModel>.Ins.ShieldDic[ChannelType.WORLD] == 0 ? false : true;
            window.m_btn_t_team.selected = HotSingleton<ChatModel>.Ins.ShieldDic[ChannelType.TEAM] == 0 ? false : true;
            window.m_btn_t_nearly.selected =
                HotSingleton<ChatModel>.Ins.ShieldDic[ChannelType.NEARBY] == 0 ? false : true;
        }

        private void VerfyBtnState()
        {
            // A value outside -1 to 1 matches no case, so both toggles stay clear.
            VerifyType verifyState = (VerifyType) HotSingleton<FriendModel>.Ins.VerifyState;
            mFriendCheckBtn.selected = false;
            mFriendRefuseBtn.selected = false;
            switch (verifyState)
            {
                case VerifyType.refuse:
                    mFriendRefuseBtn.selected = true;
                    break;
                case VerifyType.normal:
                    break;
                case VerifyType.needVerify:
                    mFriendCheckBtn.selected = true;
                    break;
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

        private void onClickChannel(EventContext context)
        {
            var cp = context.sender as GButton;
            var check_state = cp.selected;
            // SYSTEM marks a sender that is none of the four channel toggles, and nothing is sent
            // for it.
            var type = ChannelType.SYSTEM;
            if (cp == window.m_btn_t_world)
            {
                type = ChannelType.WORLD;
            }
            else if (cp == window.m_btn_t_nearly)
            {
                type = ChannelType.NEARBY;
            }
            else if (cp == window.m_btn_t_clan)
            {
                type = ChannelType.CLAN;
            }
            else if (cp == window.m_btn_t_team)
            {
                type = ChannelType.TEAM;
            }

            if (type != ChannelType.SYSTEM)
            {
                // The request carries only the channel type, with no on or off value from the
                // toggle.
                HotSingleton<ProxyMgr>.Ins.chatProxy.ReqChatNotReceive((int) type);
            }
        }

        private void onClickFriendSetting(EventContext context)
        {
            // The value sent is 1 when the check toggle ends selected and -1 when the reject
            // toggle ends selected. It is 0 when the clicked toggle ends clear. For example,
            // clicking reject while check is on clears check and sends -1.
            int optype = 0;
            if (context.sender as GButton == mFriendCheckBtn)
            {
                // Clearing the other toggle keeps at most one of the pair selected.
                mFriendRefuseBtn.selected = false;
                if (mFriendCheckBtn.selected)
                {
                    optype = 1;
                }
            }
            else
            {
                mFriendCheckBtn.selected = false;
                if (mFriendRefuseBtn.selected)
                {
                    optype = -1;
                }
            }

            HotSingleton<ProxyMgr>.Ins.friendProxy.ReqChangeVerifyState(optype);
        }

        private void onClickBlack()
        {
            Singleton<WindowManager>.Instance.Open<ChatSystemWindow>(ChannelType.FRIEND,
                                                                     FriendViewType.FriendBlack);
            // This dialog closes only after the black-list window has been opened.
            OnClickClose();
        }
    }
}
