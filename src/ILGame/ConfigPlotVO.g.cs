using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
/// <summary>
/// 动态剧情
/// </summary>
public class ConfigPlotVO  : ConfigVOBase
{
		
	/// <summary>
	/// 对话ID
	/// </summary>
	public  int ID;
		
	/// <summary>
	/// 剧情组
	/// </summary>
	public  int groupId;
		
	/// <summary>
	/// 左边的名字
	/// </summary>
	public  int nPCLeftname;
		
	/// <summary>
	/// 右边的名字
	/// </summary>
	public  int nPCRightname;
		
	/// <summary>
	/// 剧情类型
	/// </summary>
	public  int plotType;
		
	/// <summary>
	/// 背景（资源）
	/// </summary>
	public  string background;
		
	/// <summary>
	/// 背景特效
	/// </summary>
	public  int backgroundEffect;
		
	/// <summary>
	/// 播放时间
	/// </summary>
	public  int time;
		
	/// <summary>
	/// 响应时间
	/// </summary>
	public  int responseTime;
		
	/// <summary>
	/// 左边立绘
	/// </summary>
	public  int leftRes;
		
	/// <summary>
	/// 右边立绘
	/// </summary>
	public  int rightRes;
		
	/// <summary>
	/// 左边特效
	/// </summary>
	public  int leftEffect;
		
	/// <summary>
	/// 右边特效
	/// </summary>
	public  int rightEffect;
		
	/// <summary>
	/// 文案
	/// </summary>
	public  int talkingText;
		
	/// <summary>
	/// 剧情配音
	/// </summary>
	public  string sound;
		
	/// <summary>
	/// 配音类型
	/// </summary>
	public  int soundType;
		
	/// <summary>
	/// 实际目的（1自动 任务完成）
	/// </summary>
	public List<List<int>> guideUseValue = null;
	
	
	public void readFromBytes (BinaryReader br) {
		ID = br.ReadInt32();
		groupId = br.ReadInt32();
		nPCLeftname = br.ReadInt32();
		nPCRightname = br.ReadInt32();
		plotType = br.ReadInt32();
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			background = System.Text.Encoding.UTF8.GetString(b);
		}
		backgroundEffect = br.ReadInt32();
		time = br.ReadInt32();
		responseTime = br.ReadInt32();
		leftRes = br.ReadInt32();
		rightRes = br.ReadInt32();
		leftEffect = br.ReadInt32();
		rightEffect = br.ReadInt32();
		talkingText = br.ReadInt32();
		{
			var v = br.ReadInt16();
			var b = br.ReadBytes(v);
			sound = System.Text.Encoding.UTF8.GetString(b);
		}
		soundType = br.ReadInt32();
		{
			var count = br.ReadInt16();
			guideUseValue = new List<List<int>>();
			for (int i = 0; i < count; i++) {
				var v0 = new List<int>();
				guideUseValue.Add(v0);
				var c0 = br.ReadInt16();
				for (int j = 0; j < c0; j++) {
					var v1 = br.ReadInt32();
					v0.Add(v1);
				}
			}
		}
	}

	/// <summary>
	/// 解析
	/// </summary>
	public void parse () {
		parseExt();
	}

	private void parseExt () {
	}
}

}
