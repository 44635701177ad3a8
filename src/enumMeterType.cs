namespace velleTo
{
	/// <summary>
	/// Meter types whose registers need their own decoding, by their meter_type ID. 5, 12 and 20
	/// are left out: the code treats those IDs by number.
	/// </summary>
	public enum enumMeterType
	{
		PM700 = 1,
		PM710 = 2,
		PM720 = 3,
		PM730 = 4,
		PM800 = 6,
		PM850 = 7,
		EPM3200 = 8,
		WM3DP = 9,
		FPI = 10,
		EM132 = 11,
		EM_INS = 13,
		M588 = 14
	}
}
