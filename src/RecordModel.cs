/*
 * Singleton storing one battle report string per round number. Setting a round again overwrites
 * its text, and Destroy clears the store.
 */
using System.Collections.Generic;
using BrinoVex;
using ProtoVO;
using ILGame;

public class RecordModel : HotSingleton<RecordModel>
{
    private Dictionary<int, string> m_battleReports;
    protected override void Init()
    {
        m_battleReports = new Dictionary<int, string>();
    }

    public void SetBattleReport(int round, string content)
    {
        m_battleReports[round] = content;
    }

    public List<string> GetRecordByRound(int round)
    {
        if(m_battleReports.ContainsKey(round))
        {
        }
        return null;
    }

    public override void Destroy()
    {
        m_battleReports?.Clear();
    }
}
