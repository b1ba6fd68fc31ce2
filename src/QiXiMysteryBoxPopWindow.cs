/*
 * Shows a simple popup from the UI_LimitActivity package whose only control is a close button that
 * closes the window through WindowManager. Its title and description come from language ids 780059
 * and 780065 and are set on each Show.
 */
using System.Collections.Generic;
using UnityEngine;
using ILGame;
using BrinoVex;


public class QiXiMysteryBoxPopWindow : UIBaseViewMode
{
	private UI_LimitActivity.UI_QiXiMysteryBoxPopWindow window;

	public override string name
	{
		get { return "QiXiMysteryBoxPopWindow"; }
	}

	public override string Package
	{
		get { return "UI_LimitActivity"; }
	}

	public override List<string> DependPackageList
	{
		get
		{
			var list = new List<string>();
			list.Add("UI_Public");
			return list;
		}
	}

	public override EUILiveModel UILiveModel
	{
		get { return EUILiveModel.Normal; }
	}

	public override void Init()
	{
		window = getUiWindow<UI_LimitActivity.UI_QiXiMysteryBoxPopWindow>();
		window.m_closeButton.onClick.Add(closeButtonClick);
	}

	public override void AddListener()
	{
		base.AddListener();
	}

	public override void RemoveListener()
	{
		base.RemoveListener();
	}

	public override void Show(params object[] data)
	{
		base.Show(data);
		// The texts are reassigned on every Show rather than once in Init, so each opening reads
		// them afresh from the language tables.
		window.m_name.text = 780059.FormatStringByLangID();
		window.m_descText.text = 780065.FormatStringByLangID();
    }

    private void closeButtonClick()
	{
		// Closing goes through WindowManager; the Normal live model above decides what happens to
		// the window afterwards.
		Singleton<WindowManager>.Instance.Close<QiXiMysteryBoxPopWindow>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	public override void Close()
	{
		base.Close();
	}
}
