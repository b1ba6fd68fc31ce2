/*
 * Holds one battle unit's scene object, battle data and UI widgets together. These include name
 * text, selection marks, HP and MP bars, attribute icons, order display, tips animation and star
 * lists. It has no behaviour of its own, and every field is public so other code fills and reads
 * it.
 */
using System.Collections.Generic;
using ILGame;
using ProtoVO;
using UnityEngine;
using FairyGUI;
using GameStone;
using UI_Battle;
using BattleUnit = GameStone.BattleUnit;

public class BattleUIUnit
{
    
    public GTextField name;
    public ThingObj entity;
    public GObject battleSelect;
    public BattleUnit battleUnit;
    public GTextField standNum;
    public Controller selectSign;
    public GProgressBar hp; //人物hp
    public GProgressBar mp; //人物mp
    public GProgressBar petHp; //宠物hp
    public GProgressBar enemyHp; //敌人hp

    public GLoader attrIcon1;
    public GLoader attrIcon2;

    public Controller control;
    public Controller orderCtrl;
    public GTextField orderText;
    
    public int startName_y;
    public GObject attrObj;
    public List<GLoader> iconList;
    public GMovieClip animation;

    public GObject tips;
    public FairyGUI.Transition tipsAnim;
    public Controller outLineCtrl;
    /// <summary>
    /// Starts at -1 rather than 0.
    /// </summary>
    public float posY = -1;

    public GList petStarList; //灵兽星级
    public GList ridePetStarList; //坐骑星级
}
