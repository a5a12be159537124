using System;

namespace ElmeRen
{
	/// <summary>
	/// Program step that selects the macro the following lines are stored in (Macro access, Macro
	/// number). The listing writes it directly, not as a macro command.
	/// </summary>
	public class MacronumberSequence : Sequence
	{
		// Parameters -------------------------
		private const string STR_PREFIX_MACRONUMBER= "MacroNumber";
		private string parms;			// Raw parameter string
		private uint macronumber;

		// GUI controls -----------------------
		private UserTextbox UserTextboxMacronumber;

		// Constructor ------------------------
		public MacronumberSequence()
		{
			name= "Macro number";
			mnemonic= "MacroNumber";
		}

		// Initialize
		public override void Init()
		{
			this.UserTextboxMacronumber= new UserTextbox(Globals.mainform.lblName1,
														"Macro number",
			                                            Globals.mainform.txtParm1,
			                                            0, 0, 59,
			                                            Globals.mainform.lblUnits1,
			                                            "",
			                                            true);
			this.strComment= "";
			this.strError= "";
		}

		// Release ressources confined to this object type
		public override void Exit()
		{
			this.UserTextboxMacronumber= null;
		}

		// Set parameters from string
		public override void SetParameters(string parameters)
		{
			int paramno;
			string paramName;
			string paramValue;

			this.parms= parameters.Trim();
			this.macronumber= 0;

			for (paramno= 0; paramno < Globals.utils.GetNumParameters(this.parms); paramno++)
			{
				paramName= Globals.utils.GetParameterName(parameters, paramno);
				paramValue= Globals.utils.GetParameterValue(parameters, paramno);
				switch (paramName)
				{
					case STR_PREFIX_MACRONUMBER:
						this.macronumber= (uint)Globals.utils.ConvertStringToInt64(paramValue);
						break;
					default:
						this.strError= "Unknown parameter \"" + paramName + "\".";
						break;
				}
			}
			CreateCode();
		}

		// Set parametervalues in GUI
		public override void ShowParametersInGui()
		{
			Globals.utils.HideAll();
			this.UserTextboxMacronumber.Show(0);
			this.UserTextboxMacronumber.SetValue(this.macronumber.ToString());
			Globals.mainform.txtComment.Text= this.strComment;
		}

		// Called when the user has changed a UI parameter
		public override void UserInputHasChanged(object sender)
		{
			this.UpdateParametersFromGui();
		}

		// Update parameters from UI input fields
		public override void UpdateParametersFromGui()
		{
			this.macronumber= (uint)this.UserTextboxMacronumber.Value();
			this.strComment= Globals.mainform.txtComment.Text;
			CreateCode();
		}

		// Get parametervalues as string
		public override string GetParameterString()
		{
			return STR_PREFIX_MACRONUMBER + "=" + this.macronumber.ToString();
		}

		// Create code
		private void CreateCode()
		{
			String sourceStr= Globals.utils.GetSourceString(this.mnemonic, this.GetParameterString(), this.strComment);
			this.instructions.Clear();
			this.instructions.Add(new WriteInstruction(0x2C05, 1, (int)this.macronumber, sourceStr + "The following lines go into macro " + this.macronumber.ToString()));
		}
	}
}
