/*
 * Holds one partner model row and fills it from a binary stream. readFromBytes reads an int, four
 * strings, an int, then two more strings, and this order is the stream layout, so moving any read
 * shifts every later field.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
	public class ConfigPartnerModelVO : ConfigVOBase
	{
		public int ID;// 1 编号
		public string background;// 2 背景图
		public string body;// 3 身体
		public string eye;// 4 眼睛
		public string hair;// 5 头发
		public int model;// 6 模型
		public string mouth;// 7 嘴
		public string nose;// 8 鼻子

		public void readFromBytes(BinaryReader br)
		{
			ID = br.ReadInt32(); // 1 编号
			// Each string is a signed 16-bit little-endian byte count followed by that many UTF-8
			// bytes; for example 03 00 followed by three bytes gives a three-byte string, and a
			// count of 0 gives an empty string.
			int background_length = (int)br.ReadInt16();
			byte[] background_bytes = br.ReadBytes(background_length);
			background = System.Text.Encoding.UTF8.GetString(background_bytes); // 2 背景图
			int body_length = (int)br.ReadInt16();
			byte[] body_bytes = br.ReadBytes(body_length);
			body = System.Text.Encoding.UTF8.GetString(body_bytes); // 3 身体
			int eye_length = (int)br.ReadInt16();
			byte[] eye_bytes = br.ReadBytes(eye_length);
			eye = System.Text.Encoding.UTF8.GetString(eye_bytes); // 4 眼睛
			int hair_length = (int)br.ReadInt16();
			byte[] hair_bytes = br.ReadBytes(hair_length);
			hair = System.Text.Encoding.UTF8.GetString(hair_bytes); // 5 头发
			model = br.ReadInt32(); // 6 模型
			int mouth_length = (int)br.ReadInt16();
			byte[] mouth_bytes = br.ReadBytes(mouth_length);
			mouth = System.Text.Encoding.UTF8.GetString(mouth_bytes); // 7 嘴
			int nose_length = (int)br.ReadInt16();
			byte[] nose_bytes = br.ReadBytes(nose_length);
			nose = System.Text.Encoding.UTF8.GetString(nose_bytes); // 8 鼻子

		}

		public void parse()
		{
			parseExt();
		}

		void parseExt()
		{
		}
	}
}
