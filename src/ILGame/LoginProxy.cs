/*
 * Runs the client side of the game-server login and role flow, plus several character-setting
 * messages, over the TcpGame connection. Init binds numeric message ids to the Res handlers and
 * Destroy unbinds them by id. Each Req method builds a protobuf request and sends it in one of
 * three ways: serialized with a numeric id through TcpNetworkMgr, through NetUtil.Send with a
 * PBProtocol value, or through the base Send. Each reply arrives as a ByteBuf, is deserialized,
 * and becomes updates to singleton models such as PlayerModel, AccountModel and SettingModel, or
 * error tips, window changes or broadcast events. The role list reply either logs in the first
 * role or opens role creation; the name-check reply moves on to the birth window, and the
 * create-role reply either restarts creation or flags a new role. The proxy keeps no fields of its
 * own, so all shared state lives in those singletons.
 */
using System;
using GameStone;
using System.Collections.Generic;
using BrinoVex;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using Zero;

namespace ILGame
{
	public class LoginProxy : BaseProxy
	{
		/// <summary>
		/// Each Add binds one message id on the TcpGame channel to a handler. Most request methods
		/// send on the id just below their reply handler's, for example ReqRoleLogin sends 115 and
		/// ResRoleLogin is bound to 116.
		/// </summary>
		public override void Init()
		{
			Add(TcpType.TcpGame, 101, new Action<ByteBuf>(ResLogin));

			Add(TcpType.TcpGame, 116, new Action<ByteBuf>(ResRoleLogin));
			
			Add(TcpType.TcpGame, 140, new Action<ByteBuf>(ResEnterGame));
			
			Add(TcpType.TcpGame, 103, new Action<ByteBuf>(ResRandName));
			
			Add(TcpType.TcpGame, 114, new Action<ByteBuf>(ResRoleListInfo));
			
			Add(TcpType.TcpGame, 150, new Action<ByteBuf>(ResPlayerInfo));
			
			Add(TcpType.TcpGame, 107, new Action<ByteBuf>(ResValidName));
			
			Add(TcpType.TcpGame, 105, new Action<ByteBuf>(ResCreateRole));
			
			Add(TcpType.TcpGame, 911, new Action<ByteBuf>(ResLoginMap));

			Add(TcpType.TcpGame, 157, new Action<ByteBuf>(ResModifyName));
			Add(TcpType.TcpGame, 153, new System.Action<ByteBuf>(ResAddPoint));
			Add(TcpType.TcpGame, 119, new Action<ByteBuf>(ResRoleDelete));
			Add(TcpType.TcpGame, 162, new Action<ByteBuf>(ResAutoPointMultiple));
			Add(TcpType.TcpGame, 159, new Action<ByteBuf>(ResAutoPointOpen));
			Add(TcpType.TcpGame, 161, new Action<ByteBuf>(ResAutoPointRest));

			Add(TcpType.TcpGame, 110, new Action<ByteBuf>(serverNoticeGameOut));
			Add(TcpType.TcpGame, 120, new Action<ByteBuf>(onAckServiceTime));
			Add(TcpType.TcpGame, 3922, new Action<ByteBuf>(ResAckPracticePage));
			Add(TcpType.TcpGame, 169, new Action<ByteBuf>(ResAckTitleInfo));
			Add(TcpType.TcpGame, 3923, new Action<ByteBuf>(ResAckPracticeLvUp));
			Add(TcpType.TcpGame, 172, new Action<ByteBuf>(ResPointInfo));
			Add(TcpType.TcpGame, 174, new Action<ByteBuf>(ResSxPoint));
			Add(TcpType.TcpGame, 176, new Action<ByteBuf>(ResAdPoint));
			Add(TcpType.TcpGame, 178, new Action<ByteBuf>(ResPointName));
			Add(TcpType.TcpGame, 7503, new Action<ByteBuf>(ResAckVoteNotice));
			Add(TcpType.TcpGame, 7501, new Action<ByteBuf>(ResAckPlayerVoteInfo));
			Add(TcpType.TcpGame, 196, new Action<ByteBuf>(ResAckSettingAutoAddPoint));
		}
		
