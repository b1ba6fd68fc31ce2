/*
 * Builds and animates one parade formation. Init reads a parade config entry and fills the
 * formation either from the configured monster library or from server parade data (family, brawl,
 * ranking or pet lists turned into converters). It then lays every cell out on a diagonal grid and
 * gives each one a UI component and an animated model from the owning window. The layoutNum field,
 * set while filling, tells the positioning step whether the first row is centred. Move tweens the
 * parent to the end point given by SetBeginAndEndPos, fires notice, speech and mid-way events off
 * a timer, and disposes the cells on arrival.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ILGame;
using FairyGUI;
using GameStone;
using Zero;
using BrinoVex;
using UI_Activitys;
using ProtoVO;

public class GuoQingGroup
{
	/// <summary>
	/// 阵型配置
	/// </summary>
	private struct FormationConfig
	{
		/// <summary>
		/// Step from one cell to the next within a row; x and y grow together, so a row runs
		/// diagonally.
		/// </summary>
		public Vector2 Interval;

		/// <summary>
		/// Added to every cell's position after the row and column offsets.
		/// </summary>
		public Vector2 BeginOffset;

		/// <summary>
		/// Cells per row; it divides the cell index into row and column, so it must be above zero.
		/// </summary>
		public int Columns;
	}

	/// <summary>
	/// One entry per grid cell, hidden cells included, in row-major order matching each cell's
	/// index.
	/// </summary>
	private	List<UIGuoQingModelData>  group = new List<UIGuoQingModelData> ();

	private GuoQingActivityWindow logicWindow;
	
	private GComponent parent;
	//起点
	private Vector2 begin = Vector2.zero;
	//终点
	private Vector2 end = Vector2.zero;

	private int groupId;

	private int groupType;

	private string notice = "";

	private int rowMax = 10;
	//第一排出现的数量
	private int layoutNum;

	private FixedTimer onceTimer;
	//计时器
	private int timeCounter;

	/// <summary>
	/// Set to Moveing by Move, to MoveInMiddle by its timer at half time, and to End once the tween
	/// finishes.
	/// </summary>
	private GuoQingGroupMoveState moveState;

	#region 属性
	public GComponent Parent
	{
		get
		{
			return parent;
		}
	}

	public int GroupId
	{
		get
		{
			return groupId;
		}
	}

	public int GroupType
	{
		get
		{
			return groupType;
		}
	}

	public string Notice
	{
		get
		{
			return notice;
		}
	}

	public GuoQingGroupMoveState MoveState
	{
		get
		{
			return moveState;
		}
	}

	#endregion
	/// <summary>
	/// 创建阵营队
	/// </summary>
	/// <param name="parent">父组件</param>
	/// <param name="groupId">被选中战报id</param>
    public void Init(GComponent parent,int groupId,GuoQingActivityWindow window, AckParadeInfo pbData = null)
    {
    	
		this.parent = parent;
		this.groupId = groupId;
		this.logicWindow = window;

		Log.Zero1("创建阵型组groupId={0}", groupId);

		// The config entry supplies the module type, the layout type, the notice text and the
		// fallback monster group.
		ConfigNationalMilitaryParadeVO vo = ConfigNationalMilitaryParadeMgr.Ins.getVO(groupId);

		groupType = vo.moduleType;

		FormationConfig type = GetFormationConfig(vo.type);

		this.layoutNum = 0;

		notice = FGUIUtils.GetStringByLangID(vo.des);

		// With no server data, module type 0, or a message of module type 0 below, the formation
		// is filled from the configured monster library instead.
		if(pbData == null || groupType == 0)
		{
			initModelData(vo.module,type);

			updateModelAndPosition(type);

			return;
		}

		PBNationalParadeFormationMessage message =  pbData.FormationInfo;

		if(message.ModuleType == 0){
			initModelData(vo.module,type);

			updateModelAndPosition(type);

			return;
		}

		List<ParadeDataConverter> list = new List<ParadeDataConverter>();

		// Only the first set flag is used, checked in the order family, brawl, ranking, pet; with
		// none set the list stays empty and no cells are built.
		if(message.FamilyMessageFlag_)
		{

			// Family parades reserve the first row for one leader cell, which
			// updateModelAndPosition then centres.
			this.layoutNum = 1;

			string familyName = "";

			int pvp = message.FamilyMessage.BattleMode;

			int count = message.FamilyMessage.FamilyInfo.Count;

			for (int i = 0; i < count; i++)
			{
				PBFamilyInfo pbFamily = message.FamilyMessage.FamilyInfo[i];

				familyName = pbFamily.SimpleInfo.FamilyName;

				ParadeDataConverter leader = new ParadeDataConverter();

				leader.Init(pbFamily.SimpleInfo);

				leader.ServerName = message.FamilyMessage.ServerName;

				leader.BattleMode = message.FamilyMessage.BattleMode;

				leader.IsLeader = true;

				leader.Contents = new List<string>();

				leader.Contents.Add( familyName);

				list.Add(leader);

				// Each member shouts the family name one character at a time, so a three-character
				// name gives three speech lines, while the leader shouts the whole name.
				for (int j = 0; j < pbFamily.Members.Count; j++)
				{
					ParadeDataConverter other = new ParadeDataConverter();

					other.Init(pbFamily.Members[j],pbFamily.SimpleInfo);

					other.ServerName = message.FamilyMessage.ServerName;
					
					other.BattleMode = message.FamilyMessage.BattleMode;

					other.Contents = SplitStringToSingleCharacters(familyName);

					list.Add(other);
				}

				Log.Zero1( "转化家族信息count={0}", list.Count);
			}

			// familyName holds the last family's name, or stays empty with no families; the hamlet
			// is looked up by the message's battle mode, and an empty hamlet name is used when
			// none matches.
			if(groupType == 1)//公会荣耀
			{
				string hamletName = "";
				
				ConfigHamletVO hamlet = ConfigHamletMgr.Ins.getVoByPvp(pvp);

				if(hamlet != null){
					hamletName = FGUIUtils.GetStringByLangID(hamlet.name);
				}

				notice = string.Format(FGUIUtils.GetStringByLangID(vo.des),hamletName, familyName);
			}
		}
		else if(message.BrawlPKMessageFlag_)
		{

			for (int i = 0; i < message.BrawlPKMessage.PetMessage.Count; i++)
			{
				PBNationalParadeFormationPetMessage pet = message.BrawlPKMessage.PetMessage[i];

				ParadeDataConverter converter = new ParadeDataConverter();
				
				converter.ServerName = message.BrawlPKMessage.ServerName;

				converter.BattleMode = message.BrawlPKMessage.BattleMode;

				converter.Init(pet);

				list.Add(converter);
			}

			Log.Zero1( "转化乱斗数据count={0}", list.Count);
		}
		else if(message.RankPKMessageFlag_)
		{
			for (int i = 0; i < message.RankPKMessage.PetMessage.Count; i++)
			{
				PBNationalParadeFormationPetMessage pet = message.RankPKMessage.PetMessage[i];
				
				ParadeDataConverter converter = new ParadeDataConverter();

				converter.ServerName = message.RankPKMessage.ServerName;

				converter.BattleMode = message.RankPKMessage.BattleMode;

				converter.Init(pet);
				
				list.Add(converter);
			}
			
			Log.Zero1( "转化排行榜数据count={0}", list.Count);
		}
		else if(message.PetMessageFlag_)
		{
			for (int i = 0; i < message.PetMessage.Count; i++)
			{
				PBNationalParadeFormationPetMessage pet = message.PetMessage[i];

				ParadeDataConverter converter = new ParadeDataConverter();
				
				converter.Init(pet);
				
				list.Add(converter);
			}

			Log.Zero1( "转化宠物或人物数据count={0}", list.Count);
		}

		// layoutNum is 1 for family data and 0 otherwise; with 0, initModelData decides for itself
		// whether the first row is centred.
		initModelData(list,layoutNum,type);

		updateModelAndPosition(type);
    }

	private void initModelData(List<ParadeDataConverter> converters,int layoutNum, FormationConfig type)
	{
		// Stores the caller's value first; in the plain case the loop below may overwrite it with
		// the first-row count.
		this.layoutNum = layoutNum;
		
		int index = 0;

		// A formation with no members (no data flag set, or a flagged list with none) builds no
		// cells. Otherwise converters[0] is reused for every empty slot until the next real entry
		// replaces it.
		if(converters.Count == 0)
		{
			return;
		}

		ParadeDataConverter converter = converters[index];

		// Rows round up so every converter gets a cell, e.g. 12 converters in 5 columns gives 3
		// rows and 15 cells, the last 3 hidden; a first row of layoutNum cells takes a row of its own.
		int row = layoutNum > 0 ? 1 + (int)Math.Ceiling((float)(converters.Count - layoutNum) / type.Columns) : (int)Math.Ceiling((float)converters.Count / type.Columns);

		for (int i = 0; i < row; i++)
		{
			for (int j = 0; j < type.Columns; j++)
			{
				// Clears the flag on the converter currently held, so a slot that gets no new
				// converter below is passed to data.Init hidden.
				converter.IsShow = false;

				UIGuoQingModelData data = new UIGuoQingModelData();

				if(i == 0)
				{
					// In a reserved first row only the first layoutNum columns get entries and the
					// rest of row 0 stays hidden, e.g. a family leader alone in column 0.
					if(j < layoutNum && index < converters.Count)//结拜表现
					{
						converter = converters[index];

						converter.IsShow = true;

						index++;
					}
					else if(layoutNum == 0 && index < converters.Count)//普通表现
					{
						// Up to a row's worth is a centred front row; more fill row 0 plainly.
						this.layoutNum = converters.Count <= type.Columns ? converters.Count : 0;

						converter = converters[index];

						converter.IsShow = true;

						index++;
					}
				}
				else if(index < converters.Count)
				{
					converter = converters[index];

					converter.IsShow = true;

					index++;
				}

				// The grid position, equal to this cell's position in group.
				converter.Index = i * type.Columns + j;
				
				data.Init(converter);

				// Each content string becomes one speech line, in order.
				if(converter.Contents != null)
				{
					for (int s = 0; s < converter.Contents.Count; s++)
					{
						data.AddSpeak(converter.Contents[s]);
					}
				}

				data.SetParent(parent);

				group.Add(data);
			}
		}
	}

	private void initModelData(int module, FormationConfig type)
	{
		// Each library row of the module becomes one formation row of type.Columns cells.
		List<ConfigNationalMilitaryParadeKuVO> list = ConfigNationalMilitaryParadeKuMgr.Ins.getGroup(module);

		for (int i = 0; i < list.Count; i++)
		{
			ConfigNationalMilitaryParadeKuVO vo = list[i];

			// A row with no monsters stops the build here; rows already added stay in group.
			if(vo.monsterId.Count == 0)
			{
				Log.Zero2("阵型组{0}没配置成员!",module);

				return;
			}

			// Default model for the row is its first monster, used in every column unless layout
			// type 10 picks one per column.
			int modelId = ConfigEnemyBaseMgr.Ins.getEnemyBaseModelId(vo.monsterId[0]);

			for (int j = 0; j < type.Columns; j++)
			{
				UIGuoQingModelData data = new UIGuoQingModelData();
				
				// Layout type 10 gives a centred front row: the first monsterId.Count columns each
				// show their own monster and the rest are hidden. For example, 3 monsters in 5
				// columns shows columns 0 to 2 and sets layoutNum to 3.
				if(vo.layoutType == 10)
				{
					if(j < vo.monsterId.Count)
					{
						layoutNum = vo.monsterId.Count;
					
						modelId = ConfigEnemyBaseMgr.Ins.getEnemyBaseModelId(vo.monsterId[j]);

						data.Init(i * type.Columns + j, modelId,true,true);
					}
					else
					{
						data.Init(i * type.Columns + j, modelId,false,false);
					}
				}
				else
				{
					data.Init(i * type.Columns + j, modelId,true);
				}

				// Every cell in the row gets the same shouts.
				for (int s = 0; s < vo.shout.Count; s++)
				{
					data.AddSpeak(FGUIUtils.GetStringByLangID(vo.shout[s]));
				}

				data.SetParent(parent);

				group.Add(data);
			}
		}
	}

	private void updateModelAndPosition(FormationConfig type)
	{
		//整个队伍左上角第一个目标的起点位置
		Vector2 topLeft = new Vector2(0, 0);

		Vector2 interval = type.Interval;

		// Offset from one row's start to the next, multiplied by the row index.
		Vector2 row = new Vector2(57, -43);

		int columns = type.Columns;
		int extraRow = layoutNum;
		//每一行超出总列数的部分
		float extraColumnOne = interval.y * (columns - 1);
		//每一行超出总列数第一个目标与出现的个数的第一个目标之间的偏移量
		float extraColumnTwo = interval.y * (extraRow - 1);
		//第一个出现的目标初始X的值
		float ofsetX = (extraColumnOne - extraColumnTwo) / 2f;
		//当前队伍位置一下边框中点位置，(x,y) ==》(右偏移的距离,下偏移的距离)
		Vector2 lowRightBorder = new Vector2(topLeft.x + interval.x * (columns - 1), topLeft.y + interval.y * (columns - 1));

		// For type 2 (interval 60, 5 columns) with 3 front cells: extraColumnOne is 240,
		// extraColumnTwo is 120, ofsetX is 60 and the corner is (240,240). borderCx is therefore
		// 60, and before BeginOffset the front cells sit at 60, 120 and 180 along the 0 to 240
		// diagonal, centred.
		float borderCx = CalculatePointCX(topLeft,lowRightBorder, ofsetX);

		for (int i = 0; i < group.Count; i++)
		{
			int curColumn = i % columns;

			int curRow = i / columns;

			float x = topLeft.x + curRow * row.x;

			float y = topLeft.y + curRow * row.y;

			// A centred first row starts at the diagonal point found above; other rows start at
			// topLeft shifted by the row offset.
			if(curRow == 0 && layoutNum > 0)//第一排
			{
				x = borderCx;

				y = ofsetX;
			}

			x += type.BeginOffset.x;

			y += type.BeginOffset.y;

			Vector2 target = new Vector2(x + interval.x * curColumn, y + interval.y * curColumn);

			UI_ComModelGuoqing item = UI_ComModelGuoqing.CreateInstance();

			UIGuoQingModelData data = group[i];

			data.SetCntModelGuoqing(item).SetPos(target);

			// Drawing order follows screen y, so cells lower down draw over higher ones.
			item.sortingOrder = (int)target.y;
			
			data.UpdateName();

			parent.AddChild(item);

			// The owning window creates the animated model inside the cell's model container, and
			// the model is stored on the cell data.
			UIModel model = logicWindow.AddAnimator((uint)data.AnimId,item.m_cnt_model);

			data.SetUIModel(model);
		}
	}

	public static List<string> SplitStringToSingleCharacters(string input)
	{
		// Splits per UTF-16 char, so each Chinese character becomes one entry; an empty string
		// yields an empty list and null throws on input.Length.
		List<string> charactersList = new List<string>();

		for (int i = 0; i < input.Length; i++)
		{
			charactersList.Add(input[i].ToString());
		}

		return charactersList;
	}

	public void SetBeginAndEndPos(Vector2 begin,Vector2 end)
	{
		this.begin = begin;

		this.end = end;

		// The parent jumps to the start point at once; end is kept as the target of Move's tween.
		parent.SetXY(begin.x,begin.y);
	}

    public void PlayAnim(AnimationType animationType,Direction dir)
    {
	    for (int i = 0; i < group.Count; i++)
		{
			group[i].PlayAnim(animationType, dir);
		}
	}

	private void StartSpeak()
	{
		for (int i = 0; i < group.Count; i++)
		{
			group[i].StartSpeak();
		}
	}

	public void Move(float during)
	{
		moveState = GuoQingGroupMoveState.Moveing;

		// during is both the tween length and the base for the timer thresholds below.
		PlayAnim((AnimationType)GuoQingModel.ANIM_TYPE_RUN, Direction.downLeft);

		if(onceTimer == null)
		{
			// The counter is compared with integer fractions of during. For example, during 16
			// gives the notice at tick 2, speech at 4 and the mid-way events at 8. Only the first
			// matching branch fires, so when truncation makes two thresholds equal the later one
			// is skipped.
			onceTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, delegate(FixedTimer ft)
			{
				timeCounter++;

				if(timeCounter == (int)(during / 8f))
				{
					//显示通知
					EventID.ACTIVITY_GUOQINGNOTICE_UPDATE.gameEventNotifyAll(notice);
				}
				else if(timeCounter == (int)(during / 2f))
				{
					moveState = GuoQingGroupMoveState.MoveInMiddle;
					
					EventID.ACTIVITY_GUOQINCLOSEGNOTICE_UPDATE.gameEventNotifyAll();

					EventID.ACTIVITY_GUOQINGGROUPMOVE_UPDATE.gameEventNotifyAll();//队伍刷新
					
				}
				else if(timeCounter == (int)(during / 4f))
				{
					StartSpeak();//说话
				}
			});
		}

		// On arrival the cells and timer are disposed before the state becomes End.
		parent.TweenMove(end,during).SetEase(EaseType.Linear).OnComplete(delegate
		{
			Dispose();
			moveState = GuoQingGroupMoveState.End;

		});

	}
	
	public void Dispose()
	{
		// A second call finds no timer and an empty group, so it does nothing more.
		if(onceTimer != null)
		{
			onceTimer.Stop();

			onceTimer = null;
		}

		for (int i = 0; i < group.Count; i++)
		{
			group[i].Dispose();
		}

		group.Clear();
	}

	//计算粗Y值得X值
	private float CalculatePointCX(Vector2 a, Vector2 b, float yC)
	{
		// 检查点A和点B的y坐标是否相同
		if (Mathf.Approximately(a.y, b.y))
		{
			// 如果yC也与点A和点B的y坐标相同，则直线是水平的，x坐标无穷大
			if (Mathf.Approximately(a.y, yC))
			{
				// With one column both points are (0,0); a single front cell gives yC 0, so this
				// branch returns 0.
				return a.x; // 或者返回一个特殊值，因为x坐标是无穷大的
			}
			// 否则，yC不在这条水平线上，返回NaN表示没有解
			return float.NaN;
		}

		// 线性插值公式计算x坐标
		return a.x + (yC - a.y) * (b.x - a.x) / (b.y - a.y);
	}

	/// <summary>
	/// 获得列表类型配置
	/// </summary>
	/// <param name="type">布局类型</param>
	/// <returns></returns>
	private FormationConfig GetFormationConfig(int type)
	{
		FormationConfig value;
		// Any unlisted type gets the same settings as type 1.
		switch (type)
		{
			case 1:
			{
				value = new FormationConfig
				{
					Interval = new Vector2(40f, 40f),
					Columns = 10,
					BeginOffset = new Vector2(-27f, -27f)
				};
				break;
			}
			case 2:
			{
				value = new FormationConfig
				{
					Interval = new Vector2(60f, 60f),
					Columns = 5,
					BeginOffset = new Vector2(27f, 27f)
				};
				break;
			}
			case 3:
			{
				value = new FormationConfig
				{
					Interval = new Vector2(50f, 50f),
					Columns = 7,
					BeginOffset = new Vector2(0f, 0f)
				};
				break;
			}
			case 4:
			{
				// A single file: one cell per row, so each entry starts a new row.
				value = new FormationConfig
				{
					Interval = new Vector2(50f, 50f),
					Columns = 1,
					BeginOffset = new Vector2(0f, 0f)
				};
				break;
			}
			default:
			{
				value = new FormationConfig
				{
					Interval = new Vector2(40f, 40f),
					Columns = 10,
					BeginOffset = new Vector2(-27f, -27f)
				};
				break;
			}
		}

		return value;
	}
}
