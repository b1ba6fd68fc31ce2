// Stands in for the game's server: the role's own numbers (attributes, money, level and exp), its settings and GM commands.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Role
    {
        /// <summary>Attribute key (ConfigDefinitionVO's keys, money kinds too) -> value, where it differs from the base fields.</summary>
        public readonly Dictionary<int, long> Attrs = new Dictionary<int, long>();
        public int Level = 1;
        public long Exp;
    }

    public partial class GameSession
    {
        /// <summary>
        /// Changes one attribute of the role (money is one, by the key that the client reads); false, changing
        /// nothing, when it would fall below 0. Other features pay and give money through this.
        /// </summary>
        public bool ChangeAttr(int key, long delta)
        {
            Role r = m_role;
            if (r == null) return false;
            long now = AttrValue(key) + delta;
            if (now < 0) return false;
            r.Attrs[key] = now;
            return true;
        }

        /// <summary>Gives the role exp (rewards of tasks, battles, ...).</summary>
        public void AddExp(long exp)
        {
            if (m_role != null) m_role.Exp += exp;
        }

        partial void RegisterRole()
        {
        }
    }
}
