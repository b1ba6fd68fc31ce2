using System;
using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// Stands in for the engine half's bridge to the platform SDK (a sign-in and billing service, not rebuilt).
    /// This build runs as SDKType.FAKE: Login() answers at once with a made-up user through the callback
    /// that SDKManager registered; payments are never made.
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
        /// The made-up SDK user, answered at once; the account typed on the login screen goes to the login server.
        /// </summary>
        public void Login()
        {
            string id = Guid.NewGuid().ToString("N");
            Debug.Log("[SdkMgr] FAKE: login as " + id);
            if (m_onLoginSuc != null)
                m_onLoginSuc(LitJson.JsonMapper.ToJson(new UserLoginData { isSuc = "1", open_id = id, token = "fake-" + id, sign = "fake" }));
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
