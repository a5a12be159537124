namespace ElmeRen
{
	/// <summary>
	/// Access rights of an object dictionary entry.
	/// </summary>
	public enum AccessType
	{
		RO, RW, WO, CONST
	}
}
