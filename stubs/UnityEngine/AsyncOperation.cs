// Stand-in for UnityEngine.AsyncOperation (Unity isn't on this machine): loads here finish at once, so operations are done when made.
using System;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        private bool m_done = true;
        private Action<AsyncOperation> m_completed;

        public virtual bool isDone => m_done;
        public virtual float progress => isDone ? 1f : 0f;
        public int priority { get; set; }

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (isDone) value(this);
                else m_completed += value;
            }
            remove { m_completed -= value; }
        }

        protected void SetDone(bool done)
        {
            m_done = done;
            if (done) { var c = m_completed; m_completed = null; c?.Invoke(this); }
        }
    }
}
