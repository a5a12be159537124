/*
 * Keeps a list of step editors, one instance of each sequence type, in a fixed order.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;      // Used to split strings

namespace ElmeRen
{
	public class Sequences
	{
		public List<Sequence> sequencelist = new List<Sequence>();

		public Sequences()
		{
		}

		/// <summary>
		/// Adds fourteen editors. Calling this a second time adds a second set, because the list is
		/// not cleared first.
		/// </summary>
		public void Initialize()
		{
			sequencelist.Add(new MacronumberSequence());
			sequencelist.Add(new MacroSequence());
			sequencelist.Add(new HomingSequence());
			sequencelist.Add(new SoftlandSequence());
			sequencelist.Add(new PhasedetectSequence());
			sequencelist.Add(new PositionmoveSequence());
			sequencelist.Add(new VelocitymoveSequence());
			sequencelist.Add(new ForcemoveSequence());
			sequencelist.Add(new WaitSequence());
			sequencelist.Add(new IfSequence());
			sequencelist.Add(new SetoutputSequence());
			sequencelist.Add(new MotorSequence());
			sequencelist.Add(new GetvariableSequence());
			sequencelist.Add(new SetvariableSequence());
		}
	}
}
