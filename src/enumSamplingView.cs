namespace velleTo
{
	/// <summary>
	/// Summary description for enumSamplingView.
	/// </summary>
	public enum enumSamplingView
	{
		/// <summary>
		/// 0
		/// </summary>
		AvgOneMinute = 0,

		/// <summary>
		/// 1
		/// </summary>
		AvgFiveMinute = 1,

		/// <summary>
		/// 2
		/// </summary>
		AvgFifteenMinute = 2,

		/// <summary>
		/// 3
		/// </summary>
		AvgThirtyMinute = 3,

		/// <summary>
		/// 4
		/// </summary>
		AvgOneHour = 4,

		/// <summary>
		/// 5
		/// </summary>
		AvgOneDay,

		/// <summary>
		/// 6
		/// </summary>
		Historical
	}
}
