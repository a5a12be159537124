using System;

namespace ElmeRen
{
	/// <summary>
	/// Program step that switches the motor on or off with the built-in macros.
	/// </summary>
	public class MotorSequence : Sequence
	{
		// Parameters -------------------------
		private const string STR_ON= "On";
		private const string STR_OFF= "Off";
		private string parms;			// Raw parameter string
		private string state= STR_ON;

		// GUI controls -----------------------
		private UserCombobox UserComboboxState;

		// Source code strings ----------------
		public string [] states= {STR_ON, STR_OFF};

		// Constructor ------------------------
		public MotorSequence()
		{
			name= "Motor";
			mnemonic= "Motor";
		}

		// Initialize
		public override void Init()
		{
			Globals.utils.FillComboBox(Globals.mainform.ComboBox1, this.states);
			this.UserComboboxState= new UserCombobox(Globals.mainform.lblName1,
														"Motor",
			                                            Globals.mainform.ComboBox1,
			                                            Globals.mainform.lblUnits1,
			                                            "");
			this.strComment= "";
			this.strError= "";
		}

		// Release ressources confined to this object type
		public override void Exit()
		{
			this.UserComboboxState= null;
		}

		// Set parameters from string
		public override void SetParameters(string parameters)
		{
			int paramno;
			string paramName;

			this.parms= parameters.Trim();
			this.state= STR_ON;

			for (paramno= 0; paramno < Globals.utils.GetNumParameters(this.parms); paramno++)
			{
				paramName= Globals.utils.GetParameterName(parameters, paramno);
				switch (paramName)
				{
					case STR_ON:
					case STR_OFF:
						this.state= paramName;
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
			Globals.mainform.ComboBox1.SelectedItem= this.state;
			this.UserComboboxState.Show(0);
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
			this.state= this.UserComboboxState.Text();
			this.strComment= Globals.mainform.txtComment.Text;
			CreateCode();
		}

		// Get parametervalues as string
		public override string GetParameterString()
		{
			return this.state;
		}

		// Create code
		private void CreateCode()
		{
			String sourceStr= Globals.utils.GetSourceString(this.mnemonic, this.GetParameterString(), this.strComment);
			this.instructions.Clear();
			// Any state other than On switches the motor off
			if (this.state == STR_ON)
			{
				CreateCodeForSystemMacro(Bios.callnumber.MOTOR_ON, sourceStr + "Motor on");
			}
			else
			{
				CreateCodeForSystemMacro(Bios.callnumber.MOTOR_OFF, sourceStr + "Motor off");
			}
		}
	}
}
