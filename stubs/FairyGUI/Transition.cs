// Stands in for FairyGUI's Transition: nothing is animated; a play ends on the next frame step (after its delay) and calls its callback.
namespace FairyGUI
{
    public delegate void PlayCompleteCallback();

    public class Transition
    {
        public string name;
        public GComponent owner;
        public float timeScale = 1;
        public bool invalidateBatchingEveryFrame;
        private GTweener m_tweener;
        private PlayCompleteCallback m_onComplete;

        public Transition(GComponent owner)
        {
            this.owner = owner;
        }

        public bool playing => m_tweener != null;

        public void Play() { Play(1, 0, 0, -1, null, false); }
        public void Play(PlayCompleteCallback onComplete) { Play(1, 0, 0, -1, onComplete, false); }
        public void Play(int times, float delay, PlayCompleteCallback onComplete) { Play(times, delay, 0, -1, onComplete, false); }
        public void Play(int times, float delay, float startTime, float endTime, PlayCompleteCallback onComplete) { Play(times, delay, startTime, endTime, onComplete, false); }
        public void PlayReverse() { Play(1, 0, 0, -1, null, true); }
        public void PlayReverse(PlayCompleteCallback onComplete) { Play(1, 0, 0, -1, onComplete, true); }
        public void PlayReverse(int times, float delay, PlayCompleteCallback onComplete) { Play(times, delay, 0, -1, onComplete, true); }

        private void Play(int times, float delay, float startTime, float endTime, PlayCompleteCallback onComplete, bool reverse)
        {
            Stop(true, true);
            m_onComplete = onComplete;
            // One frame per play; times < 0 loops until Stop.
            GTweener tweener = GTween.DelayedCall(delay).SetTarget(this).SetRepeat(times < 0 ? -1 : 0);
            m_tweener = tweener;
            tweener.OnComplete(() =>
            {
                if (m_tweener != tweener)
                    return;
                m_tweener = null;
                PlayCompleteCallback callback = m_onComplete;
                m_onComplete = null;
                callback?.Invoke();
            });
        }

        public void Stop() { Stop(true, false); }

        /// <summary>
        /// setToComplete is ignored here; in FairyGUI a true value first moves the transition's
        /// items to their end values.
        /// </summary>
        public void Stop(bool setToComplete, bool processCallback)
        {
            if (m_tweener == null)
                return;
            GTweener tweener = m_tweener;
            m_tweener = null;
            tweener.Kill(false);
            PlayCompleteCallback callback = m_onComplete;
            m_onComplete = null;
            if (processCallback)
                callback?.Invoke();
        }

        /// <summary>
        /// Does nothing here, unlike FairyGUI, where it sets the values of the transition item with
        /// that label.
        /// </summary>
        public void SetValue(string label, params object[] aParams) { }

        public void Dispose()
        {
            Stop(false, false);
        }
    }
}
