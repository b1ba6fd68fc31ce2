/*
 * Drives one npc marker on the world map. The UI_npcComp constructor stores the component and
 * routes its click to the single callback set by AddClick, which receives this wrapper. Update
 * works from a ConfigNpcVO: it classifies the npc, resolves the text id for its title, then sets
 * the marker's icon state, title and position in that order.
 */
using System;
using ILGame;
using UI_WorldMap;
using UnityEngine;
using BrinoVex;

public struct BigMapPathData
{
    public Vector2Int mapPos; //真实坐标（相对地图左下角）
    public Vector2 paperPos; //大地图上坐标
    public BoundsInt area; //当前地图范围

    /// <summary>
    /// Only x and y decide validity, because z is taken from area itself; BoundsInt.Contains
    /// excludes the max edge, so with area x from 0 and size 10, x = 10 is invalid.
    /// </summary>
    public bool IsValid { get { return area.Contains(new Vector3Int(mapPos.x, mapPos.y, area.z)); } }
}

//地图选中显示数据
public class MapItemShowComponent
{
    Action<MapItemShowComponent> onItemClick;
    public UI_npcComp npcComp;
    public MapItemType itemType;
    public int nameId;

    /// <summary>
    /// Leaves npcComp unset; Update writes to npcComp, so assign it before calling Update.
    /// </summary>
    public MapItemShowComponent()
    { }

    public MapItemShowComponent(UI_npcComp npc)
    {
        BinderFguiCompponent(npc);
    }

    public void Update(ConfigNpcVO npc, Vector2 uiPos)
    {
        itemType = GetTypeByConfig(npc);

        if (itemType == MapItemType.Teleport)
        {
            // Teleports are looked up by floor and borncenter x/y; the title comes from the
            // destination scene unless npc.mapName overrides it, and nameId 0 when either lookup
            // fails hides the title below.
            ConfigMapwarpVO mapwarp = HotSingleton<ConfigMapwarpMgr>.Ins.GetWarpConfigByMapId(npc.floorid, npc.borncenter[0], npc.borncenter[1]);
            if (mapwarp != null)
            {
                ConfigSceneVO scene = HotSingleton<ConfigSceneMgr>.Ins.getVO(mapwarp.afterScene);
                if (scene != null)
                {
                    nameId = npc.mapName > 0 ? npc.mapName : scene.name;
                }
                else
                {
                    nameId = 0;
                }
            }
            else
            {
                nameId = 0;
            }
        }
        else
        {
            nameId = npc.mapName > 0 ? npc.mapName : npc.name;
        }
        // Icon state: 1 for ImportantNpc, 2 for Teleport, 0 for anything else.
        switch (itemType)
        {
            case MapItemType.ImportantNpc:
                npcComp.m_npcType.selectedIndex = 1;
                break;
            case MapItemType.Teleport:
                npcComp.m_npcType.selectedIndex = 2;
                break;
            default:
                npcComp.m_npcType.selectedIndex = 0;
                break;
        }

        if (nameId > 0)
        {
            npcComp.m_title.visible = true;
            npcComp.m_title.text = FGUIUtils.GetStringByLangID(nameId);
        }
        else
        {
            npcComp.m_title.visible = false;
        }

        npcComp.position = uiPos;
    }

    MapItemType GetTypeByConfig(ConfigNpcVO npcVO)
    {
        if (npcVO.npcType == NpcType.transfer_point.ToString())
        {
            return MapItemType.Teleport;
        }
        return MapItemType.Npc;
    }

    void BinderFguiCompponent(UI_npcComp npc)
    {
        npcComp = npc;

        npcComp.onClick.Add(OnItemClick);
    }

    public void AddClick(Action<MapItemShowComponent> click)
    {
        // Replaces any earlier callback, so only one listener is kept.
        onItemClick = click;
    }

    void OnItemClick()
    {
        onItemClick?.Invoke(this);
    }
}
