// Stands in for the game's server: the role's bag, storehouses and equipment.
using System.Collections.Generic;

namespace GameServer
{
    public partial class Role
    {
        /// <summary>Item config id -> count held.</summary>
        public readonly Dictionary<int, long> Items = new Dictionary<int, long>();
    }

    public partial class GameSession
    {
        /// <summary>
        /// Gives (count &gt; 0) or takes (count &lt; 0) items of one config id; false, changing nothing, when the
        /// role holds too few. Other features give and take items through this.
        /// </summary>
        public bool ChangeItem(int itemId, long count)
        {
            Role r = m_role;
            if (r == null) return false;
            r.Items.TryGetValue(itemId, out long held);
            if (held + count < 0) return false;
            if (held + count == 0) r.Items.Remove(itemId);
            else r.Items[itemId] = held + count;
            return true;
        }

        partial void RegisterBag()
        {
        }
    }
}
