/*
 * Loads data/ConfigThesaurus.bin keyed by id and answers getAttriMax, which finds the largest
 * effect value among all entries in the same id/100 bucket. The buckets are built lazily on the
 * first getAttriMax call and are not rebuilt by later loads.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigThesaurusMgr : HotSingleton<ConfigThesaurusMgr>
{
    private Dictionary<int,ConfigThesaurusVO> dic;
    private Dictionary<int, List<ConfigThesaurusVO>> thesaurusVOList;
    public override void Destroy()
    {
        if(dic!=null)
        {
            dic.Clear();
        }
    }
    protected override void Init() 
    {

    }


        public void load()
        { 
            Dictionary<int,ConfigThesaurusVO> mdic = new Dictionary<int,ConfigThesaurusVO>();


             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigThesaurus.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigThesaurusVO vo = new ConfigThesaurusVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        mdic.Add(vo.id, vo);
                    }
                }
            }

            dic=mdic;
            analyse();
        }

	
	public ConfigThesaurusVO getVO(int key)
	{
		return dic.ContainsKey(key) ? dic[key] : null;
	}

	private void analyse()
	{
    }

    public void complete()
    {
    }

    /// <summary>
    /// Requires load to have run; otherwise iterating dic fails.
    /// </summary>
    public int getAttriMax(int id)
    {
        var attributeMax = 0;
        
        if (thesaurusVOList == null)
        {
            thesaurusVOList = new Dictionary<int, List<ConfigThesaurusVO>>();

            foreach (var value in dic)
            {
                // Integer division groups ids by their hundreds, so ids 301 and 355 both land in
                // bucket 3.
                var type = value.Value.id / 100;
                if (!thesaurusVOList.ContainsKey(type))
                {
                    thesaurusVOList[type] = new List<ConfigThesaurusVO>();
                }

                thesaurusVOList[type].Add(value.Value);
            }
        }

        // An unknown id returns 0. So does a bucket whose effects hold no value above 0, since the
        // maximum starts at 0.
        var vo = getVO(id);
        if (vo != null)
        {
            var type = vo.id / 100;
            if (thesaurusVOList.ContainsKey(type))
            {
                var list = thesaurusVOList[type];
                // Scans every value in every effect group of every entry in the bucket. Example:
                // effects [[5,12],[8]] on id 301 and [[20]] on id 355 give 20 for either id.
                for (int i = 0; i < list.Count; i++)
                {
                    var effect = list[i].effect;
                    for (var j = 0; j < effect.Count; j++)
                    {
                        var effectGroup = effect[j];
                        for (var k = 0; k < effectGroup.Count; k++)
                        {
                            if (effectGroup[k] > attributeMax)
                            {
                                attributeMax = effectGroup[k];
                            }
                        }
                    }
                }
            }
        }

	    return attributeMax;
    }
}

}
