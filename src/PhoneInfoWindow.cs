/*
 * Runs a phone-binding form through SDKManager. The get-code button requests a code and starts a
 * countdown on the button, and the bind button sends the phone and the code and closes the window
 * on success. The countdown lives in codeTimer and is stopped through clearTimer before each new
 * countdown and when the window closes; closing also asks AccountModel to open its identify view.
 */
using FairyGUI;
using UI_Login;
using BrinoVex;
using ILGame;
using Zero;

public partial class PhoneInfoWindow : UIBaseViewMode
{
    UI_PhoneInfoWindow window;

    public override void Init()
    {
        base.Init();

        window = getUiWindow<UI_PhoneInfoWindow>();

        SetCloseBtn(window.m_btn_close);

        window.m_pcBindPhoneButton.onClick.Add(pcPhoneBindClick);
        window.m_pcGetCodeButton.onClick.Add(pcPhoneCodeClick);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Close()
    {
        base.Close();
        clearTimer();
        HotSingleton<AccountModel>.Ins.OpenIdentifyView();
    }

    private void pcPhoneBindClick()
    {
        // Each field is checked for an empty string before any SDK call, and each missing field
        // shows its own tip.
        if (window.m_phoneText.text == "")
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70320);
            return;
        }

        if (window.m_phoneCodeText.text == "")
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73024);
            return;
        }

        HotSingleton<SDKManager>.Ins.BindPhone(window.m_phoneText.text, window.m_phoneCodeText.text, (ret, code) =>
        {
            // Only a result of 1 closes the window; any other result leaves the form open with no
            // message here.
            if (ret == 1)
            {
                OnClickClose();
            }
        });
    }

    private void pcPhoneCodeClick()
    {
        if (window.m_phoneText.text == "")
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70320);
            return;
        }

        HotSingleton<SDKManager>.Ins.PhoneCode(window.m_phoneText.text, "dc", (ret, data) =>
        {
            window.m_pcGetCodeButton.enabled = false;

            // Stopping any running countdown first keeps two timers from writing to the same
            // button.
            clearTimer();
            int count = 300;
            codeTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(count, 1, timer =>
            {
                // The pre-decrement makes the first tick show 299s; when count reaches 0 the
                // button is enabled again and its label is replaced.
                window.m_pcGetCodeButton.text = (--count) + "s";
                if (count <= 0)
                {
                    window.m_pcGetCodeButton.enabled = true;
                    window.m_pcGetCodeButton.text = FGUIUtils.FormatStringByLangID(73094);
                    count = 0;
                }
            });
        });
    }

    FixedTimer codeTimer;

    private void clearTimer()
    {
        if (codeTimer != null)
        {
            codeTimer.Stop();
            codeTimer = null;
        }
    }
}
