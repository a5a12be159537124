namespace ElmeRen
{
	/// <summary>
	/// Subindexes of the register (11265), sequence (11266) and macro (11268) commands. An "If"
	/// command runs the next instruction only when true, else skips it.
	/// </summary>
	public enum ExtendedByteAddressingOption
	{
		COPY_FROM_ACCUM = 23,		// 11265: register16 to accumulator
		COPY_LONG_FROM_ACCUM = 22,	// 11265: register32 to accumulator
		COPY_TO_DEST = 21,			// 11265: accumulator to register
		ABS_ACCUM = 19,				// 11265: absolute accumulator
		NEGATIVE_ACCUM = 4,			// 11265: multiply the accumulator by the constant (-1)
		BIT_TEST = 10,				// 11266: if bit of accumulator is set
		JUMP_IF_FALSE = 6,			// 11268: jump relative
		WAIT_MSEC = 13,				// 11266: wait milliseconds
		COMPARE_IF_LOWER = 4		// 11266: if accumulator is below value
	}
}
