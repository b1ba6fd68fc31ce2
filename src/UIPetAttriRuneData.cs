/*
 * Wraps one attribute id, and optionally a pet, to answer UI questions about the runes socketed on
 * that attribute. Every rune query goes through getRunes, which asks the pet data for this
 * attribute's runes and sorts them by ItemId. With no pet set through SetPetData, these queries
 * return null, 0 or false. Name and the percent sign come from the attribute translation config
 * for id. Value prefers the pet's fight attribute value, while HasRuneInBag and IsUpRune consult
 * bag and item configs instead.
 */
using System;
using System.Collections.Generic;
using ProtoVO;
using FairyGUI;


using FairyGUI.Utils;
using UnityEngine;
using ILGame;
using BrinoVex;

class UIPetAttriRuneData
{
    private int type;
    private int id;
    private int count;

    private int value;

    public int Type
    {
        get { return type; }
    }

    public int Id
    {
        get { return id; }
    }

    public int Count
    {
        get { return count; }
    }

    /// <summary>
    /// Zero when there is no pet or the pet has no rune list for this attribute.
    /// </summary>
    public int RuneCount
    {
        get
        {
            List<PetAttriRuneData> runes = getRunes();
            if (runes != null)
            {
                return runes.Count;
            }
            return 0;
        }


    }

    /// <summary>
    /// A pet with runes [normal, boom] gives 2 and one with only normal runes gives 1. With no
    /// runes, the result is 1 if the pet holds a value for this attribute and 0 if it does not or
    /// no pet is set.
    /// </summary>
    public int Status
    {
        get
        {
            if (petData == null)
            {
                return 0;
            }

            List<PetAttriRuneData> runes = getRunes();

            if (runes != null && runes.Count > 0)
            {
                for (int i = 0; i < runes.Count; i++)
                {
                    if (runes[i].IsBoom) return 2;
                }

                return 1;
            }

            if (!petData.HasAttrValue(id))
            {
                return 0;//未点亮
            }
            return 1;
        }
    }

    public List<PetAttriRuneData> getRunes()
    {
        if (petData == null)
        {
            return null;
        }

        List<PetAttriRuneData> runes = petData.getRunes(id);

        // Sorts by ascending ItemId so seats and counts are read in a fixed order; ItemIds 30, 10
        // become 10, 30. Lists of zero or one entry are returned unsorted.
        if (runes != null && runes.Count > 1)
        {
            runes.Sort(delegate(PetAttriRuneData a, PetAttriRuneData b)
            {
                return a.ItemId - b.ItemId;
            });
        }

        return runes;
    }

    public bool HasRune
    {
        get
        {
            List<PetAttriRuneData> runes = getRunes();
            return runes != null && runes.Count>0;
        }
    }

    public bool HasRuneInSeat(int seat)
    {
        return getRuneDataBySeat(seat) != null;
    }

    /// <summary>
    /// Returns the first rune whose SeatNum equals seat, or null when no pet is set or the seat is
    /// empty.
    /// </summary>
    public PetAttriRuneData getRuneDataBySeat(int seat)
    {
        List<PetAttriRuneData> runes = getRunes();

        if (runes == null) return null;

        for (int i = 0; i < runes.Count; i++)
        {
            if (runes[i].SeatNum == seat)
            {
                return runes[i];
            }
        }

        return null;
    }

    /// <summary>
    /// True only when a rune in that seat has ItemQiulity equal to 5; an empty seat or no pet gives
    /// false.
    /// </summary>
    public bool IsMaxLevelInSeat(int seat)
    {
        List<PetAttriRuneData> runes = getRunes();

        if (runes == null) return false;

        for (int i = 0; i < runes.Count; i++)
        {
            if (runes[i].SeatNum == seat)
            {
                if(runes[i].ItemQiulity==5)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public string Name
    {
        get
        {
            // Empty text when the attribute id has no translation config.
            if (Config == null) return "";
            return FGUIUtils.GetStringByLangID(Config.chinese, true);
        }
    }

    public float Value
    {
        get
        {
            if (petData == null) return 0;

            // A nonzero pet value wins; a pet value of exactly 0 falls back to the value field.
            float petValue = Utils.ConvertIntToFloat(petData.GetFightAttrValue(id));
            if(petValue!=0)
            {
                return petValue;
            }
            return value;
        }
    }

    public string ValueStr
    {
        get
        {
            // Positive values get a leading "+", and zero or negative ones do not. A "%" is
            // appended when the config marks the attribute as a percent, so 12 with isPercent 1
            // becomes "+" plus the formatted 12 plus "%".
            return (Value > 0 ? "+" + Utils.FloatFormat(Value) : Utils.FloatFormat(Value) + "") + (Config!=null && Config.isPercent == 1 ? "%" : "");
        }
    }

    public ConfingAttrTranslationVO Config
    {
        get { return ConfingAttrTranslationMgr.Ins.getVO(id); }
    }

    public UIPetAttriRuneData(int type, int id, int count)
    {
        this.type = type;
        this.id = id;
        this.count = count;
        
    }

    PetData petData;

    /// <summary>
    /// Must be called before the rune, Status and Value queries, which otherwise treat the
    /// attribute as having no pet.
    /// </summary>
    public void SetPetData(PetData petData)
    {
        this.petData = petData;
    }

     
    public bool HasRuneInBag
    {
        get
        {
            ConfigPetRunesCostVO costVO = ConfigPetRunesCostMgr.Ins.getVO(id);
            if (costVO == null) return false;

            // An attribute with no cost config has no runes to look for in the bag.
            for(int i=0;i<costVO.itemId.Count;i++)
            {
                int itemId = costVO.itemId[i];
                List<BagItem> items = BagModel.Ins.GetBagItemListByConfigId(itemId);
                int count = 0;
                for(int j=0;j < items.Count; j++)
                {
                    count += items[j].Count;
                    return count > 0;
                }
            }

            return false;
        }
    }


    /// <summary>
    /// True only when the seat holds a rune and the item runeId has strictly higher quality than
    /// it. Equal quality, an empty seat or an unknown runeId all give false.
    /// </summary>
    public bool IsUpRune(int seat,int runeId)
    {
        PetAttriRuneData data = getRuneDataBySeat(seat);
        if(data!=null)
        {
            ConfigItemVO vo = ConfigItemMgr.Ins.getVO(runeId);
            if(vo!=null)
            {
                if (vo.itemQuality > data.ItemQiulity) return true;
            }
        }

        return false;
    }

}
