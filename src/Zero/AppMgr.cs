using System;
using UnityEngine;

namespace Zero
{
    /// <summary>
    /// Passes the application's pause and resume on to the game.
    /// </summary>
    public class AppMgr : MonoBehaviour
    {
        private Action<bool> m_onPause;

        public void SetPauseCallBack(Action<bool> callback)
        {
            m_onPause = callback;
        }

        void OnApplicationPause(bool isPause)
        {
            m_onPause?.Invoke(isPause);
        }
    }
}
