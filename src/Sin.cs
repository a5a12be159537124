namespace ElmeRen
{
	/// <summary>
	/// Object addresses of the drive, as the object dictionary lists them.
	/// </summary>
	public static class Sin
	{
		public const int SIN_PHASESETMODE_ADR = 8448;			// 0x2100 Phasing
		public const int SIN_INTSCRATCH0_ADR = 11265;			// 0x2C01 Register commands
		public const int SIN_MTSETUP_ADR = 25602;				// 0x6402 Motor type
		public const int SIN_STATMOTOR_ADR = 24641;			// 0x6041 Statusword
		public const int SIN_STATMOTOR_PHASINGANORMAL = 14;	// Statusword bit, set while phasing is not done
		public const int SIN_PCTARGETPOS_ADR = 24698;			// 0x607A Target position
		public const int SIN_PCSPEED_ADR = 24705;				// 0x6081 Profile velocity
		public const int SIN_PCPROFACCEL_ADR = 24707;			// 0x6083 Profile acceleration
		public const int SIN_PCPROFDECEL_ADR = 24708;			// 0x6084 Profile deceleration
		public const int SIN_INTSCRATCH1_ADR = 24689;			// 0x6071 Target torque: the target force
		public const int SIN_PCFORCE_ADR = 24695;				// 0x6077 Torque actual value
		public const int SIN_PCPERMPLACE_ADR = 24676;			// 0x6064 Position actual value
	}
}
