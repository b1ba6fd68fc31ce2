namespace ProtoVO {
	/// <summary>
	/// Result code of the Ack messages; any other value is an error id for TipsMgr.ShowErrorTips.
	/// </summary>
	public enum ProtoErrorCode {
		SUCCESS = 0,
	}
}
