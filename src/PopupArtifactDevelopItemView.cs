/*
 * Shows a tip with the growth progress of one artifact growth stage, using the equip item and the
 * stage index passed in data[2].
 */
using FairyGUI;
using ILGame;
using UI_Popup;
using BrinoVex;

public class PopupArtifactDevelopItemView : PopupBaseView
{
    public UI_Popup.UI_PopupArtifactDevelopItemView m_view;
    EquipItem equipItem;
    int index;
    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view= getUiWindow<UI_PopupArtifactDevelopItemView>();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data.Length > 2)
        {
            object[] customData = data[2] as object[];
            if (customData.Length > 0)
            {
                equipItem = customData[0] as EquipItem;
            }
            if (customData.Length > 1)
            {
                // The stage index is 1-based. It looks up the growth config directly and reads
                // MythologyTrainProgress at index - 1.
                index = (int)customData[1];
            }
        }


        if (equipItem != null)
        {
            ConfigMythologyGrowVO con = HotSingleton<ConfigMythologyGrowMgr>.Ins.getVO(index);
            if (con != null)
            {
                int timer = equipItem.MythologyTrainProgress[index - 1];
                // Progress is printed as a percentage of growCost without rounding, so 30 of 120
                // gives 25. Both fields keep their previous values when Show omits them.
                m_view.m_tipsText.SetVar("num",(timer*1.0f/con.growCost*100).ToString()).SetVar("num1",(index).ToString()).FlushVars();
                
            }
        }
    }
}
