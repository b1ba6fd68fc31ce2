/*
 * Connects the chat UI to the game server over the TcpGame connection. Public Req methods build a
 * protobuf request, serialize it under its protocol id and send it. The Res handlers registered in
 * Init decode the matching acknowledgement and write the result into the shared ChatModel
 * singleton, which sometimes raises a game event for views. Init must run before any reply can
 * reach a handler, and Destroy unregisters the same five ids.
 */
using GameStone;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ChatProxy: BaseProxy
	{
		public override void Init() {
			Add(TcpType.TcpGame, (int)PBProtocol.AckChat, 				ResChat);//请求聊天
			Add(TcpType.TcpGame, (int)PBProtocol.AckFriendChatMardRead, 	ResFriendChatMardRead); //好友已经阅读
			Add(TcpType.TcpGame, (int)PBProtocol.AckChatState, 			ResChatState); //聊天状态
			Add(TcpType.TcpGame, (int)PBProtocol.AckChatNotReceive,		ResChatNotReceive);//屏蔽信息
			Add(TcpType.TcpGame, (int)PBProtocol.AckCustomerService, 		ResCustomerService);//客服信息
		}

		/// <summary>
		/// Keep this list in step with Init: each id added there is removed here.
		/// </summary>
		public override void Destroy() {
			Remove(TcpType.TcpGame, (int)PBProtocol.AckChat);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckFriendChatMardRead);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckChatState);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckChatNotReceive);
			Remove(TcpType.TcpGame, (int)PBProtocol.AckCustomerService);
		}
		//请求聊天
		//<param name="channel">频道 ChatChannel</param>
		//<param name="content">聊天内容</param>
		//<param name="recvId">私聊时对方Id</param>
		//<param name="hornId">广播频道道具物品</param>
		public void ReqChat(int channel, string content, int recvId = 0, int hornId = 0) {
			// Content containing the @HIDEUI marker acts as a local command. It flips HideMainUI,
			// notifies listeners and returns without sending anything to the server.
			if (content.Contains("@HIDEUI"))
			{
				ChatModel.Ins.HideMainUI = !ChatModel.Ins.HideMainUI;
				EventID.CHAT_HIDE_MAIN_UI.gameEventNotifyAll(); 
				return;
			}
			ReqChat _data = new ReqChat();
			_data.Content = content;
			_data.Channel = channel;
			_data.RecvId = recvId;
			_data.HornId = hornId;
			ByteBuf sendBuffer = ProtobufSerializer.Serialize((int)PBProtocol.ReqChat, false, _data);
			TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendBuffer);
		}
		//响应聊天
		void ResChat(ByteBuf buff) {
			AckChat data = HotProtobufSerializer.Deserialize<AckChat>(buff);
			Zero.Log.Zero1("AckChat-收到广播的聊天信息");
			
			//更新聊天信息
			foreach (ChatInfo _info in data.Chats) {
				ChatModel.Ins.AddChatMsg(_info);
			}

			EventID.CHAT_UPDATE_COMMON_CONTENT.gameEventNotifyAll();
		}
		//请求聊天私聊消息已读
		public void ReqFriendChatMardRead(int roleId, List<long> chatDatas) {
			ReqFriendChatMardRead data = new ReqFriendChatMardRead();
			data.FriendId = roleId;
			// Ids are copied one at a time into the request's repeated field. An empty list still
			// sends a request with no ids, and a null list throws here.
			for (int i = 0; i < chatDatas.Count; i++) {
				data.Ids.Add(chatDatas[i]);
			}
			ByteBuf sendBuffer = ProtobufSerializer.Serialize((int)PBProtocol.ReqFriendChatMardRead, false, data);
			TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendBuffer);
			Zero.Log.Zero1("请求已读记录");
		}
		//更新个人消息已读配置
		void ResFriendChatMardRead(ByteBuf buff) {
			AckFriendChatMardRead data = HotProtobufSerializer.Deserialize<AckFriendChatMardRead>(buff);
			// The whole decoded acknowledgement goes to ChatModel, which decides how the read
			// records are applied.
			ChatModel.Ins.UpdateFriendReadMsg(data);
			Zero.Log.Zero1("更新已读记录");
		}
		//聊天状态
		void ResChatState(ByteBuf buff) {
			AckChatState data = HotProtobufSerializer.Deserialize<AckChatState>(buff);
			ChatModel.Ins.RightTime = data.BlockedTimeMillis;
			Zero.Log.Zero1("AckChatState");
		}
		
		//请求聊天频道列表
		public void ReqChatList(int channel, int friendId = 0) {
			ReqChatList _data = new ReqChatList();
			_data.Channel = channel;
			_data.FriendId = friendId;
			ByteBuf sendBuffer = ProtobufSerializer.Serialize((int)PBProtocol.ReqChatList, false, _data);
			TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendBuffer);
		}
		//请求聊天读取屏蔽消息状态
		public void ReqChatNotReceive(int channel) {
			ReqChatNotReceive _data = new ReqChatNotReceive();
			_data.Channel = channel;
			ByteBuf sendBuffer = ProtobufSerializer.Serialize((int)PBProtocol.ReqChatNotReceive, false, _data);
			TcpNetworkMgr.Ins.Send(TcpType.TcpGame, sendBuffer);
		}
		//响应聊天屏蔽消息
		void ResChatNotReceive(ByteBuf buff) {
			AckChatNotReceive data = HotProtobufSerializer.Deserialize<AckChatNotReceive>(buff);
			ChatModel.Ins.SetShield(data);
			// Only the log line is guarded by the editor check; SetShield runs in every build.
			if (PathUtils.IsEditor)
			Zero.Log.Zero2("AckChatNotReceive");
		}
		//响应客服信息
		void ResCustomerService(ByteBuf buff) {
			AckCustomerService data = HotProtobufSerializer.Deserialize<AckCustomerService>(buff);
			ChatModel.Ins.SetCustomerService(data);
			if (PathUtils.IsEditor)
				Zero.Log.Zero2("AckCustomerService");
		}
	}
}
