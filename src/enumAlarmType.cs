namespace velleTo
{
	/// <summary>
	/// Summary description for enumAlarmType.
	/// </summary>
	public enum enumAlarmType
	{
		/// <summary>
		/// 0
		/// </summary>
		AlarmHi = 0,

		/// <summary>
		/// 1
		/// </summary>
		AlarmLo = 1,

		/// <summary>
		/// 2
		/// </summary>
		AlarmNormal = 2,

		/// <summary>
		/// 3
		/// </summary>
		SysError
	}
}