		/// <summary>
		/// Unbinds handlers by channel and id, mirroring the Add calls in Init. When a handler is
		/// added there, give it a matching Remove here.
		/// </summary>
		public override void Destroy()
		{
			Remove(TcpType.TcpGame, 101);
			
			Remove(TcpType.TcpGame, 140);
			
			Remove(TcpType.TcpGame, 103);
			
			Remove(TcpType.TcpGame, 150);
			
			Remove(TcpType.TcpGame, 107);
			
			Remove(TcpType.TcpGame, 105);
			
			Remove(TcpType.TcpGame, 911);
			
			Remove(TcpType.TcpGame, 116);
			
			Remove(TcpType.TcpGame, 157);
			Remove(TcpType.TcpGame, 153);
			Remove(TcpType.TcpGame, 119);
			
			Remove(TcpType.TcpGame, 162);
			Remove(TcpType.TcpGame, 159);
			Remove(TcpType.TcpGame, 161);
			
			Remove(TcpType.TcpGame, 110);
			Remove(TcpType.TcpGame, 120);
			Remove(TcpType.TcpGame, 3922);
			Remove(TcpType.TcpGame, 3923);
			Remove(TcpType.TcpGame, 172);
			Remove(TcpType.TcpGame, 174);
			Remove(TcpType.TcpGame, 176);
			Remove(TcpType.TcpGame, 178);
			Remove(TcpType.TcpGame, 7501);
			Remove(TcpType.TcpGame, 7503);
			Remove(TcpType.TcpGame, 196);
		}
		
		

		public void ReqClientQuit()
		{
			// The log text is fixed; the request itself carries no fields.
			Log.Zero1("通知服务器退出游戏!!!!!!!!!!!!!!!");
			
			ReqClientQuit req = new ReqClientQuit();
			
			// Unlike most requests here, this goes out through NetUtil with a PBProtocol value
			// rather than a numeric id.
			NetUtil.Send(PBProtocol.ReqClientQuit, req);
		}
		
		
		/// <summary>
		/// Called by ResRoleListInfo with the first listed role and the account username, so a
		/// player with existing roles logs in without choosing.
		/// </summary>
		public void ReqRoleLogin(int roleId, string name)
		{
			ReqRoleLogin req = new ReqRoleLogin
			{
				RoleId = roleId,

				UserName = name,
			};

			var buffer = ProtobufSerializer.Serialize(115, false, req);
			
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}

		
		
		void ResRoleLogin(ByteBuf buffer)
		{
			var result = buffer.HotDeserializer<AckRoleLogin>();

			// A zero code means success and needs no handling here; only failures are reported.
			if (result.Code != 0)
			{
				if (result.Code == 18)
				{
					//封停状态

					string showTip = "";
					
					// A BanTime of -1 selects a message with no duration. Any other value is
					// formatted with all time parts and appended to a different message.
					if (result.BanTime == -1)
					{
						showTip = FGUIUtils.GetStringByLangID(71266);
					}
					else
					{
						showTip = FGUIUtils.GetStringByLangID(71265) + Utils.TimeFormat(result.BanTime, Utils.TimeFormatFlags.All);
					}

					// The confirm callback is empty, so closing the notice only dismisses it.
					HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(showTip, FGUIUtils.FormatStringByLangID(73047), () => { });

				} else
				{
					
					HotSingleton<TipsMgr>.Ins.ShowErrorTips(result.Code);
				}

				
			}

			

		}
		
		public void ReqAddPoint(int vit, int str, int tgh, int dex)
		{
			// During battle nothing is sent; the player sees tip 70011 instead.
			if (HotSingleton<SettingModel>.Ins.returnIsBattle())
			{
				HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70011);
				return;
			}

			ReqAddPoint req = new ReqAddPoint
			{
				Vit = vit,
				Str = str,
				Tgh = tgh,
				Dex = dex
			};

			var buffer = ProtobufSerializer.Serialize(152, false, req);
			
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}

		public void ResAddPoint(ByteBuf buffer)
		{
			AckAddPoint result = buffer.HotDeserializer<AckAddPoint>();

			// The reply's content is not inspected. Every reply triggers a fresh attribute request
			// for the player's attribute type list, so the display picks up the new points.
			HotSingleton<ProxyMgr>.Ins.thingProxy.ReqRoleAttris(HotSingleton<PlayerModel>.Ins.PlayerData.mAttrisTypeList);
		}
		
