/*
 * Handles general server notifications on the TcpGame connection: text tips, confirmation windows,
 * reward tips, red dot states and marquee messages. It also sends two requests. Each handler
 * registered in Init decodes its acknowledgement and passes the result to a singleton such as
 * TipsMgr, RedDotManager or ChatModel, so the proxy keeps no state of its own. Destroy removes the
 * same five ids that Init adds.
 */
using GameStone;
using HiSocket.Common;
using ProtoVO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class CommonProxy: BaseProxy
	{
		public override void Init() {
			Add(TcpType.TcpGame, (int)PBProtocol.AckTips, 				ResAckTips);//提示信息
			Add(TcpType.TcpGame, (int)PBProtocol.AckConfirmationBox, 	AckConfirmationBox);//通用下发二次确认窗口
			Add(TcpType.TcpGame, (int)PBProtocol.AckRewards, 				ResRewards);//奖励提示
			Add(TcpType.TcpGame, (int)PBProtocol.AckReddot, 				onAckReddot);//红点
            Add(TcpType.TcpGame, (int)PBProtocol.AckRunHorse, ResRunHorse);//响应跑马灯
        }
		public override void Destroy() {
			Remove(TcpType.TcpGame, (int)PBProtocol.AckTips);

			Remove(TcpType.TcpGame, (int)PBProtocol.AckConfirmationBox);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckRewards);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckReddot);
            Remove(TcpType.TcpGame, (int)PBProtocol.AckRunHorse);
		}
		#region 服务器点击过某些系统的红点
		/// <summary>
		/// Reports a red dot config id to the server. It changes no local red dot state;
		/// onAckReddot sets that state from server data.
		/// </summary>
		public void ReqOpReddot(int configId) {
			ReqOpReddot data = new ReqOpReddot();
			data.Id = configId;
			NetUtil.Send(PBProtocol.ReqOpReddot, data);
		}
		#endregion

		#region tips
		void ResAckTips(ByteBuf buffer) {
			AckTips data = HotProtobufSerializer.Deserialize<AckTips>(buffer);
			string _tips = "";
			// Inline text from the server wins. The template is looked up by TipsId only when that
			// text is empty.
			if (data.TipsContent != "") {
				_tips = data.TipsContent;			
			} else {				
				_tips = ConfigTipMgr.Ins.getTips(data.TipsId);
			}
			// Only a single parameter is checked for a language id. With Params {"123"} and
			// IsNoLanguageParam false, "123" parses and is replaced by language string 123 before
			// formatting. Two to four params are inserted as sent. Zero params, or five or more,
			// show the template unformatted.
			if (data.Params.Count > 0) {
				if (data.Params.Count == 1) {
					string _value = data.Params[0];
					int _valueId;
					if (!data.IsNoLanguageParam && int.TryParse( _value,out _valueId)) {
						_value = FGUIUtils.GetStringByLangID(_valueId);
					}


					TipsMgr.Ins.ShowTips(string.Format(_tips, _value), TipsViewType.WordTips);
				} else if (data.Params.Count == 2) {
					TipsMgr.Ins.ShowTips(string.Format(_tips, data.Params[0], data.Params[1]), TipsViewType.WordTips);
				} else if (data.Params.Count == 3) {
					TipsMgr.Ins.ShowTips(string.Format(_tips, data.Params[0], data.Params[1], data.Params[2]), TipsViewType.WordTips);
				} else if (data.Params.Count == 4) {
					TipsMgr.Ins.ShowTips(string.Format(_tips, data.Params[0], data.Params[1], data.Params[2], data.Params[3]), TipsViewType.WordTips);
				} else {
					TipsMgr.Ins.ShowTips(_tips, TipsViewType.WordTips);
				}
				
			} else {
				TipsMgr.Ins.ShowTips(_tips, TipsViewType.WordTips);
			}	
		}
		#endregion

		void AckConfirmationBox(ByteBuf obj) {
			AckConfirmationBox ackTips = HotProtobufSerializer.Deserialize<AckConfirmationBox>(obj);
			// For config id 400007, confirming teleports the player to the first teleporter of the
			// birthplace scene. Nothing happens on confirm if the birthplace is 0 or below, the
			// scene config is missing or it lists no teleporters.
			if (ackTips.ConfigId == 400007) {
				TipsMgr.Ins.OpenNoticeConfirmWindow(ackTips.ConfigId, () =>
				{
					int _sceneId = PlayerModel.Ins.PlayerData.Birthplace;
					if (_sceneId > 0)
					{
						ConfigSceneVO _confVO = ConfigSceneMgr.Ins.getVO(_sceneId);
						if (_confVO != null && _confVO.teleporter.Count > 0)
						{
							int _tagX = _confVO.teleporter[0][0];
							int _tagY = _confVO.teleporter[0][1];
							GameSceneMgr.Ins.ChangeMap(_sceneId, _tagX, _tagY);

						}
					}
				});
				return;
			}
			if (ackTips.ConfigId == 180051)
			{
				TipsMgr.Ins.OpenNoticeConfirmWindow(ackTips.ConfigId, () =>
				{
					// The callback captures ackTips and casts its NpcUid to int for the request,
					// and Param is passed on to the window.
					ProxyMgr.Ins.npcProxy.ReqNpcBarbaric((int)ackTips.NpcUid, true);
				}, null, ackTips.Param);
				return;
			}
			TipsMgr.Ins.OpenNoticeConfirmWindow(ackTips.ConfigId);
		}
		void ResRewards(ByteBuf buffer) {
			AckRewards data = HotProtobufSerializer.Deserialize<AckRewards>(buffer);
			
			// Reward tips appear only when RewardsFlag_ is set; otherwise the message is ignored.
			if (data.RewardsFlag_) {
				foreach (RewardInfo r in data.Rewards) {
					string _tips = "";
					// Type 0 picks template 520249 and any other type picks 520250. The count
					// fills the second placeholder, so Count 3 becomes "x3".
					if (r.Type == 0) {
						_tips = ConfigColorMgr.Ins.StrFilter(FGUIUtils.GetStringByLangID(520249));
					} else {
						_tips = ConfigColorMgr.Ins.StrFilter(FGUIUtils.GetStringByLangID(520250));
					}
					ConfigItemVO _itemVO = ConfigItemMgr.Ins.getVO(r.ConfigId);
					if (_itemVO != null) {
						_tips = string.Format(_tips,FGUIUtils.GetStringByLangID( _itemVO.name), "x" + r.Count.ToString());
						TipsMgr.Ins.ShowTips(_tips, TipsViewType.WordTips);
					} else {
						// Ids missing from the item config fall back to the pet equipment config.
						// A reward found in neither shows no tip.
						ConfigPetEquipVO _equipVO = ConfigPetEquipMgr.Ins.getVO(r.ConfigId);
						if (_equipVO != null) {
							_tips = string.Format(_tips, FGUIUtils.GetStringByLangID(_equipVO.name), "x" + r.Count.ToString());
							TipsMgr.Ins.ShowTips(_tips, TipsViewType.WordTips);
						}
					}
					
				}
			}
		}

		void onAckReddot(ByteBuf buffer){
			var list = HotProtobufSerializer.Deserialize<AckReddot>(buffer).Reddots;
			for(int i = 0; i < list.Count;i++){
				int _key = list[i].UiId;
                // Only State 1 turns a red dot on; 0, 2 or any other value turns it off.
                bool _value = list[i].State == 1;

                RedDotManager.Ins.SetRedDotValue(_key, _value);
				if (PathUtils.IsEditor)
					Zero.Log.Zero1("------------------------->>>刷新红点"+_key.ToString()+"     "+ _value.ToString());
			}
		}
        /// <summary>
        /// 发送跑马灯
        /// </summary>
        public void ReqRunHorse(int itemId,string content) {
            ReqRunHorse data = new ReqRunHorse();
            data.ItemId = itemId;
            data.Content = content;

            NetUtil.Send(PBProtocol.ReqRunHorse, data);
        }
        
        /// <summary>
        /// 收到跑马灯
        /// </summary>
        /// <param name="buffer"></param>
        void ResRunHorse(ByteBuf buffer) {
            AckRunHorse data = HotProtobufSerializer.Deserialize<AckRunHorse>(buffer);
            ChatModel.Ins.AddLoopInfo(data);
        }
	}
}
