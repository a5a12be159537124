using System;

namespace ElmeRen
{
	/// <summary>
	/// Program step in which a variable (an object with write access) takes a constant value.
	/// </summary>
	public class SetvariableSequence : Sequence
	{
		// Parameters -------------------------
		private const string STR_PREFIX_VAR= "Var";
		private const string STR_PREFIX_VALUE= "Value";
		private string parms;			// Raw parameter string
		private string variable= "";
		private int value;
		// False while fields are read during typing, so the messages appear only when
		// UpdateParametersFromGui is called directly
		private bool bCheck= true;

		// GUI controls -----------------------
		private UserObjectselector UserObjectselectorVariable;
		private UserTextbox UserTextboxValue;

		// Constructor ------------------------
		public SetvariableSequence()
		{
			name= "Set variable";
			mnemonic= "SetVariable";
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
			this.UserTextboxValue= new UserTextbox(Globals.mainform.lblName2,
														"Value",
			                                            Globals.mainform.txtParm1,
			                                            0, Int32.MinValue, Int32.MaxValue,
			                                            Globals.mainform.lblUnits2,
			                                            "",
			                                            true);
			this.strComment= "";
			this.strError= "";
		}

		// Release ressources confined to this object type
		public override void Exit()
		{
			this.UserObjectselectorVariable= null;
			this.UserTextboxValue= null;
		}

		// Set parameters from string, e.g. "Var=0x052C00,Value=100"
		public override void SetParameters(string parameters)
		{
			int paramno;
			string paramName;
			string paramValue;

			this.parms= parameters.Trim();
			this.variable= "";
			this.value= 0;

			for (paramno= 0; paramno < Globals.utils.GetNumParameters(this.parms); paramno++)
			{
				paramName= Globals.utils.GetParameterName(parameters, paramno);
				paramValue= Globals.utils.GetParameterValue(parameters, paramno);
				switch (paramName)
				{
					case STR_PREFIX_VAR:
						this.variable= paramValue;
						break;
					case STR_PREFIX_VALUE:
						this.value= (int)Globals.utils.ConvertStringToInt64(paramValue);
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
			this.UserTextboxValue.SetValue(this.value.ToString());
			this.UserObjectselectorVariable.Show(0);
			this.UserTextboxValue.Show(1);
			Globals.mainform.txtComment.Text= this.strComment;
		}

		public override void ButtonClick(object sender)
		{
			if (sender == Globals.mainform.btnSelect1)
			{
				this.UserObjectselectorVariable.SelectObject();
			}
		}

		// Called when the user has changed a UI parameter
		public override void UserInputHasChanged(object sender)
		{
			this.bCheck= false;
			this.UpdateParametersFromGui();
			this.bCheck= true;
		}

		// Update parameters from UI input fields
		public override void UpdateParametersFromGui()
		{
			this.variable= this.UserObjectselectorVariable.selectedIndexString;
			this.UserObjectselectorVariable.ShowMessageIfNotSelected(this.bCheck);
			this.value= (int)this.UserTextboxValue.Value();
			if (this.variable != "")
			{
				// Out of the variable type's range is told to the user
				Globals.dictionary.IsWithinLimits(this.value, this.UserObjectselectorVariable.GetIndex(this.variable), this.bCheck);
			}
			this.strComment= Globals.mainform.txtComment.Text;
			CreateCode();
		}

		// Get parametervalues as string
		public override string GetParameterString()
		{
			return STR_PREFIX_VAR + "=" + this.variable + "," + STR_PREFIX_VALUE + "=" + this.value.ToString();
		}

		// Create code
		private void CreateCode()
		{
			String sourceStr= Globals.utils.GetSourceString(this.mnemonic, this.GetParameterString(), this.strComment);
			int variableIndex= this.UserObjectselectorVariable.GetIndex(this.variable);

			this.instructions.Clear();
			// Nothing is written while no variable is selected
			if (this.variable == "")
			{
				return;
			}
			this.instructions.Add(new WriteInstruction(variableIndex & 0xFFFF, variableIndex >> 16, this.value, sourceStr + "Set variable"));
		}
	}
}
