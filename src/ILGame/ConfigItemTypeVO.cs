/*
 * Holds named integer codes for item categories, so code can compare an item's type value against
 * a name instead of a bare number; the class has only static fields and no methods.
 */
namespace ILGame
{
	public class ConfigItemTypeVO
	{
		/// <summary>
		/// These are static readonly fields, not constants, so they cannot be used as case labels
		/// in a switch; compare them with equality checks instead.
		/// </summary>
		public static readonly int claw=0;
		public static readonly int ax=1;
		public static readonly int club=2;
		public static readonly int spear=3;
		public static readonly int bow=4;
		/// <summary>
		/// The codes skip values (no member holds 5, 12 or 14, for example), so a value between the
		/// lowest and highest code is not proven to be one of them.
		/// </summary>
		public static readonly int stomacher=6;
		public static readonly int armor=7;
		public static readonly int bracelet=8;
		public static readonly int instruments=9;
		public static readonly int jewelry=10;
		public static readonly int ring=11;
		public static readonly int earrings=13;
		public static readonly int amulet=15;
		public static readonly int varia=16;
		public static readonly int dart=17;
		public static readonly int throwAx=18;
		public static readonly int stone=19;
		public static readonly int item=20;
		public static readonly int iron=21;
		public static readonly int diamond=22;
		public static readonly int baggage=23;
		public static readonly int belt=24;
		public static readonly int shield=25;
		public static readonly int boots=26;
		public static readonly int glove=27;
		public static readonly int hat=28;
		public static readonly int clothes=29;
		public static readonly int genie=30;
		public static readonly int darkWarriorHelmet=31;
		public static readonly int darkWarriorCloak=32;
		public static readonly int darkWarriorGlove=36;
		public static readonly int treasureMap=37;
		public static readonly int jewel=38;
		public static readonly int rune=41;
		public static readonly int familyBossSummonScroll=42;


		public static readonly int PetSkillBooks=44;
		public static readonly int PetSkillInheritanceBooks=45;







	}
}
