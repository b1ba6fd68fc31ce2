using System.Collections.Generic;

namespace GameStone
{
    /// <summary>
    /// The engine's test helper: the ids of the character animations it has. No animation data is
    /// loaded here, so it has none.
    /// </summary>
    public class TestMgr
    {
        private readonly List<int> m_animationIds = new List<int>();

        public List<int> GetAnimationIds()
        {
            return m_animationIds;
        }
    }
}
