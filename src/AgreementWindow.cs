/*
 * Pop-up that asks the player to accept an agreement and reports the choice through the
 * ROLE_LOGIN_AGREEMENT event, true for agree and false for cancel, before closing itself.
 */
using System.Collections.Generic;
using ILGame;
using UI_Login;
using BrinoVex;

public class AgreementWindow : UIBaseViewMode
{
    private UI_Login.UI_AgreementWindow window;

    public override string name => nameof(AgreementWindow);

    public override string Package => "UI_Login";

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;


    public override int sortOrder
    {
        // Placed two steps above the base sort order within the PopUp layer.
        get { return base.sortOrder + 2; }
    }

    public override EUILayer UILayer => EUILayer.PopUp;

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_Login.UI_AgreementWindow>();
        // Clicking the dark backdrop closes the window without sending either answer, so listeners
        // receive no event in that case.
        if (mBlackView != null)
        {
            mBlackView.onClick.Add(OnClickClose);
        }
        
        window.m_btn_agree.onClick.Add(() =>
        {
            // The answer is broadcast before OnClickClose runs, so listeners receive it while the
            // window is still open.
            EventID.ROLE_LOGIN_AGREEMENT.gameEventNotifyAll(true);
            OnClickClose();
        });
        window.m_btn_cancel.onClick.Add(() =>
        {
            EventID.ROLE_LOGIN_AGREEMENT.gameEventNotifyAll(false);
            OnClickClose();
        });
    }

    private void OnClose()
    {
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }


    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
