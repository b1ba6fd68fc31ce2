using System;
using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// Bridge to the platform SDK. This build runs as SDKType.FAKE (desktop, no SDK): the calls
    /// reach no SDK, and payments are never made.
    /// </summary>
    public class SdkMgr
    {
        public static SDKType CurSDKType = SDKType.FAKE;

        private Action<string> m_onLoginSuc;
        private Action<string> m_onPlayerCertification;
        private Action m_onSwitchAccount;
        private Action<string> m_onExtFunc;

        public void RegisterOnLoginSuc(Action<string> callback)
        {
            m_onLoginSuc = callback;
        }

        public void RegisterOnPlayerCertification(Action<string> callback)
        {
            m_onPlayerCertification = callback;
        }

        public void RegisterSwitchAccount(Action callback)
        {
            m_onSwitchAccount = callback;
        }

        public void RegisterOnExtFunc(Action<string> callback)
        {
            m_onExtFunc = callback;
        }

        /// <summary>
        /// No SDK data without an SDK; the caller fills in its defaults.
        /// </summary>
        public SDKInitData GetSDKInitData()
        {
            return null;
        }

        /// <summary>
        /// Without an SDK there is no SDK login: the account is typed in on the login screen.
        /// </summary>
        public void Login()
        {
            Debug.Log("[SdkMgr] FAKE: no SDK login");
        }

        public void LoginOut()
        {
            Debug.Log("[SdkMgr] FAKE: no SDK logout");
        }

        /// <summary>
        /// No billing here: nothing is charged and no purchase callback comes back.
        /// </summary>
        public void Pay(string json)
        {
            Debug.Log("[SdkMgr] FAKE: payment not made (unpaid) " + json);
        }

        public void ExtFunc(int type, string json)
        {
            Debug.Log("[SdkMgr] FAKE: ExtFunc " + type + " " + json);
        }

        public void SubmitData(int type, string json)
        {
        }

        public void OpenBox()
        {
        }

        public void OpenIMKF()
        {
        }

        public void OpenImWithGroupId(string groupId)
        {
        }
    }
}
