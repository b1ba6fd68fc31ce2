using ILGame;
using UI_ChiefFight;

/// <summary>
/// Tribe war beginner guide, opened from the tribe war screens.
/// </summary>
public class ChiefNoviceWindow : UIBaseViewMode
{
    private UI_ChiefNoviceWindow window;

    public override string Package => "UI_ChiefFight";

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_ChiefNoviceWindow>();
    }
}
