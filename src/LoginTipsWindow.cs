/*
 * Shows a dismissible message whose title and body are passed in to Show; the OK button and the
 * dimmed background both close it.
 */
using System.Collections.Generic;
using BrinoVex;
using ILGame;
using LitJson;

public class LoginTipsWindow : UIBaseViewMode
{
    UI_Login.UI_LoginTipsWindow window;
    public override string name => "LoginTipsWindow";
    public override string Package => "UI_Login";
    public override List<string> DependPackageList
    {
        get
        {
            List<string> res = new List<string>();
            res.Add("UI_Public");
            return res;
        }
    }
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_Login.UI_LoginTipsWindow>();

        if (mBlackView != null)
        {
            mBlackView.onClick.Add(OnClickClose);
        }

        window.m_btn_ok.onClick.Add(()=> 
        { 
            OnClickClose();
        });
    }

    void OnClose()
    { 
    }

    public override void AddListener()
    {
        base.AddListener();

    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Texts change only when at least two values are given: data[0] is the title and data[1]
        // the body, and a non-string value becomes null through the as cast. With fewer values the
        // previous texts stay.
        if (data != null && data.Length >= 2)
        {
            string title = data[0] as string;
            string content = data[1] as string;
            window.m_txt_title.text = title;
            window.m_label_content.text = content;
        }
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
