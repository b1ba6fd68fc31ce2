/*
 * Holds static read-only lookup tables with no reading logic: three int arrays, and three
 * two-dimensional arrays with three columns per row.
 */
namespace ILGame {
	public class ConfigCollectionStoreTableVO  {
		public static readonly int[] PetRecycling = {3, 4};
		/// <summary>
		/// readonly fixes only the array reference, so any caller can still change the elements.
		/// </summary>
		public static readonly int[,] ClevelPet = {{900, 1, 100}, {900, 2, 100}, {1250, 3, 150}, {0, 1, 300}, {0, 1, 10000}};
		public static readonly int[] EquipmentRecycling = {1, 2};
		public static readonly int[,] BlevelEquipment = {{0, 20, 100}, {1, 0, 450}, {1, 0, 6000}};
		public static readonly int[] PetRecyclingBooks = {2, 3, 4, 5};
		/// <summary>
		/// ClevelPetBooks has the same values as ClevelPet but is a separate array, so changing one
		/// leaves the other unchanged.
		/// </summary>
		public static readonly int[,] ClevelPetBooks = {{900, 1, 100}, {900, 2, 100}, {1250, 3, 150}, {0, 1, 300}, {0, 1, 10000}};
	}
}
