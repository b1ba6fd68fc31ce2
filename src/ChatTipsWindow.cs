/*
 * Shows a chat tip for one task. Show takes a MainTask as its first argument and writes its
 * colored name and description into the task panel. Clicking either the back button or that panel
 * closes the view. Init must run before Show, because Show writes through the window that Init
 * caches.
 */
using UnityEngine;
using System.Collections.Generic;
using FairyGUI;

using ILGame;
using BrinoVex;
using UI_Chat;

/// <summary>
//////// 聊天提示
///// </summary>
public class ChatTipsWindow : UIBaseViewMode
{
	private UI_ChatTipsWindow window;
    public override string name
    {
        get { return "ChatTipsWindow"; }
    }
    public override string Package
    {
        get { return "UI_Chat"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> depends = new List<string>();
            depends.Add("UI_Public");
            return depends;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

	public override void Init()
	{
        window = getUiWindow<UI_Chat.UI_ChatTipsWindow>();

        // The task panel is itself a close target, so a tap anywhere on the tip dismisses it.
        window.m_btn_back.onClick.Add(OnClickClose);
        window.m_cnt_task.onClick.Add(OnClickClose);
    }

    /// 界面被关闭时处理
    private void OnClose()
    {
    }

	public override void AddListener ()
	{        
        base.AddListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        // With no arguments the panel keeps whatever text it showed last time.
        if (data.Length > 0)
        {
            MainTask mainTask = data[0] as MainTask;
            window.m_cnt_task.m_txt_name.text = mainTask.ColorName;
            window.m_cnt_task.m_txt_task.text = mainTask.Desc;
        }
    }
    public override void Close()
    {
        base.Close();
    }	

	public override void OnDestroy ()
    {
		base.OnDestroy();
    }
    
    
}
