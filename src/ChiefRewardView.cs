using ProtoVO;
using UI_ChiefFight;

/// <summary>
/// The reward page of the chief fight window; its component binds no parts, so a refresh only
/// keeps the latest reply.
/// </summary>
public class ChiefRewardView
{
    private UI_ChiefRewardView m_view;
    private ChiefFightWindow m_owner;
    private AckTribeMainUi m_info;

    public void Init(UI_ChiefFightWindow window, ChiefFightWindow owner)
    {
        m_view = window.m_chiefRewardView;
        m_owner = owner;
    }

    public void RefreshView(AckTribeMainUi msg)
    {
        m_info = msg;
    }
}
