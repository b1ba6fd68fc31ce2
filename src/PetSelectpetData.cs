/*
 * Pairs a model id with one pet's data, so both can be passed as a single object.
 */
using UnityEngine;
using Spine.Unity;
using Spine;
using ILGame;
/// <summary>
///设计： 灵妖data数据类 temp
///功能：设置灵宠的信息
/// </summary>
public class PetSelectpetData
{
    public int modelIdd;
    public PetData nowSelectpetData;
    public PetSelectpetData(int modelIdd, PetData nowSelectpetData)
    {
        this.modelIdd = modelIdd;
        this.nowSelectpetData = nowSelectpetData;
    }
}
