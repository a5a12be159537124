namespace ElmeRen
{
	/// <summary>
	/// The drive's built-in macros. They are called like user macros, which use the numbers 0..59,
	/// so the built-in ones start at 60.
	/// </summary>
	public class Bios
	{
		public enum callnumber
		{
			MOTOR_ON = 60,
			MOTOR_OFF,
			ABSOLUTE_POSITION_MOVE,
			ABSOLUTE_POSITION_MOVE_CHANGE_IMMEDIATE,
			RELATIVE_POSITION_MOVE,
			RELATIVE_POSITION_MOVE_CHANGE_IMMEDIATE,
			VELOCITY_MOVE,
			FORCE_MOVE,
			WAIT_FOR_TARGET_REACHED,
			HOMING
		}
	}
}
