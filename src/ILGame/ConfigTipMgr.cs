/*
 * Loads data/ConfigTip.bin keyed by id and turns a tip code into display text. getTips looks the
 * code up and returns the localised string for the row's cn language id. When the code has no row,
 * it formats a fallback language string with the code.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;


namespace ILGame 
{
public class ConfigTipMgr : HotSingleton<ConfigTipMgr>
{
    private Dictionary<int,ConfigTipVO> dic;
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
            Dictionary<int,ConfigTipVO> mdic = new Dictionary<int,ConfigTipVO>();


             using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigTip.bin", true))))
            {
                var num = br.ReadInt32();
                for(var i=0; i<num; i++)
                {
                    var len = br.ReadInt32();
                    using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
                    {
                        ConfigTipVO vo = new ConfigTipVO();
                        vo.readFromBytes(ms);
                        vo.parse();
                        // A repeated id makes Add throw and leaves the old table in place.
                        mdic.Add(vo.id, vo);
                    }
                }
            }

            dic=mdic;
            analyse();
        }

	
	public ConfigTipVO getVO(int key)
	{
		return dic.ContainsKey(key) ? dic[key] : null;
	}

	private void analyse()
	{
    }

    public void complete()
    {
    }

    public string getTips(int code)
    {
        var vo = getVO(code);
        // Logs every requested code, whether or not a row exists.
        Zero.Log.Zero2("ConfigTipVO id ={0} ",code);
        return vo == null ? FGUIUtils.FormatStringByLangID(73054, code) : FGUIUtils.GetStringByLangID(vo.cn, true);
    }
}

}
