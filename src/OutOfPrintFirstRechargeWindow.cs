using System;
using ILGame;
using UI_OutOfPrintFirstRecharge;

/// <summary>
/// Out-of-print first recharge offer. Opened from the main city button, or by TaskModel with an
/// OutOfPrintFirstRechargeData naming the page (0 equipment, 1 pet) and a call for when it closes.
/// </summary>
public class OutOfPrintFirstRechargeWindow : UIBaseViewMode
{
    private UI_OutOfPrintFirstRechargeWindow window;
    private Action m_closeCall;

    public override string Package => "UI_OutOfPrintFirstRecharge";

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_OutOfPrintFirstRechargeWindow>();
        SetCloseBtn(window.m_closeBtn);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        OutOfPrintFirstRechargeData openData = data != null && data.Length > 0 ? data[0] as OutOfPrintFirstRechargeData : null;
        m_closeCall = openData?.closeCall;
        window.m_ctrl_page.selectedIndex = openData != null ? openData.page : 0;
    }

    public override void Close()
    {
        base.Close();
        // The call runs once, for the opening that gave it.
        Action call = m_closeCall;
        m_closeCall = null;
        call?.Invoke();
    }
}
