using BrinoVex;
using ILGame;
using UI_MainCity;

/// <summary>
/// Holds the scrolling announcement banner above the main city. Each LOOP line that ChatModel
/// announces is queued on the NoticeMarqueeView, which scrolls them one at a time.
/// </summary>
public class MarqueeWindow : UIBaseViewMode
{
    private UI_MarqueeWindow window;
    private NoticeMarqueeView m_marqueeView;

    public override string Package => "UI_MainCity";

    public override EUILayer UILayer => EUILayer.HUD;

    public override void Init()
    {
        window = getUiWindow<UI_MarqueeWindow>();
        m_marqueeView = new NoticeMarqueeView();
        m_marqueeView.Init(window.m_cnt_notice_marquee);
    }

    public override void AddListener()
    {
        base.AddListener();
        m_marqueeView.AddListener();
        EventDispatcher.AddEventListener<ChatData>(EventID.SCENE_LOOP_INFO_UPDATE, OnLoopInfo);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        m_marqueeView.RemoveListener();
        EventDispatcher.RemoveEventListener<ChatData>(EventID.SCENE_LOOP_INFO_UPDATE, OnLoopInfo);
    }

    private void OnLoopInfo(ChatData data)
    {
        m_marqueeView.AddMessage(data);
    }
}
