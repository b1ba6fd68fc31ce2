/*
 * Holds one dialog line as a role id and its text, built from a raw int pair, from given values,
 * or from an NPC chat config entry.
 */
using ILGame;
using System.Collections.Generic;
using UnityEngine;
public struct NormalDialogData
{
    public string content;
    public int roleId;
    /// <summary>
    /// The list needs at least two entries: the role id first, then a language-string id.
    /// </summary>
    public NormalDialogData(List<int> data)
    {
        this.roleId = data[0];
        this.content = FGUIUtils.GetStringByLangID(data[1],true);
    }
    public NormalDialogData(int roleId,string text)
    {
        this.roleId = roleId;
        this.content = text;
    }

    public NormalDialogData(ConfigNpcChatVO vo)
    {
        this.roleId = vo.npcId;
        this.content = FGUIUtils.GetStringByLangID(vo.chat,true);
    }
}
