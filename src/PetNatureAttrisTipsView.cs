/*
 * Shows a tip with two integer bonuses passed in at Show. Each value is colored by its sign before
 * being put into the description template.
 */
using FairyGUI;
using UI_Popup;
using UnityEngine;
public class PetNatureAttrisTipsView : PopupBaseView
{
    private UI_PetNatureAttrisTipsView window => getUiWindow<UI_PetNatureAttrisTipsView>();
    private int equit;
    private int petNature;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
    }
    public void UpdateView()
    {
        // Positive values get green with a plus sign, while zero and negative values go red as
        // they are. For example, 5 becomes [color=#00ff00]+5[/color] and -3 becomes
        // [color=#ff0000]-3[/color].
        string Equit =  equit > 0 ? "[color=#00ff00]+" + equit.ToString() + "[/color]" : "[color=#ff0000]" + equit + "[/color]";
        string Nature = petNature > 0 ? "[color=#00ff00]+" + petNature.ToString() + "[/color]" : "[color=#ff0000]" + petNature + "[/color]";
        window.m_txt_desc.SetVar("equit",Equit).SetVar("nature",Nature).FlushVars();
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
        // Values are read only when exactly three arguments arrive and data[2] is an object array
        // holding two ints. Otherwise the last stored values are shown again.
        if (data != null && data.Length == 3 && data[2] != null)
        {
            object[] customData = data[2] as object[];
            equit = (int)customData[0];
            petNature = (int)customData[1];
        }
        UpdateView();
    }

    private void setViewPos()
    {
    }

    private void closeButtonClick()
	{}
}
