/*
 * Shows the result of using a pet rune: the attribute's name, its old and new values, the rune
 * item, and a two-stage background animation. Show takes an AckUsePetRune from data[0], and
 * updateView fills the labels and starts the first clip. That clip's end handler hides it and
 * starts the second one. boomId is cleared on each Show, set by updateView, and read by Close to
 * broadcast a PetRuneUseBoom event before the window closes.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Pet;
using BrinoVex;

public class PetRuneResultWindow : UIBaseViewMode
{


    public override string name
    {
        get { return "PetRuneResultWindow"; }
    }

    public override string Package
    {
        get { return "UI_Pet"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> dependPackageList = new List<string>();
            dependPackageList.Add("UI_Common");
            dependPackageList.Add("UI_Public");
            return dependPackageList;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override int sortOrder
    {
        // Draws one level above whatever order the base class reports.
        get { return base.sortOrder + 1; }
    }

    UI_PetRuneResultWindow window;

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_PetRuneResultWindow>();
        SetCloseBtn(window.m_back);
        // Each clip's end handler is registered once here, so the two clips play in sequence for
        // every result shown.
        window.m_mc_bj.onPlayEnd.Add(onPlayEnd);
        window.m_mc_bj1.onPlayEnd.Add(onPlayEnd1);
    }
    
    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    private int boomId;

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Cleared first so a boom from an earlier showing is not announced again when this Show
        // carries no data.
        boomId = 0;
        if(data!=null && data.Length>0)
        {
            ProtoVO.AckUsePetRune pbData = data[0] as ProtoVO.AckUsePetRune;
            updateView(pbData);
        }
    }

  

    public override void Close()
    {
        if(boomId>0)
        {
            // Sends the attribute id of the boom result; ordinary results leave boomId at 0 and
            // send nothing.
            EventID.PetRuneUseBoom.gameEventNotifyAll(boomId);
        }
        base.Close();
    }

    

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    private void updateView(ProtoVO.AckUsePetRune pbData)
    {
        // Only Name is read from this object, and no pet data is attached, so only its attribute
        // config lookup by AttrId matters here.
        UIPetAttriRuneData data = new UIPetAttriRuneData(0,pbData.AttrId,1);
        window.m_attri_current.m_title.text = window.m_attri_next.m_title.text = data.Name;
        // Both values go through the same formatter with the same flags, so old and new read alike
        // side by side.
        string currentValue = ConfingAttrTranslationMgr.Ins.getAttriFloatNum(pbData.AttrId, pbData.OldValue, true, true);
        string nextValue = ConfingAttrTranslationMgr.Ins.getAttriFloatNum(pbData.AttrId, pbData.NewValue, true, true);
        window.m_attri_current.m_value.text = currentValue;
        window.m_attri_next.m_value.text = nextValue;

        // Controller page 1 marks a boom result, page 0 an ordinary one.
        window.m_ctrl_bj.selectedIndex = pbData.Boom ? 1 : 0;

        // Set only for a boom result, so only a boom result leads to a PetRuneUseBoom
        // notice on Close, and only when AttrId is above zero.
        boomId = pbData.Boom ? pbData.AttrId : 0;

        window.m_mc_bj.visible = true;
        window.m_mc_bj1.visible = false;

        // Plays the first clip once, from frame 0 to its last frame; onPlayEnd then swaps in the
        // second clip.
        window.m_mc_bj.SetPlaySettings(0, -1, 1, -1);
        window.m_mc_bj.playing = true;

        // The item slot is built from the rune's ConfigId alone.
        CommonConfigItemData itemData = new CommonConfigItemData();
        itemData.Creation(pbData.ConfigId);
        setItemData(window.m_item, itemData);
    }

    void onPlayEnd()
    {
        window.m_mc_bj.visible = false;
        window.m_mc_bj1.visible = true;
        // The second clip runs twice before onPlayEnd1 stops it.
        window.m_mc_bj1.SetPlaySettings(0, -1, 2, -1);
        window.m_mc_bj1.playing = true;
    }

    void onPlayEnd1()
    {
        window.m_mc_bj1.playing = false;
    }

}