		public void ReqModifyName(string name, int itemConfigId)
		{
			
			ReqModifyNickName req = new ReqModifyNickName();
			// Enter characters are filtered before sending, so the server never receives them.
			req.Name = Utils.FilterEnterChar(name);

			req.ItemConfigId = itemConfigId;

			var buffer = ProtobufSerializer.Serialize(156, false, req);

			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}
		
		public void ResModifyName(ByteBuf buffer)
		{
		
			var result = buffer.HotDeserializer<AckModifyNickName>();
			
		
			// On success the SDK is told about the rename, listeners refresh role info, and the
			// rename window closes if it is still open.
			if (result.Code == 0)
			{
				HotSingleton<SDKManager>.Ins.SubmitData(CatPlayUserType.TYPE_UPDATE_NAME);

				EventID.ROLE_UPDATE_ROLEINFO.gameEventNotifyAll();

				if (Singleton<WindowManager>.Instance.IsOpenWindow<ChangeNameWindow>())
				{
					
					Singleton<WindowManager>.Instance.Close<ChangeNameWindow>();
				}
			}
			else
			{
				HotSingleton<TipsMgr>.Ins.ShowErrorTips(result.Code);
			}
		
		}
		

		void ResLogin(ByteBuf buffer)
		{
			var result = buffer.HotDeserializer<AckLogin>();

			int code = result.Code;

			int status = result.Status;

			long timeStamp = result.TimeStamp;

			// The server id and server time are stored before the code is checked, so they are
			// kept even when the login reply reports a failure.
			HotSingleton<PlayerModel>.Ins.LoginedServerId = result.ServerId;

			HotSingleton<ZeroTimerManager>.Ins.SetServiceTime(result.TimeStamp);

			Log.Zero2("服务端登录成功");
			Log.Zero2("[ProcessLoginCallback] code={0}   status={1}  time={2}", code, status, timeStamp);


			// Only positive codes open the notice. Zero and negative codes fall through silently.
			if (code > 0)
			{
				// The code is formatted into the message text. Confirming logs out through the SDK
				// so the player can log in again.
				HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(FGUIUtils.FormatStringByLangID(73056, code),
					FGUIUtils.GetStringByLangID(10008), () =>
					{
						//重登游戏【点击后】
						HotSingleton<SDKManager>.Ins.LoginOut();
					});
			}
		}
		
		
		void ResEnterGame(ByteBuf buffer)
		{
			// The reply body is not read; its arrival alone signals entry.
			EventID.ROLE_ENTER_GAME.gameEventNotifyAll();
			Log.Zero1("------ResEnterGame------EventID.ROLE_ENTER_GAME.gameEventNotifyAll();");
		}
		
		
		public void ReqRandName()
		{
			ReqRandName req = new ReqRandName();

			var buffer = ProtobufSerializer.Serialize(102, false, req);
			
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}


		void ResRandName(ByteBuf buffer)
		{
			AckRandName result = buffer.HotDeserializer<AckRandName>();

			// Clearing before AddRange means RandNames holds only the latest batch from the
			// server.
			HotSingleton<AccountModel>.Ins.RandNames.Clear();

			HotSingleton<AccountModel>.Ins.RandNames.AddRange(result.Names);

			EventID.ROLE_CREATE_RANDNAME.gameEventNotifyAll();
		}
		
		public void ReqValidName()
		{
			ReqValidName req = new ReqValidName();
			
			// Sends the nickname already stored in AccountModel, so the caller must set NickName
			// first.
			req.Name = HotSingleton<AccountModel>.Ins.NickName;

			var buffer = ProtobufSerializer.Serialize(106, false, req);
			
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}

		void ResValidName(ByteBuf buffer)
		{
			AckValidName result = buffer.HotDeserializer<AckValidName>();

			if (result.Code != 0)
			{
				HotSingleton<TipsMgr>.Ins.ShowErrorTips(result.Code);
				return;
			}

			// Passing validation moves the player from the detailed creation window to the birth
			// window, where BirthMapId is chosen before ReqCreateRole.
			Singleton<WindowManager>.Instance.Close<CreateDetailedNewWindow>();	
			
			Singleton<WindowManager>.Instance.Open<BirthWindow>();
		
		}
		

