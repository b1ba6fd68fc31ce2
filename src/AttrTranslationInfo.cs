/*
 * Holds a region id, a value and a config id whose config record is looked up on every Config
 * read.
 */
using ProtoVO;
using BrinoVex;
using UnityEngine;

public class AttrTranslationInfo
{
    public int RegionId { set; get; }
    public int Value { set; get; }

    public int ConfigId { set; get; }
    public ILGame.ConfingAttrTranslationVO Config { get { return BrinoVex.HotSingleton<ILGame.ConfingAttrTranslationMgr>.Ins.getVO(ConfigId); } }

}
