/*
 * Role scene thing that reads its cell coordinates from mCharacter and mirrors position changes
 * into GlobalMgr.playerModel.PlayerData, together with the current scene id from GameSceneMgr.
 */
using GameStone;
using UnityEngine;
using BrinoVex;

namespace ILGame { 

// 角色对象，在UnityGame3.0的通用的对象框架类中，需要继承一些实体共有的属性和方法
// 对象类型还是通过IObject的类型来取
internal class Role : Thing
{
    /// <summary>
    /// 构造角色对象，同时需要判断这个角色是不是自己
    /// </summary>
    public Role()
    {
        mType = 1; // 这货是角色
        mYouself = false; // 这货不是自己
    }

    /// <summary>
    /// Returns mCharacter.pox when mCharacter tests true and 0 otherwise; poy below works the same
    /// way.
    /// </summary>
    public int pox()
    {
        if (mCharacter)
            return mCharacter.pox;
        else
            return 0;
    }

    public int poy()
    {
        if (mCharacter)
            return mCharacter.poy;
        else
            return 0;
    }

    /// <summary>
    /// PlayerData gets the scene id, x, y and dir before the base update runs, so the saved record
    /// is already written if the base call throws.
    /// </summary>
    public override void updateLuaPosition(int x, int y, int dir)
    {
        // 回写角色的坐标，以便于重新登录后跳转到对应的坐标上.
        GlobalMgr.playerModel.PlayerData.SceneId = HotSingleton<GameSceneMgr>.Ins.SceneId;
        GlobalMgr.playerModel.PlayerData.Pox = x;
        GlobalMgr.playerModel.PlayerData.Poy = y;
        GlobalMgr.playerModel.PlayerData.Direction = dir;

        base.updateLuaPosition(x, y, dir);
    }
    //传送阵后，角色没移动，但需要updat坐标
    public void updateRolePosition(int x, int y)
    {
        GlobalMgr.playerModel.PlayerData.SceneId = HotSingleton<GameSceneMgr>.Ins.SceneId;
        GlobalMgr.playerModel.PlayerData.Pox = x;
        GlobalMgr.playerModel.PlayerData.Poy = y;
    }
}
}
