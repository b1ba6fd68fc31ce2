/*
 * Connects the settings and password-lock screens to the game TCP connection. Init binds six
 * incoming message ids to handlers and Destroy removes the same six. Outgoing requests build a
 * protobuf object and pass it to NetUtil.Send. Incoming replies are decoded and either written
 * into the shared SettingModel singleton, sometimes followed by a game event, or used to open a
 * window. No request waits for its reply; results arrive only through the bound handlers.
 */
using System;
using System.Collections.Generic;
using HiSocket.Common;
using HiSocket.Message;
using ProtoVO;
using UnityEngine;
using Zero;
using BrinoVex;

namespace ILGame
{
	public class SettingProxy : BaseProxy
	{
		/// <summary>
		/// Each Add ties one incoming message id on the TcpGame channel to one of the handlers
		/// below.
		/// </summary>
		public override void Init()
		{
			Add(TcpType.TcpGame, 701, onAckSystemSetting);
			Add(TcpType.TcpGame, 703, onAckSystemSettingItem);
			Add(TcpType.TcpGame, 710, onAckFightingSetting);
			Add(TcpType.TcpGame, 712, onAckFightingSettingItem);
			Add(TcpType.TcpGame, 721, onAckConfirmPwdInfo);
			Add(TcpType.TcpGame, 725, onAckConfirmPwdVerify);
		}

		/// <summary>
		/// Mirrors Init id for id, so any id added there needs a matching Remove here.
		/// </summary>
		public override void Destroy()
		{
			Remove(TcpType.TcpGame, 701);
			Remove(TcpType.TcpGame, 703);
			Remove(TcpType.TcpGame, 710);
			Remove(TcpType.TcpGame, 712);
			Remove(TcpType.TcpGame, 721);
			Remove(TcpType.TcpGame, 725);
		}

		public void ReqSystemSettingItem(int key, int value)
		{
			ReqSystemSettingItem reqSystemSettingItem = new ReqSystemSettingItem();
			reqSystemSettingItem.Key = key;
			reqSystemSettingItem.Value = value;
			NetUtil.Send(PBProtocol.ReqSystemSettingItem, reqSystemSettingItem);
		}

		/// <summary>
		/// Only the dictionary values are sent, in the dictionary's enumeration order, and the int
		/// keys are not sent. A null dictionary throws at settings.Values.
		/// </summary>
		public void ReqFightingSettingItem(Dictionary<int, SettingItemInfo> settings)
		{
			ReqFightingSettingItem reqFightingSettingItem = new ReqFightingSettingItem();
			reqFightingSettingItem.Item.AddRange(settings.Values);
			NetUtil.Send(PBProtocol.ReqFightingSettingItem, reqFightingSettingItem);
		}

		private void onAckSystemSetting(ByteBuf buffer)
		{
			AckSystemSetting ackSystemSetting = HotProtobufSerializer.Deserialize<AckSystemSetting>(buffer);
			HotSingleton<SettingModel>.Ins.UpdateSysytemSetting(ackSystemSetting);
			Log.Zero2("更新系统设置 +++++++++++++++" + ackSystemSetting.Items.Count);
		}

		private void onAckSystemSettingItem(ByteBuf buffer)
		{
		}

		private void onAckFightingSetting(ByteBuf buffer)
		{
			AckFightingSetting ackFightingSetting = HotProtobufSerializer.Deserialize<AckFightingSetting>(buffer);
			Log.Zero2("更新战斗设置 +++++++++++++++" + ackFightingSetting.Items.Count);
			HotSingleton<SettingModel>.Ins.UpdateFightingSetting(ackFightingSetting);
		}

		private void onAckFightingSettingItem(ByteBuf buffer)
		{
		}

		/// <summary>
		/// Sends the password and pointOut as given; the log records pointOut but never the
		/// password.
		/// </summary>
		public void ReqConfirmPwdLock(string password, string pointOut)
		{
			ReqConfirmPwdLock reqConfirmPwdLock = new ReqConfirmPwdLock();
			reqConfirmPwdLock.Password = password;
			reqConfirmPwdLock.PointOut = pointOut;
			Log.Zero1("上锁 PointOut=" + pointOut);
			NetUtil.Send(PBProtocol.ReqConfirmPwdLock, reqConfirmPwdLock);
		}

		public void ReqConfirmPwdUnLock(string password)
		{
			ReqConfirmPwdUnLock reqConfirmPwdUnLock = new ReqConfirmPwdUnLock();
			reqConfirmPwdUnLock.Password = password;
			Log.Zero1("解锁锁");
			NetUtil.Send(PBProtocol.ReqConfirmPwdUnLock, reqConfirmPwdUnLock);
		}

		public void ReqConfirmPwdModifyPwd(string password, string pointOut, string oldPwd)
		{
			ReqConfirmPwdModifyPwd reqConfirmPwdModifyPwd = new ReqConfirmPwdModifyPwd();
			reqConfirmPwdModifyPwd.Password = password;
			reqConfirmPwdModifyPwd.PointOut = pointOut;
			reqConfirmPwdModifyPwd.OldPwd = oldPwd;
			Log.Zero1("修改密码 PointOut=" + pointOut);
			NetUtil.Send(PBProtocol.ReqConfirmPwdModifyPwd, reqConfirmPwdModifyPwd);
		}

		public void ReqConfirmPwdVerify(string password)
		{
			ReqConfirmPwdVerify reqConfirmPwdVerify = new ReqConfirmPwdVerify();
			reqConfirmPwdVerify.Password = password;
			Log.Zero1("验证密码");
			NetUtil.Send(PBProtocol.ReqConfirmPwdVerify, reqConfirmPwdVerify);
		}

		private void onAckConfirmPwdInfo(ByteBuf buffer)
		{
			AckConfirmPwdInfo ackConfirmPwdInfo = HotProtobufSerializer.Deserialize<AckConfirmPwdInfo>(buffer);
			Log.Zero1("收到密码锁状态");
			// The model is written before the event fires, so PasswordLocker_Update listeners read
			// the new data.
			HotSingleton<SettingModel>.Ins.setPasswordData(ackConfirmPwdInfo);
			EventID.SystemSetting_PasswordLocker_Update.gameEventNotifyAll();
		}

		private void onAckConfirmPwdVerify(ByteBuf buffer)
		{
			// The payload is never decoded; this id alone opens PasswordLockerOperateWindow, with
			// 3 as its open argument.
			Log.Zero1("打开验证码界面");
			Singleton<WindowManager>.Instance.Open<PasswordLockerOperateWindow>(3);
		}
	}
}
