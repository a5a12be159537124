using System;

namespace ElmeRen
{
	/// <summary>
	/// Editor for a force move step: holds an optional target force and an optional force slope
	/// and turns them into drive instructions, as the velocity move does for velocity.
	/// </summary>
	public class ForcemoveSequence : Sequence
	{
		private const string STR_PREFIX_TARGET= "Target";
		private const string STR_PREFIX_SLOPE= "Slope";

		private const string STR_TARGET= "Target force";
		private const string STR_SLOPE= "Force slope";

		private string parms;			// Raw parameter string
		private int targetforce;
		private bool targetforceDefined= false;
		private uint slope;
		private bool slopeDefined= false;

		private UserTextbox UserTextboxTargetforce;
		private UserTextbox UserTextboxSlope;

		public ForcemoveSequence()
		{
			name= "Force move";
			mnemonic= "ForceMove";
		}

		public override void Init()
		{
			this.UserTextboxTargetforce= new UserTextbox(Globals.mainform.lblName1,
														STR_TARGET,
			                                            Globals.mainform.txtParm1,
			                                            0, Int16.MinValue, Int16.MaxValue,
			                                            Globals.mainform.lblUnits1,
			                                            "‰ of rated force",
			                                            false);
			this.UserTextboxSlope= new UserTextbox(Globals.mainform.lblName2,
														STR_SLOPE,
			                                            Globals.mainform.txtParm2,
			                                            0, UInt32.MinValue, UInt32.MaxValue,
			                                            Globals.mainform.lblUnits2,
			                                            "‰ of rated force/sec",
			                                            false);
			this.strComment= "";
			this.strError= "";
		}

		public override void Exit()
		{
			this.UserTextboxTargetforce= null;
			this.UserTextboxSlope= null;
		}

		// Parses "Target=..,Slope=.." text; a missing or empty value leaves that item undefined
		public override void SetParameters(string parameters)
		{
			string paramName;
			string paramValue;

			this.parms= parameters.Trim();
			this.targetforceDefined= false;
			this.slopeDefined= false;

			for (int i = 0; i < Globals.utils.GetNumParameters(this.parms); i++)
			{
				paramName= Globals.utils.GetParameterName(parameters, i);
				paramValue= Globals.utils.GetParameterValue(parameters, i);
				switch (paramName)
				{
					case STR_PREFIX_TARGET:
						if (paramValue != "")
						{
							this.targetforce= (int)Globals.utils.ConvertStringToInt64(paramValue);
							this.targetforceDefined= true;
						}
						break;
					case STR_PREFIX_SLOPE:
						if (paramValue != "")
						{
							this.slope= (uint)Globals.utils.ConvertStringToInt64(paramValue);
							this.slopeDefined= true;
						}
						break;
					default:
						this.strError= "Unknown parameter \"" + paramName + "\".";
						break;
				}
			}
			CreateCode();
		}

		public override void ShowParametersInGui()
		{
			Globals.utils.HideAll();
			this.UserTextboxTargetforce.Show(0);
			this.UserTextboxSlope.Show(1);

			// An undefined item is shown as an empty box, so it stays undefined on the next update
			this.UserTextboxTargetforce.SetValue(this.targetforceDefined ? this.targetforce.ToString() : "");
			this.UserTextboxSlope.SetValue(this.slopeDefined ? this.slope.ToString() : "");
			Globals.mainform.txtComment.Text= this.strComment;
		}

		public override void UserInputHasChanged(object sender)
		{
		}

		public override void UpdateParametersFromGui()
		{
			this.targetforceDefined= this.UserTextboxTargetforce.HasValue();
			if (this.targetforceDefined)
			{
				this.targetforce= (int)this.UserTextboxTargetforce.Value();
			}
			this.slopeDefined= this.UserTextboxSlope.HasValue();
			if (this.slopeDefined)
			{
				this.slope= (uint)this.UserTextboxSlope.Value();
			}
			this.strComment= Globals.mainform.txtComment.Text;
			CreateCode();
		}

		// Always emits both keys, for example "Target=300,Slope=" when the slope is undefined
		public override string GetParameterString()
		{
			return STR_PREFIX_TARGET + "=" + (this.targetforceDefined ? this.targetforce.ToString() : "") +
			       "," + STR_PREFIX_SLOPE + "=" + (this.slopeDefined ? this.slope.ToString() : "");
		}

		private void CreateCode()
		{
			string comm= Globals.utils.GetSourceString(this.mnemonic, this.GetParameterString(), this.strComment);
			this.instructions.Clear();

			// The source text rides on the first instruction only
			if (this.slopeDefined)
			{
				this.instructions.Add(new WriteInstruction(24711, 0, (int)this.slope, comm));
				comm= "";
			}
			// The force mode is set before the target force takes effect
			CreateCodeForSystemMacro(Bios.callnumber.FORCE_MOVE, comm + "Set profile force mode first. ");

			if (this.targetforceDefined)
			{
				this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH1_ADR, 0, this.targetforce, "Apply target force"));
			}
			else
			{
				// With no target given, the present target force is written again to start the mode
				this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_FROM_ACCUM, Sin.SIN_INTSCRATCH1_ADR, "Force not defined: Get target force in ACCUM"));
				this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_TO_DEST, Sin.SIN_INTSCRATCH1_ADR, "Apply target force"));
			}
		}
	}
}