		void ResRoleListInfo(ByteBuf buffer)
		{
			AckPlayerList result = buffer.HotDeserializer<AckPlayerList>();
			// The list is stored first and then read back from the model, so the branch below sees
			// whatever SetRoleList kept.
			GlobalMgr.playerModel.SetRoleList(result.PlayList);
			Log.Zero2("下发角色列表++++++" + result.PlayList.Count);
			
			List<PBSimplePlayerInfo> list = GlobalMgr.playerModel.GetRoleList();
			
			// With at least one role, index 0 is logged in automatically. A null or empty list
			// swaps the login window for role creation.
			if (list != null && list.Count > 0)
			{
				//请求默认角色登录
				GlobalMgr.proxyMgr.loginProxy.ReqRoleLogin(list[0].RoleId, HotSingleton<AccountModel>.Ins.LoginResultInfo.username);
			}
			else
			{
				Singleton<WindowManager>.Instance.Close<LoginWindow>();	
				
				Singleton<WindowManager>.Instance.Open<CreateNewWindow>();
			}
			
		}
		
		public void ReqCreateRole()
		{
			ReqCreatePlayer req = new ReqCreatePlayer();

			// The filtered name is written back to AccountModel, so the stored nickname matches
			// the one sent.
			HotSingleton<AccountModel>.Ins.NickName = Utils.FilterEnterChar(HotSingleton<AccountModel>.Ins.NickName);

			req.NickName = HotSingleton<AccountModel>.Ins.NickName;

			req.Model = HotSingleton<AccountModel>.Ins.ModelId;

		

			ConfigRoleModelVO skinStyle = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(HotSingleton<AccountModel>.Ins.ModelId);

			// Without a model config, eye, nose and mouth stay unset. Otherwise each is a random
			// entry from its list, with Rnd given the list count as upper bound.
			if (skinStyle != null)
			{
				req.Eye = skinStyle.eye[Utils.Rnd(0, skinStyle.eye.Count)];
				// The head value is fixed and does not depend on the model.
				req.Head = "head_999999";
				req.Nose = skinStyle.nose[Utils.Rnd(0, skinStyle.nose.Count)];
				req.Mouth = skinStyle.mouth[Utils.Rnd(0, skinStyle.mouth.Count)];
			}

			
		

			// The attribute dictionary must contain all eight keys read below; the Dictionary
			// indexer throws KeyNotFoundException on any missing one.
			Dictionary<int, int> roleInfo = HotSingleton<AccountModel>.Ins.GetBaseAttributes().AttrisDic;

			req.Vit = roleInfo[ConfigDefinitionVO.vit];

			req.Str = roleInfo[ConfigDefinitionVO.str];

			req.Tgh = roleInfo[ConfigDefinitionVO.tgh];

			req.Dex = roleInfo[ConfigDefinitionVO.dex];

			req.Earth = roleInfo[ConfigDefinitionVO.earth];

			req.Water = roleInfo[ConfigDefinitionVO.water];

			req.Fire = roleInfo[ConfigDefinitionVO.fire];

			req.Wind = roleInfo[ConfigDefinitionVO.wind];

			// The birth position table must contain the current BirthMapId, or this indexer throws
			// before anything is sent.
			BirthPos birthPosVO = HotSingleton<ConfigAllControlMgr>.Ins.GetBirthPosDic()[HotSingleton<AccountModel>.Ins.BirthMapId];

			req.MapId = birthPosVO.mapid;
			req.X = birthPosVO.x;
			req.Y = birthPosVO.y;

			var buffer = ProtobufSerializer.Serialize(104, false, req);

			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}
		
		public void ReqRoleDelete(int roleId)
		{
			ReqDelPlayer req = new ReqDelPlayer();

			req.Id = roleId;

			var buffer = ProtobufSerializer.Serialize(118, false, req);
	
			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
			
		}


		void ResRoleDelete(ByteBuf buffer)
		{
			AckDelPlayer result = buffer.HotDeserializer<AckDelPlayer>();
			
			Log.log("删除角色返回");

			// Success only broadcasts ROLE_PLAYER_DEL; listeners are expected to update the role
			// list.
			if (result.Code == 0)
			{
				EventID.ROLE_PLAYER_DEL.gameEventNotifyAll();
			}
			else
			{
				HotSingleton<TipsMgr>.Ins.ShowErrorTips(result.Code);
			}
			
		}

