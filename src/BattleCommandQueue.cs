using System.Collections.Generic;
using GameStone;

/// <summary>
/// The display commands of a round. Create adds a command to the action being built; HurtAdd
/// closes that action (one attacker's hits) and queues it.
/// </summary>
public class BattleCommandQueue
{
    private List<AttackListInfo> m_current = new List<AttackListInfo>();
    private readonly List<List<AttackListInfo>> m_actions = new List<List<AttackListInfo>>();

    public List<List<AttackListInfo>> Actions { get { return m_actions; } }

    public int Count { get { return m_actions.Count; } }

    public AttackListInfo Create()
    {
        AttackListInfo info = new AttackListInfo();
        m_current.Add(info);
        return info;
    }

    public void HurtAdd()
    {
        if (m_current.Count == 0)
        {
            return;
        }
        m_actions.Add(m_current);
        m_current = new List<AttackListInfo>();
    }

    public void Clear()
    {
        m_current.Clear();
        m_actions.Clear();
    }
}
