namespace ElmeRen
{
	/// <summary>
	/// Data types of the object dictionary entries.
	/// </summary>
	public enum DataType
	{
		INT8, UINT8, INT16, UINT16, INT32, UINT32, INT64, UINT64, VISIBLE_STRING
	}
}