		void ResCreateRole(ByteBuf buffer)
		{
			AckCreatePlayer result = buffer.HotDeserializer<AckCreatePlayer>();
			
			// On failure the birth window closes and CreateNewWindow reopens, restarting creation
			// from the start.
			if (result.Code != 0)
			{
				HotSingleton<TipsMgr>.Ins.ShowErrorTips(result.Code);

				Singleton<WindowManager>.Instance.Close<BirthWindow>();
				
				Singleton<WindowManager>.Instance.Open<CreateNewWindow>(); 
				
				return;
			}
			else
			{
				HotSingleton<PlayerModel>.Ins.IsNewCreateRole = true;
				//这里必须赋值给玩家数据否则后续icon显示有误
				HotSingleton<PlayerModel>.Ins.PlayerData.Birthplace = HotSingleton<AccountModel>.Ins.BirthMapId;
				// The SDK receives the role id, name, level and server fields from the server's
				// reply, not from local data.
				HotSingleton<SDKManager>.Ins.SubmitData(CatPlayUserType.TYPE_CREATE_ROLE, result.RoleId, result.RoleName,
					result.Level, result.ServerId, result.ServerName);
			}
		}
		
		void ResPlayerInfo(ByteBuf buffer)
		{

			AckInitPlayerInfo result = buffer.HotDeserializer<AckInitPlayerInfo>();
			
			Log.Zero2($"登录收到信息====名字：{result.Playinfo.RoleName}  阵容:{result.Playinfo.ChiefId}");

			Log.Zero1("------ResPlayerInfo------AckInitPlayerInfo;");

			// The model is updated before the enter-server SDK report is submitted.
			GlobalMgr.playerModel.Update(result.Playinfo);

			HotSingleton<SDKManager>.Ins.SubmitData(CatPlayUserType.TYPE_ENTER_SERVER);
		}
		
		/// <summary>
		/// 进入地图协议返回
		/// </summary>
		/// <param name="buffer"></param>
		void ResLoginMap(ByteBuf buffer)
		{
			AckBirthPos result = buffer.HotDeserializer<AckBirthPos>();
			// A failed map entry is only logged; nothing else reacts to it here.
			if (result.Code != 0)
			{
				Log.Yellow("数据验证不通过，进入地图失败");
			}
		}

		void ResAutoPointMultiple(ByteBuf buffer)
		{
			// Deserialized through HotProtobufSerializer directly rather than the HotDeserializer
			// extension used elsewhere.
			var result = BrinoVex.HotProtobufSerializer.Deserialize<AckAutoPointConfig>(buffer);

			Dictionary<int, int> dic = new Dictionary<int, int>();

			// Dictionary.Add throws if AttrKey repeats. For example, pairs (1,3) and (2,1) become
			// {1:3, 2:1}.
			foreach (var kv in result.Attributes)
			{
				dic.Add(kv.AttrKey, kv.AttrValue);
			}

			HotSingleton<PlayerModel>.Ins.CurAutoAddPointId = result.ConfigId;
			
			// A new dictionary replaces the old one, so keys missing from this reply are dropped.
			HotSingleton<PlayerModel>.Ins.MyAutoAddPointDic = dic;
			
			
			EventID.ROLE_AUTO_ADD_POINT.gameEventNotifyAll();
		}

		/// <summary>
		/// Every argument defaults to 0, so callers may pass only the config id. Like ReqAddPoint,
		/// this is refused during battle.
		/// </summary>
		public void ReqAutoPointOpen(int id = 0, int vit = 0, int str = 0, int tgh = 0, int dex = 0)
		{
			if (HotSingleton<SettingModel>.Ins.returnIsBattle())
			{
				HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70011);
				return;
			}

			ReqAutoPointOpen req = new ReqAutoPointOpen();
			req.ConfigId = id;
			req.Vit = vit;
			req.Str = str;
			req.Tgh = tgh;
			req.Dex = dex;

			var buffer = ProtobufSerializer.Serialize(158, false, req);

