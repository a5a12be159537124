using System;

namespace ElmeRen
{
	/// <summary>
	/// Program step in which a variable (an object with write access) takes the value of another
	/// object (read access): the value is read into ACCUM and ACCUM written to the variable.
	/// </summary>
	public class GetvariableSequence : Sequence
	{
		// Parameters -------------------------
		private const string STR_PREFIX_VAR= "Var";
		private const string STR_PREFIX_SOURCE= "Source";
		private string parms;			// Raw parameter string
		private string variable= "";
		private string source= "";

		// GUI controls -----------------------
		private UserObjectselector UserObjectselectorVariable;
		private UserObjectselector UserObjectselectorSource;

		// Constructor ------------------------
		public GetvariableSequence()
		{
			name= "Get variable";
			mnemonic= "GetVariable";
		}

		// Initialize
		public override void Init()
		{
			this.UserObjectselectorVariable= new UserObjectselector(Globals.mainform.lblName1,
														"Variable",
			                                            Globals.mainform.btnSelect1,
			                                            Globals.mainform.lblUnits1,
			                                            "",
			                                            false, true);
			this.UserObjectselectorSource= new UserObjectselector(Globals.mainform.lblName2,
														"Value of",
			                                            Globals.mainform.btnSelect2,
			                                            Globals.mainform.lblUnits2,
			                                            "",
			                                            true, false);
			this.strComment= "";
			this.strError= "";
		}

		// Release ressources confined to this object type
		public override void Exit()
		{
			this.UserObjectselectorVariable= null;
			this.UserObjectselectorSource= null;
		}

		// Set parameters from string, e.g. "Var=0x052C00,Source=0x006064"
		public override void SetParameters(string parameters)
		{
			int paramno;
			string paramName;
			string paramValue;

			this.parms= parameters.Trim();
			this.variable= "";
			this.source= "";

			for (paramno= 0; paramno < Globals.utils.GetNumParameters(this.parms); paramno++)
			{
				paramName= Globals.utils.GetParameterName(parameters, paramno);
				paramValue= Globals.utils.GetParameterValue(parameters, paramno);
				switch (paramName)
				{
					case STR_PREFIX_VAR:
						this.variable= paramValue;
						break;
					case STR_PREFIX_SOURCE:
						this.source= paramValue;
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
			this.UserObjectselectorVariable.SetSelection(this.variable);
			this.UserObjectselectorSource.SetSelection(this.source);
			this.UserObjectselectorVariable.Show(0);
			this.UserObjectselectorSource.Show(1);
			Globals.mainform.txtComment.Text= this.strComment;
		}

		public override void ButtonClick(object sender)
		{
			if (sender == Globals.mainform.btnSelect1)
			{
				this.UserObjectselectorVariable.SelectObject();
			}
			if (sender == Globals.mainform.btnSelect2)
			{
				this.UserObjectselectorSource.SelectObject();
			}
		}

		// Called when the user has changed a UI parameter
		public override void UserInputHasChanged(object sender)
		{
			this.UpdateParametersFromGui();
		}

		// Update parameters from UI input fields
		public override void UpdateParametersFromGui()
		{
			this.variable= this.UserObjectselectorVariable.selectedIndexString;
			this.source= this.UserObjectselectorSource.selectedIndexString;
			this.strComment= Globals.mainform.txtComment.Text;
			CreateCode();
		}

		// Get parametervalues as string
		public override string GetParameterString()
		{
			return STR_PREFIX_VAR + "=" + this.variable + "," + STR_PREFIX_SOURCE + "=" + this.source;
		}

		// Create code
		private void CreateCode()
		{
			String sourceStr= Globals.utils.GetSourceString(this.mnemonic, this.GetParameterString(), this.strComment);
			int sourceIndex= this.UserObjectselectorSource.GetIndex(this.source);
			int variableIndex= this.UserObjectselectorVariable.GetIndex(this.variable);

			this.instructions.Clear();
			// Objects of 16 bits or less are read with the 16-bit copy, the others with the 32-bit one
			ExtendedByteAddressingOption read= Globals.dictionary.ObjectSize(sourceIndex) <= 2 ? ExtendedByteAddressingOption.COPY_FROM_ACCUM : ExtendedByteAddressingOption.COPY_LONG_FROM_ACCUM;
			this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)read, sourceIndex, sourceStr + "Get value in ACCUM"));
			this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_TO_DEST, variableIndex, "Write ACCUM to variable"));
		}
	}
}
