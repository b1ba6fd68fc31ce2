/*
 * Turns parade data from several protobuf messages into display values, and manages one parade
 * figure on screen. ParadeDataConverter gathers an animation id, a name and a family name,
 * choosing between player and pet sources. UIGuoQingModelData holds one figure's grid cell,
 * position, component, model and speech lines. Its setters return the instance so they can be
 * chained. Speech is queued with AddSpeak and driven by StartSpeak, and Dispose tears down the
 * transition, model and component.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using GameStone;
using ILGame;
using ProtoVO;
using UnityEngine;
using BrinoVex;

/// <summary>
/// Being a struct, it is copied on assignment, so calling Init on a copy does not change the
/// original.
/// </summary>
public struct ParadeDataConverter
{
    private int type; //0:宠物 1：玩家
    private int animId;
    private string name;
    private string familyName;
    
    public int AnimId
    {
        get
        {
            return animId;
        }
    }
    
    public string Name
    {
        get
        {
            return name;
        }
    }
    
    public string FamilyName
    {
        get
        {
            return familyName;
        }
    }

    public int ServerId;

    public string ServerName;

    public int BattleMode;

    public int Index;
    
    public bool IsShow;

    public bool IsLeader;
    
    public List<string> Contents;
    /// <summary>
    /// Sets only type and animId. Name and familyName keep whatever they held before.
    /// </summary>
    public void Init(int type,int animId)
    {
        this.type = type;
        this.animId = animId;
    }
    
    public void Init(PBSimplePlayerInfo pbData)
    {
        type = 1;
        name = pbData.RoleName;
        // The animation id is derived from the player's appearance, ride pet and skin together.
        animId = FGUIUtils.GetAniIdByRideModelId(pbData.Ani, pbData.RidePetId, pbData.SkinId);
    }
    
    public void Init(PBPet pbData)
    {
        type = 0;
        name = pbData.Name;
        // A worn skin display value wins when it is non-zero. Otherwise the pet config's default
        // skin is used.
        if (pbData.WearSkinShow!=0)
        {
            animId = pbData.WearSkinShow;
        }
        else
        {
            animId = ConfigEnemyBaseMgr.Ins.getVO(pbData.ConfigId).petSkin;
        }
    }

    public void Init(PBFamilySimpleInfo familySimpleInfo)
    {
        // The family name is set first. The nested Init then sets type, name and animId from the
        // leader's player info.
        familyName = familySimpleInfo.FamilyName;
        Init(familySimpleInfo.LeaderInfo);
    }

    public void Init(PBFamilyMember familyMember,PBFamilySimpleInfo familySimpleInfo)
    {
        familyName = familySimpleInfo.FamilyName;
        Init(familyMember.PlayerInfo);
    }

    public void Init(PBNationalParadeFormationPetMessage pbData)
    {
        //目前的人物展示逻辑：优先展示玩家的人物坐骑动画，如果没有再展示选中宠物
        if (pbData.PlayerInfoFlag_)
        {
            // If neither flag is set, nothing is changed.
            Init(pbData.PlayerInfo);
        }else if (pbData.FightPetInfoFlag_)
        {
            Init(pbData.FightPetInfo);
        }
    }
}

public class UIGuoQingModelData
{
    int totalCount = 4;
    int index;
    int animId;
    int rowIndex;
    int colIndex;
    /// <summary>
    /// Counts the lines shown by the non-leader transition loop. StartSpeak stops once it reaches
    /// the number of queued lines.
    /// </summary>
    int playerCount = 0;
    int speakIndex = 0;
    bool isShow;
    UI_Activitys.UI_ComModelGuoqing cntGuoQing;
    UIModel logicModel;
    GComponent parent;

    Vector2 pos;
    
    List<string> speakList = new List<string>();
    
    public int Index
    {
        get
        {
            return index;
        }
    }
    
    public int AnimId
    {
        get
        {
            return animId;
        }
    }
    
    public bool IsShow
    {
        get
        {
            return isShow;
        }
    }

    public bool IsLeader{ get; set; }

    public string Name{ get; set; }

    public UI_Activitys.UI_ComModelGuoqing CntGuoQing
    {
        get
        {
            return cntGuoQing;
        }
    }
    
    public UIModel LogicModel
    {
        get
        {
            return logicModel;
        }
    }
    
    public GComponent Parent
    {
        get
        {
            return parent;
        }
    }

    public Vector2 Pos
    {
        get
        {
            return pos;
        }
    }

    public int RowIndex
    {
        get
        {
            return rowIndex;
        }
    }

    public int ColIndex
    {
        get
        {
            return colIndex;
        }
    }

    ParadeDataConverter _converter;

    public UIGuoQingModelData Init(int index,int animId,bool isShow=true,bool isLeader=false)
    {
        this.index = index;
        this.animId = animId;
        this.isShow = isShow;
        this.IsLeader = isLeader;
        return this;
    }
    
    public UIGuoQingModelData SetRowAndCol(int row,int col)
    {
        this.rowIndex = row;
        this.colIndex = col;
        return this;
    }
    
    /// <summary>
    /// Copies the display fields and keeps the converter so that UpdateName can later read its
    /// name.
    /// </summary>
    public UIGuoQingModelData Init(ParadeDataConverter converter)
    {
        index = converter.Index;
        animId = converter.AnimId;
        isShow = converter.IsShow;
        IsLeader = converter.IsLeader;
        
        _converter = converter;
        
        return this;
    }
    
    public UIGuoQingModelData SetParent(GComponent parent)
    {
        this.parent = parent;
        return this;
    }
    
    public UIGuoQingModelData SetPos(Vector2 pos)
    {
        this.pos = pos;
        // If a component is already attached it moves now. Otherwise the position is only stored.
        if (cntGuoQing !=null)
        {
            cntGuoQing.SetXY(this.pos.x, this.pos.y);
        }
        return this;
    }

    public UIGuoQingModelData SetCntModelGuoqing(UI_Activitys.UI_ComModelGuoqing cntGuoQing)
    {
        this.cntGuoQing = cntGuoQing;
        // Visibility follows isShow, so this must run after Init for the flag to take effect.
        this.cntGuoQing.visible = isShow;
        this.cntGuoQing.SetScale(0.6f, 0.6f);
        return this;
    }
    
    public UIGuoQingModelData SetUIModel(UIModel uiModel)
    {
        this.logicModel = uiModel;
        return this;
    }
    
    public void PlayAnim(AnimationType animationType, Direction dir)
    {
        if (logicModel != null)
        {
            this.logicModel.ChangeActionDirection((int)animationType, (int)dir);
        }
    }

    /// <summary>
    /// Opens the bubble with the text. For non-leaders, the end of transition m_t0 advances both
    /// counters and calls StartSpeak again, which chains through the lines. Leaders get a one-off
    /// scale tween and do not advance.
    /// </summary>
    void ShowSpeak(string content)
    {
        cntGuoQing.m_ctrl_speek.selectedIndex = 1;
        cntGuoQing.m_cnt_speek.m_txt_speek.text = content;

        if (!IsLeader && IsComponentValid())
        {
            cntGuoQing.m_t0.Play(() =>
            {
                speakIndex++;
                playerCount++;
                StartSpeak();
            });
        }
        else
        {
            if (IsComponentValid())
            {
                cntGuoQing.m_cnt_speek.TweenScale(new Vector2(1.3f,1.3f),0.25f);   
            }
        }
    }
    
    public void AddSpeak(string content)
    {
        speakList.Add(content);
    }

    public void StartSpeak()
    {
        if (speakList.Count ==0)
        {
            return;
        }
        // Wraps past the end back to the first line. For example, with 3 lines, a speakIndex of 3
        // becomes 0.
        speakIndex = speakIndex < speakList.Count ? speakIndex : 0;

        var content = speakList[speakIndex];
        
        // With 3 lines, the loop shows three lines, playerCount reaches 3, and then it stops.
        if (playerCount < speakList.Count && IsComponentValid())
        {
            ShowSpeak(content);
        }
    }

    public void UpdateName()
    {
        if (IsComponentValid())
        {
            cntGuoQing.m_txt_name.text = _converter.Name;            
        }
    }

    public void Dispose()
    {
        // The transition is disposed only while the component is still valid.
        if (IsComponentValid())
        {
            cntGuoQing.m_t0.Dispose();   
        }
        speakList.Clear();
        
        
        if (this.logicModel !=null)
        {
            this.logicModel.Dispose();
            this.logicModel = null;
        }
        
        if (this.cntGuoQing !=null)
        {
            // The component is removed from its parent before it is disposed, so parent must be
            // set whenever a component is attached.
            parent.RemoveChild(cntGuoQing);
            cntGuoQing.Dispose();
            cntGuoQing = null;
        }
    }

    bool IsComponentValid()
    {
        // A component counts as usable only if it is attached, not disposed, and has a parent.
        return cntGuoQing != null && !cntGuoQing.isDisposed && parent!=null;
    }
}
