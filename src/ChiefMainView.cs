using BrinoVex;
using ILGame;
using ProtoVO;
using UI_ChiefFight;

/// <summary>
/// The main page of the chief fight window: the tribe's and the player's points and the join
/// button.
/// </summary>
public class ChiefMainView
{
    private UI_ChiefMainView m_view;
    private ChiefFightWindow m_owner;

    public void Init(UI_ChiefFightWindow window, ChiefFightWindow owner)
    {
        m_view = window.m_chiefMainView;
        m_owner = owner;
        m_view.m_joinBtn.onClick.Add(OnClickJoin);
    }

    public void RefreshView(AckTribeMainUi msg)
    {
        m_view.m_pointText.text = msg.ChiefPoint.ToString();
        m_view.m_mypointText.text = msg.MyPoint.ToString();
    }

    private void OnClickJoin()
    {
        HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribeEnterMap();
    }
}
