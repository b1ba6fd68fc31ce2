/*
 * Holds the text that TipsWindow passes to its word tips popup.
 */
using System.Runtime.CompilerServices;

namespace ILGame
{
	public class TipsWordParam
	{
		public TipsWordParam(string _content)
		{
			this.content = _content;
		}

		public string content;
	}
}
