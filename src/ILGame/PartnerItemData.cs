/*
 * Pairs a selected long value with a PartnerItemOperate.
 */
namespace ILGame
{
	
	public class PartnerItemData
	{
		public long select;
		
		public PartnerItemOperate operate;
		
	}
}
