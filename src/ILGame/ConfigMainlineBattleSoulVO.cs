/*
 * Holds fixed tuning values as static readonly fields, three id-to-amount dictionaries and several
 * integers, with no methods and no reading from a stream.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigMainlineBattleSoulVO
	{

		/// <summary>
		/// readonly fixes only the dictionary reference; entries can still be changed through the
		/// Dictionary API, and every reader shares the same instance.
		/// </summary>
		public static readonly Dictionary<int,int> TicketConsumption = new Dictionary<int,int> { {400001,200},};
		public static readonly Dictionary<int,int> GiveProps = new Dictionary<int,int> { {129144,99},{15324,99},{21724,99},{21734,99},{21744,99},};
		public static readonly Dictionary<int,int> VictoryReward = new Dictionary<int,int> { {400001,150},};
		public static readonly int WinStreak=7;
		public static readonly int ProcessCeiling=16;
		public static readonly int InitialGrade=100;
		public static readonly int InitialDot=625;
		public static readonly int InitialPetClass=280;
		public static readonly int MailID=720001;
		public static readonly int AttributePoint=10;


	}
}
