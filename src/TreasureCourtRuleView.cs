/*
 * Shows the treasure court rules text and keeps the state of its confirm toggle in PlayerPrefs
 * under "TreasureCourtRuleButton", stored as 1 when selected and 0 otherwise. Show restores the
 * toggle from that key, first writing 0 and clearing the toggle when the key does not exist yet,
 * and each click of the toggle writes its new state back.
 */
using UnityEngine;
using BrinoVex;
using FairyGUI;
using ILGame;

#region TreasureCourtRuleView
public class TreasureCourtRuleView : UIViewBase
{
	private UI_TreasureCourt.UI_TreasureCourtWindow treasureWindow;
	private UI_TreasureCourt.UI_TreasureCourtRuleView ruleView;
	private TreasureCourtWindow m_mainWindow;
	public override void Init(GComponent ui, UIWindowBase window)
	{
		base.Init(ui, window);
		treasureWindow = (UI_TreasureCourt.UI_TreasureCourtWindow)this.getUiWindow<UI_TreasureCourt.UI_TreasureCourtWindow>();
		m_mainWindow = this.getWindow<TreasureCourtWindow>();
		ruleView = treasureWindow.m_TreasureCourtRuleView;
		// The rule text is set once in Init from a language entry, not on each Show.
		ruleView.m_ruleText.title = FGUIUtils.FormatStringByLangID(710083);
		ruleView.m_affirmButton.onClick.Add(new EventCallback0(affirmButtonClcik));
	}

	private void affirmButtonClcik()
	{
		PlayerPrefs.SetInt("TreasureCourtRuleButton", ruleView.m_affirmButton.selected ? 1 : 0);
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
		if (PlayerPrefs.HasKey("TreasureCourtRuleButton"))
		{
			ruleView.m_affirmButton.selected = (PlayerPrefs.GetInt("TreasureCourtRuleButton") == 0 ? false : true);
		}
		else
		{
			PlayerPrefs.SetInt("TreasureCourtRuleButton", 0);
			ruleView.m_affirmButton.selected = false;
		}
	}
	private void closeButtonClick()
	{

	}
	public override void Close()
	{
		base.Close();
	}
}
#endregion
