using ILGame;
using UI_ChiefFight;

/// <summary>
/// Tribe war map, opened from the main city and by the ChiefMapWindow window command.
/// </summary>
public class ChiefMapWindow : UIBaseViewMode
{
    private UI_ChiefMapWindow window;

    public override string Package => "UI_ChiefFight";

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_ChiefMapWindow>();
        SetCloseBtn(window.m_closeBtn);
    }
}
