using ProtoVO;

namespace ILGame
{
	/// <summary>
	/// Carries the tribe leader's chat message that TribeTipsWindow pops up.
	/// </summary>
	public class TribeTipsWordParam
	{
		public TribeTipsWordParam(AckTribeLeaderChat _info)
		{
			this.info = _info;
		}

		public AckTribeLeaderChat info;
	}
}
