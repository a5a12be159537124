namespace ElmeRen
{
	/// <summary>
	/// A drive instruction that writes a value to an object; the target keeps Instruction's default.
	/// </summary>
	public class WriteInstruction : Instruction
	{
		public WriteInstruction(int index, int subindex, int value) : this(index, subindex, value, "")
		{
		}

		public WriteInstruction(int index, int subindex, int value, string comment)
		{
			this.m_index= index;
			this.m_subindex= subindex;
			this.m_value= value;
			this.m_comment= comment;
			this.m_direction= 'W';
		}
	}
}
