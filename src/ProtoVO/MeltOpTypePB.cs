namespace ProtoVO {
	/// <summary>
	/// Op of ReqPetResetRebirth.
	/// </summary>
	public enum MeltOpTypePB {
		MOT_BORN = 1,
		MOT_SAVE = 2,
		MOT_BORN_QUICK = 3,
		MOT_SAVE_AND_QUICK = 4,
	}
}
