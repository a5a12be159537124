/*
 * Holds one access to a dictionary object (target, direction R or W, index, subindex, value and
 * comment) and renders it as text in two forms. GetString names the object directly.
 * GetMacroCommandString first checks Globals.dictionary for the object's existence, access right
 * and size, then packs the access into the value of a write to a fixed object. GetTextString
 * returns the macro form.
 */
using System;

namespace ElmeRen
{
	public class Instruction
	{
		protected int m_target= 0;
		protected int m_index= 0;
		protected int m_subindex= 0;
		protected char m_direction= 'W';
		protected int m_value= 0;
		protected string m_comment= "";

		public String GetString()
		{
			// Subindex and index are joined into one hex number. For example, target 1, index
			// 0x2C04, subindex 1 and value 5 give "1 W 0x012C04 5". Only writes carry the value.
			string returnstring = m_target.ToString() + " " + m_direction.ToString() + " 0x" + m_subindex.ToString("X2") + m_index.ToString("X4");
			if (m_direction == 'W')
			{
				returnstring += " " + m_value.ToString();
			}
			if (m_comment != "")
			{
				returnstring += " // " + m_comment;
			}
			return returnstring;
		}

		public String GetMacroCommandString()
		{
			string returnstring;
			int size= 0;
			// okPdo stays true only if the object exists, has the access its direction needs, and
			// has a size of at least zero.
			Boolean okPdo= Globals.dictionary.ObjectExists(m_index, m_subindex);

			switch (m_direction)
			{
				case 'R':
					okPdo= okPdo && Globals.dictionary.ObjectHasReadAccess(m_index, m_subindex);
					break;
				case 'W':
					okPdo= okPdo && Globals.dictionary.ObjectHasWriteAccess(m_index, m_subindex);
					break;
				default:
					okPdo= false;
					break;
			}
			size= Globals.dictionary.ObjectSize(m_index, m_subindex);
			okPdo= okPdo && (size >= 0);

			returnstring= m_target.ToString();
			// The packed value is subindex (2 hex digits), index (4), size (1), a read flag (1),
			// then the value (8). A write of -1 to 0x2C04 sub 1 of size 2 gives
			// "0x012C04200000FFFF".
			returnstring += " W 0x032C05 ";
			if (okPdo)
			{
				returnstring += "0x" + m_subindex.ToString("X2");
				returnstring += m_index.ToString("X4");
				returnstring += size.ToString("X1");
				if (m_direction == 'R')
				{
					returnstring += "1";
					returnstring += "00000000";
				}
				else
				{
					returnstring += "0";
					int value= m_value;
					switch (size)
					{
						// Masking a copy to the object size clears sign-extension bits, e.g. -1 with
						// size 2 is written as 0000FFFF, and the stored value stays as it was.
						case 1: value &= 0xFF;
							break;
						case 2: value &= 0xFFFF;
							break;
					}
					returnstring += value.ToString("X8");
				}
				if (m_comment != "")
				{
					returnstring += " // " + m_comment;
				}
			}
			else
			{
				// On a failed check the user is shown a message and the packed value is all zeros.
				// The comment is dropped.
				System.Windows.Forms.MessageBox.Show("Object 0x" + m_index.ToString("X4") + "sub0x" + m_subindex.ToString("X2") + " Does not exist or does not have the requested access rights");
				returnstring += "0x0000000000000000";
			}
			return returnstring;
		}

		public String GetTextString()
		{
			// GetMacroCommandString already carries the comment of a valid instruction.
			return this.GetMacroCommandString();
		}
	}
}
