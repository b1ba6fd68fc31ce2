using System;
using BrinoVex;

namespace Zero
{
    /// <summary>
    /// Timer driven by ZeroTimerManager on the frame step. repeatCount 0 repeats until stopped.
    /// </summary>
    public class FixedTimer
    {
        public float interval;
        public int repeatCount;
        public int triggeredTimes;
        public bool isRunning { get; private set; }
        public bool isPaused { get; private set; }

        public event Action<FixedTimer> onTriggered;
        public event Action<FixedTimer> onCompleted;

        private double m_elapsed;

        public FixedTimer(float interval, int repeatCount, Action<FixedTimer> onTriggered, Action<FixedTimer> onCompleted = null)
        {
            this.interval = interval;
            this.repeatCount = repeatCount;
            this.onTriggered += onTriggered;
            this.onCompleted += onCompleted;
        }

        /// <summary>
        /// Restarts from zero with the same repeat count.
        /// </summary>
        public void Start()
        {
            Start(repeatCount);
        }

        public void Start(int repeatCount)
        {
            this.repeatCount = repeatCount;
            triggeredTimes = 0;
            m_elapsed = 0;
            isPaused = false;
            isRunning = true;
            HotSingleton<ZeroTimerManager>.Ins.Add(this);
        }

        public void Stop()
        {
            isRunning = false;
            HotSingleton<ZeroTimerManager>.Ins.Remove(this);
        }

        public void Pause()
        {
            isPaused = true;
        }

        public void Continue()
        {
            isPaused = false;
        }

        public void ClearEventListeners()
        {
            onTriggered = null;
            onCompleted = null;
        }

        /// <summary>
        /// Advances by deltaTime seconds, firing once per whole interval passed.
        /// </summary>
        public void Update(float deltaTime)
        {
            if (!isRunning || isPaused) return;
            m_elapsed += deltaTime;
            // A small tolerance so that frame sums such as 4 x 0.05 reach 0.2.
            while (isRunning && !isPaused && m_elapsed + 1e-5 >= interval)
            {
                m_elapsed -= interval;
                triggeredTimes++;
                onTriggered?.Invoke(this);
                if (repeatCount > 0 && triggeredTimes >= repeatCount)
                {
                    Stop();
                    onCompleted?.Invoke(this);
                }
                if (interval <= 0) break;
            }
        }
    }
}