			// Sent through the base class Send instead of TcpNetworkMgr directly.
			Send(TcpType.TcpGame, buffer);
		}

		void ResAutoPointOpen(ByteBuf buffer)
		{
			var result = buffer.HotDeserializer<AckAutoPointOpen>();

			if (result.Code == 0)
			{
				// Only on success are attributes re-requested, to refresh the allocated points.
				HotSingleton<ProxyMgr>.Ins.thingProxy.ReqRoleAttris(HotSingleton<PlayerModel>.Ins.PlayerData.mAttrisTypeList);
			}
		}

		public void ReqAutoPointRest()
		{
			ReqAutoPointRest req = new ReqAutoPointRest();
			
			var buffer = ProtobufSerializer.Serialize(160, false, req);
			
			Send(TcpType.TcpGame, buffer);
		}

		void ResAutoPointRest(ByteBuf buffer)
		{
			var result = buffer.HotDeserializer<AckAutoPointRest>();

			if (result.Code == 0)
			{
			}
		}

		void serverNoticeGameOut(ByteBuf buffer)
		{
			var result = buffer.HotDeserializer<AckDisconnect>();
			
			Zero.Log.ZeroError("服务器通知下线！！！");
			
			// The guide is closed before any notice appears, whichever branch follows.
			HotSingleton<GuideManager>.Ins.OnLogoutBack();   //断开服务器时关闭引导   
			
			// When CodeFlag_ is set and the code is positive, the text comes from the tip config
			// for that code. Otherwise the server's Msg is used, or tip 73057 if Msg is null or
			// empty.
			if (result.CodeFlag_ && result.Code > 0)
			{
				string content = HotSingleton<ConfigTipMgr>.Ins.getTips(result.Code);

				// Both callbacks log out, so every way of dismissing the notice ends the session.
				HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(content, FGUIUtils.FormatStringByLangID(73000), () =>
				{
					HotSingleton<SDKManager>.Ins.LoginOut();
				}, () =>
				{
					HotSingleton<SDKManager>.Ins.LoginOut();
				});
			}
			else
			{
				string showTip = result.Msg;
				
				if (string.IsNullOrEmpty(showTip))
				{
					showTip = FGUIUtils.FormatStringByLangID(73057);
				}
				
                HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(showTip, FGUIUtils.FormatStringByLangID(73000), () =>
                {
                    HotSingleton<SDKManager>.Ins.LoginOut();
                }, () =>
                {
                    HotSingleton<SDKManager>.Ins.LoginOut();
                });
				
			}
			
			// The network manager is destroyed right after the notice opens, without waiting for
			// the player to respond.
			HotSingleton<TcpNetworkMgr>.Ins.Destroy();
			
			
		}
		
		
		void onAckServiceTime(ByteBuf buffer)
		{
			var resp = buffer.HotDeserializer<AckServiceTime>();
			
			// Stored with SetServiceTimeMs, unlike ResLogin, which uses SetServiceTime.
			HotSingleton<ZeroTimerManager>.Ins.SetServiceTimeMs(resp.TimeStamp);
			
			// The conversion to DateTime is only for editor logging; it changes no state.
			if (PathUtils.IsEditor)
			{
				DateTime dateTime = Utils.StampToDateTime(resp.TimeStamp);
			
				Log.Zero2("当前服务器时间：" + dateTime.ToString());
			}
			
		}
		
		public void ReqBackgroundSwitching(int state)
		{
			ReqBackgroundSwitching req = new ReqBackgroundSwitching();

			// The state value is passed through unchanged.
			req.State = state;

			NetUtil.Send(PBProtocol.ReqBackgroundSwitching, req);
		}
		
		
		//请求修炼升级信息
		public void ReqPracticePage()
		{
			ReqPracticePage req = new ReqPracticePage();
			
			Log.Zero1("请求修炼升级信息");

			// The practice and later requests pass true as the serializer flag, while the login
			// requests pass false.
			var buffer = ProtobufSerializer.Serialize(3920, true, req);

			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}
		//请求修炼升级
		public void ReqPracticeLvUp(bool upAll,bool useUpProp,int propId,int configId)
		{
			ReqPracticeLvUp req = new ReqPracticeLvUp();
			req.UpAll = upAll;
			req.UseUpProp = useUpProp;
			req.PropId = propId;
			req.ConfigId = configId;
			
			Log.Zero1("请求修炼升级升级"+"upAll="+ upAll+" useUpProp="+ useUpProp+" propId="+ propId+" configId"+ configId);

			var buffer = ProtobufSerializer.Serialize(3921, true, req);

			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}

		//请求修炼升级返回
		void ResAckPracticePage(ByteBuf buffer)
		{
			AckPracticePage result = buffer.HotDeserializer<AckPracticePage>();

			Log.Zero1("修的修炼升级回调");
			
			// The open check uses the name string "PracticeWindow" while Open uses the type, so
			// both must name the same window. An open window gets the data through an event;
			// otherwise the window opens with the data.
			if (Singleton<WindowManager>.Instance.IsOpenWindow("PracticeWindow"))
			{
				EventID.Role_PracticeUpdate.gameEventNotifyAll(result);
			}
			else
			{
				Singleton<WindowManager>.Instance.Open<PracticeWindow>(result);
			}
		}
		
		//请求修炼升级升级返回
		void ResAckPracticeLvUp(ByteBuf buffer)
		{
			AckPracticeLvUp result = buffer.HotDeserializer<AckPracticeLvUp>();
			
			Log.Zero1("收到升级回调result=" + result.Code );

			// A breach result with code 0 or 2021 is broadcast as a break event and shows no error
			// tip, even for 2021.
			if (result.IsBreach)
			{
				 if (result.Code == 0||result.Code==2021)
				 {
					 EventID.Role_PracticeUpdate_Break.gameEventNotifyAll(result);
					 return;
				 }
			}

			// Any other non-zero code shows an error tip. A successful non-breach result does
			// nothing here.
			if (result.Code != 0)
			{
				HotSingleton<TipsMgr>.Ins.ShowErrorTips(result.Code);
			}
		}
		
		void ResAckTitleInfo(ByteBuf buffer)
		{
			var result = buffer.HotDeserializer<AckTitleInfo>();

			HotSingleton<PlayerModel>.Ins.setTitleDic(result);
		}
		
		public void ReqWearTitle(int op,int wearType)
		{
			ReqWearTitle req = new ReqWearTitle();

			// The op argument is sent as TitleId.
			req.TitleId = op;

			req.WearType = wearType;
			
			Log.Zero1("请求装备称号");

			var buffer =  ProtobufSerializer.Serialize(170, true, req);

			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}
		
		public void ReqPointInfo()
		{
			ReqPointInfo req = new ReqPointInfo();
			
			Log.Zero1("请求配点方案");

			var buffer =  ProtobufSerializer.Serialize(171, true, req);

			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}
		
		public void ResPointInfo(ByteBuf buffer)
		{
			Log.Zero1("返回配点方案数据");
			var result = buffer.HotDeserializer<AckPointInfo>();
			HotSingleton<PlayerModel>.Ins.SetStrategies(result);
		}
		
		/// <summary>
		/// Element arguments reach the request only for status 1 or 2. With status 0, passing earth
		/// 5 still leaves Earth unset.
		/// </summary>
		public void ReqSxPoint(int id,int status,int earth = 0, int water = 0, int wind = 0,int fire = 0)
		{
			ReqSxPoint req = new ReqSxPoint();

			// The id is sent as SxUsed, naming the scheme to use.
			req.SxUsed = id;
			
			req.Status = status;

			// Element values are filled in only when status is 1 or 2 (unlock, or take with values).
			// For other statuses they are left unset in the request.
			if (status == 1 || status == 2)
			{
				req.Earth = earth;
				req.Water = water;
				req.Wind = wind;
				req.Fire = fire;
			}

			Log.Zero1("请求启用四行方案id="+id.ToString());;

			var buffer =  ProtobufSerializer.Serialize(173, true, req);

			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}
		
		public void ResSxPoint(ByteBuf buffer)
		{
			AckSxPoint result = buffer.HotDeserializer<AckSxPoint>();
			// The code is logged whatever its value; the tip appears only on failure.
			if (result.Code != 0)
			{
				HotSingleton<TipsMgr>.Ins.ShowErrorTips(result.Code);
			}
			Log.Zero1("返回启用四行方案result.Code=" + result.Code);
		}
		
		public void ReqAdPoint(int id,int status)
		{
			ReqAdPoint req = new ReqAdPoint();

			// The id is sent as AdUsed.
			req.AdUsed = id;
			
			req.Status = status;

			Log.Zero1("请求启用配点方案id="+id.ToString());;

			var buffer =  ProtobufSerializer.Serialize(175, true, req);

			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}
		
		public void ResAdPoint(ByteBuf buffer)
		{
			AckAdPoint result = buffer.HotDeserializer<AckAdPoint>();
			if (result.Code != 0)
			{
				HotSingleton<TipsMgr>.Ins.ShowErrorTips(result.Code);
			}
			Log.Zero1("返回启用配点方案result.Code=" + result.Code);
		}
		
		public void ReqPointName(int id,string name)
		{
			ReqPointName req = new ReqPointName();

			// The id is sent as Index.
			req.Index = id;
			
			req.PointName = name;
			
			Log.Zero1("请求修改方案名字id={0},name={1}",id, name);;

			var buffer =  ProtobufSerializer.Serialize(177, true, req);

			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}
		
		public void ResPointName(ByteBuf buffer)
		{
			AckPointName result = buffer.HotDeserializer<AckPointName>();
			if (result.Code != 0)
			{
				HotSingleton<TipsMgr>.Ins.ShowErrorTips(result.Code);
			}
			Log.Zero1("返回修改名字结果result.Code=" + result.Code);
			// Only on success do listeners hear of the name change, so they can refresh the plan
			// names.
			if (result.Code == 0)
			{
				EventID.Plan_Change_Name_Res.gameEventNotifyAll();
			}
			
		}
		
		/// <summary>
		/// opList must not be null, since its Count is read unconditionally. A null
		/// specificOptionList is skipped.
		/// </summary>
		public void ReqVoteNotice(int id, string content, List<int> opList, List<int> specificOptionList = null, int voteType = -1)
		{
			ReqVoteNotice req = new ReqVoteNotice();
			req.ConfigId = id;
			req.Idea = content;
			
			// With the default of -1, VoteType is left unset in the request.
			if (voteType >= 0)
			{
				req.VoteType = voteType;
			}

			// Elements are copied one by one into the request's repeated option field.
			for (int i = 0; i < opList.Count; i++)
			{
				req.Option.Add(opList[i]);
			}

			if (specificOptionList != null)
			{
				for (int i = 0; i < specificOptionList.Count; i++)
				{
					req.SpecificOption.Add(specificOptionList[i]);
				}
			}

			Log.Zero1("请求投票通知id={0},content={1},opList={2}", id, content, opList);;

			var buffer =  ProtobufSerializer.Serialize(7502, true, req);

			HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
		}
		
		public void ResAckVoteNotice(ByteBuf buffer)
		{
			AckVoteNotice result = buffer.HotDeserializer<AckVoteNotice>();
			// The whole reply is broadcast; the log records Succeed despite its Code label.
			EventID.Notice_Vote_Result.gameEventNotifyAll(result);

			Log.Zero1("返回投票通知result.Code=" + result.Succeed);
		}
		
		public void ResAckPlayerVoteInfo(ByteBuf buffer)
		{
			AckPlayerVoteInfo result = buffer.HotDeserializer<AckPlayerVoteInfo>();
			
			// Only the first entry's config type decides where the reply is stored. Type 2 goes to
			// LastVoteInfo and type 3 to HefuLastVoteInfo. An empty list or any other type stores
			// nothing.
			if (result.VoteInfo.Count>0 && HotSingleton<ConfigFeatureTeasersMgr>.Ins.getVO(result.VoteInfo[0].ConfigId).type==2) //类型为2 说明是公告类型
			{
				   HotSingleton<SettingModel>.Ins.LastVoteInfo = result;
			}else  if ( result.VoteInfo.Count>0 && HotSingleton<ConfigFeatureTeasersMgr>.Ins.getVO(result.VoteInfo[0].ConfigId).type==3)  //类型为合服投票类型
			{
				   HotSingleton<SettingModel>.Ins.HefuLastVoteInfo = result;
			}
			// The update event fires whether or not anything was stored.
			EventID.Notice_Vote_Update.gameEventNotifyAll(result);
			Log.Zero1("返回玩家投票信息!!!");
		}
		
		public void ResAckSettingAutoAddPoint(ByteBuf buffer)
		{
			AckSettingAutoAddPoint result = buffer.HotDeserializer<AckSettingAutoAddPoint>();
			
			Log.Zero1("返回设置自动加点!!!");
			
			// The flag is stored before the event fires, so listeners read the new value.
			HotSingleton<SettingModel>.Ins.IsSettingAuto = result.State;
			
			EventID.SettingAuto.gameEventNotifyAll(result);
		}
		

		
	}

}
