/*
 * Loads the attribute translation table keyed by attribute id and turns pairs of attribute id and
 * value into display text. Each formatter looks up a row for its name text id (chinese) and, in
 * some methods, the isPercent flag, then builds the text through FGUIUtils. The colored variants
 * wrap values in color tags. load must run before any formatter, since all of them read dic.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfingAttrTranslationMgr : HotSingleton<ConfingAttrTranslationMgr>
	{
		public override void Destroy()
		{
			if (this.dic != null)
			{
				this.dic.Clear();
			}
		}

		protected override void Init()
		{
		}

		public void load()
		{
			Dictionary<int, ConfingAttrTranslationVO> dictionary = new Dictionary<int, ConfingAttrTranslationVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfingAttrTranslation.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int num2 = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(num2))))
					{
						ConfingAttrTranslationVO confingAttrTranslationVO = new ConfingAttrTranslationVO();
						confingAttrTranslationVO.readFromBytes(binaryReader2);
						confingAttrTranslationVO.parse();
						dictionary.Add(confingAttrTranslationVO.id, confingAttrTranslationVO);
					}
				}
			}
			this.dic = dictionary;
			this.analyse();
		}

		public ConfingAttrTranslationVO getVO(int key)
		{
			if (this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}

		public Dictionary<int, ConfingAttrTranslationVO> getDic()
		{
			return this.dic;
		}

		private void analyse()
		{
		}

		public void complete()
		{
		}

		/// <summary>
		/// The id must exist: getVO returns null for an unknown id, and reading chinese then
		/// throws.
		/// </summary>
		public string getAttrisDesc(int attriId)
		{
			return FGUIUtils.GetStringByLangID(this.getVO(attriId).chinese, true);
		}

		/// <summary>
		/// A zero magicId yields a fixed text. Otherwise the id must exist in ConfigMagicMgr, and
		/// that row's ID and translated name fill the format text.
		/// </summary>
		public string returnEquipMagic(int magicId)
		{
			string text = "";
			if (magicId != 0)
			{
				ConfigMagicVO magicVO = ConfigMagicMgr.Ins.getVO(magicId);
				text += FGUIUtils.FormatStringByLangID(30106, new object[]
				{
					magicVO.ID,
					FGUIUtils.GetStringByLangID(magicVO.name, true)
				});
			}
			else
			{
				text += FGUIUtils.FormatStringByLangID(520251, Array.Empty<object>());
			}
			return text;
		}

		/// <summary>
		/// Each row is [attribute id, value]. Positive values get a plus sign, zero or negative
		/// values print as they are, and each entry is followed by a space; e.g. [[5,10],[6,-3]]
		/// gives name5+10 name6-3 with a trailing space.
		/// </summary>
		public string getAttriAddDec(List<List<int>> attriList)
		{
			string text = "";
			for (int i = 0; i < attriList.Count; i++)
			{
				text = string.Concat(new object[]
				{
					text + FGUIUtils.GetStringByLangID(this.getVO(attriList[i][0]).chinese, true),
					(attriList[i][1] > 0) ? ("+" + attriList[i][1].ToString()) : attriList[i][1].ToString(),
					" "
				});
			}
			return text;
		}

		public string getAttriAddDecFloat(List<List<int>> attriList)
		{
			string text = "";
			for (int i = 0; i < attriList.Count; i++)
			{
				// Entries from the fourth onward start with a newline, so the first three share a
				// line.
				string text2 = (i < 3) ? "" : "\n";
				float num = Utils.ConvertIntToFloat(attriList[i][1]);
				text = string.Concat(new object[]
				{
					text + text2 + FGUIUtils.GetStringByLangID(this.getVO(attriList[i][0]).chinese, true),
					(attriList[i][1] > 0) ? ("+" + num.ToString()) : num.ToString(),
					" "
				});
			}
			return text;
		}

		public string getPetAttriDesc(List<List<int>> attriList)
		{
			// The output starts with a space, and entries are separated by two spaces. Positive
			// values are green with a plus sign, zero or negative values are red, and a percent
			// sign is appended when isPercent is 1.
			string text = " ";
			for (int i = 0; i < attriList.Count; i++)
			{
				ConfingAttrTranslationVO vo = this.getVO(attriList[i][0]);
				string text2 = "[color=#00ff00]+" + attriList[i][1].ToString() + "[/color]";
				string text3 = "[color=#ff0000]" + attriList[i][1].ToString() + "[/color]";
				if (vo.isPercent == 1)
				{
					text2 = "[color=#00ff00]+" + attriList[i][1].ToString() + "%[/color]";
					text3 = "[color=#ff0000]" + attriList[i][1].ToString() + "%[/color]";
				}
				text = text + FGUIUtils.GetStringByLangID(vo.chinese, true) + ((attriList[i][1] > 0) ? text2 : text3) + "  ";
			}
			return text;
		}

		public string getPetAttriMapDesc(List<List<int>> attriList)
		{
			string text = "";
			for (int i = 0; i < attriList.Count; i++)
			{
				// Shows only the sign: a green plus for positive values and a red minus for zero
				// or negative ones, one attribute per line.
				text = text + FGUIUtils.GetStringByLangID(this.getVO(attriList[i][0]).chinese, true) + ((attriList[i][1] > 0) ? "[color=#00ff00]+[/color]" : "[color=#ff0000]-[/color]") + "\n";
			}
			return text;
		}

		/// <summary>
		/// Works like the list overload but over a dictionary. It adds a percent sign for percent
		/// attributes and ends each entry with a newline instead of a space.
		/// </summary>
		public string getAttriAddDec(Dictionary<int, int> attriList)
		{
			string text = "";
			foreach (KeyValuePair<int, int> keyValuePair in attriList)
			{
				text = string.Concat(new object[]
				{
					text + FGUIUtils.GetStringByLangID(this.getVO(keyValuePair.Key).chinese, true),
					(keyValuePair.Value > 0) ? ("+" + keyValuePair.Value.ToString()) : keyValuePair.Value.ToString(),
					(this.getVO(keyValuePair.Key).isPercent == 1) ? "%" : "",
					"\n"
				});
			}
			return text;
		}

		/// <summary>
		/// Returns an empty string for an unknown id instead of throwing.
		/// </summary>
		public string getAttriName(int id)
		{
			if (this.dic.ContainsKey(id))
			{
				return FGUIUtils.FormatStringByLangID(this.dic[id].chinese, Array.Empty<object>());
			}
			return "";
		}

		/// <summary>
		/// Unknown keys yield an empty string. Otherwise the result is the signed value, then a
		/// percent sign if isPercent is 1, then a newline.
		/// </summary>
		public string getAttriNum(int key, int value)
		{
			string text = "";
			ConfingAttrTranslationVO vo = this.getVO(key);
			if (vo != null)
			{
				text = string.Concat(new object[]
				{
					text + ((value > 0) ? ("+" + value.ToString()) : value.ToString()),
					(vo.isPercent == 1) ? "%" : "",
					"\n"
				});
			}
			return text;
		}

		/// <summary>
		/// isAddBr appends a trailing newline, and isAdd prefixes positive values with a plus sign.
		/// The value passes through Utils.ConvertIntToFloat and Utils.FloatFormat before display.
		/// </summary>
		public string getAttriFloatNum(int key, int value, bool isAddBr = true, bool isAdd = true)
		{
			string str = "";
			string text = "";
			if (isAddBr)
			{
				text = "\n";
			}
			ConfingAttrTranslationVO vo = this.getVO(key);
			if (vo != null)
			{
				if (isAdd)
				{
					str = str + ((value > 0) ? ("+" + Utils.FloatFormat(Utils.ConvertIntToFloat(value))) : Utils.FloatFormat(Utils.ConvertIntToFloat(value)).ToString()) + ((vo.isPercent == 1) ? "%" : "") + text;
				}
				else
				{
					str = str + Utils.FloatFormat(Utils.ConvertIntToFloat(value)).ToString() + ((vo.isPercent == 1) ? "%" : "") + text;
				}
			}
			return str;
		}

		/// <summary>
		/// Falls back to 1 both for unknown ids and for rows whose litterimage is 0.
		/// </summary>
		public int getShowDecAttri(int id)
		{
			if (this.dic.ContainsKey(id))
			{
				if (this.dic[id].litterimage != 0)
				{
					return this.dic[id].litterimage;
				}
				return 1;
			}
			return 1;
		}

		/// <summary>
		/// Returns 0 for unknown ids.
		/// </summary>
		public int getAttriDefinition(int id)
		{
			if (this.dic.ContainsKey(id))
			{
				return this.dic[id].attriDefinition;
			}
			return 0;
		}

		private Dictionary<int, ConfingAttrTranslationVO> dic;
	}
}
