using System.Collections.Generic;
using BrinoVex;
using FairyGUI;
using ILGame;

/// <summary>
/// The red dots by id: the server and the screens set an id on or off, and every dot object
/// registered under that id is shown or hidden with it. Each id has a path in the red point
/// table; a change is announced as RedDot_Update(path, value).
/// </summary>
public class RedDotManager : HotSingleton<RedDotManager>
{
    private readonly Dictionary<int, bool> m_values = new Dictionary<int, bool>();
    private readonly Dictionary<int, List<GObject>> m_dots = new Dictionary<int, List<GObject>>();

    public void SetRedDotValue(int id, bool value)
    {
        m_values[id] = value;
        List<GObject> dots;
        if (m_dots.TryGetValue(id, out dots))
        {
            for (int i = 0; i < dots.Count; i++)
            {
                dots[i].visible = value;
            }
        }
        EventDispatcher.TriggerEvent<string, bool>(EventID.RedDot_Update, GetPath(id), value);
    }

    public bool GetRedDotValueById(int id)
    {
        bool value;
        return m_values.TryGetValue(id, out value) && value;
    }

    /// <summary>
    /// True when an id with this red point path is on.
    /// </summary>
    public bool GetRedDotValue(string path)
    {
        foreach (var pair in m_values)
        {
            if (pair.Value && GetPath(pair.Key) == path)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The id's path in the red point table, or the id itself when the table has no row for it.
    /// </summary>
    private static string GetPath(int id)
    {
        ConfigRedPointVO vo = HotSingleton<ConfigRedPointMgr>.Ins.getVO(id);
        return vo != null ? vo.redPointPath : id.ToString();
    }

    /// <summary>
    /// Shows dot with the id's current value from now on.
    /// </summary>
    public void Register(int id, GObject dot)
    {
        if (dot == null)
        {
            return;
        }
        List<GObject> dots;
        if (!m_dots.TryGetValue(id, out dots))
        {
            dots = new List<GObject>();
            m_dots[id] = dots;
        }
        if (!dots.Contains(dot))
        {
            dots.Add(dot);
        }
        dot.visible = GetRedDotValueById(id);
    }

    public void Unregister(int id, GObject dot)
    {
        List<GObject> dots;
        if (m_dots.TryGetValue(id, out dots))
        {
            dots.Remove(dot);
        }
    }

    /// <summary>
    /// Forgets all values and dots (on logout).
    /// </summary>
    public override void Destroy()
    {
        m_values.Clear();
        m_dots.Clear();
    }
}
