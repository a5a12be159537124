using System;

namespace ElmeRen
{
	/// <summary>
	/// Program step that switches one digital output on or off. The outputs are bits 0-3 of the
	/// digital i/o value (10754 sub 2), which is read into ACCUM, changed and written back.
	/// </summary>
	public class SetoutputSequence : Sequence
	{
		// Parameters -------------------------
		private const string STR_ON= "On";
		private const string STR_OFF= "Off";
		// 10754 sub 2 in the packed form sub << 16 | index
		private const int DIGITAL_OUTPUTS= 141826;
		private string parms;			// Raw parameter string
		private string output= "";
		private string state= "";

		// GUI controls -----------------------
		private UserCombobox UserComboboxOutput;
		private UserCombobox UserComboboxState;

		// Source code strings ----------------
		public string [] outputs= {"Digital output 0", "Digital output 1", "Digital output 2", "Digital output 3"};
		public string [] states= {STR_ON, STR_OFF};

		// Constructor ------------------------
		public SetoutputSequence()
		{
			name= "Set output";
			mnemonic= "SetOutput";
		}

		// Initialize
		public override void Init()
		{
			Globals.utils.FillComboBox(Globals.mainform.ComboBox1, this.outputs);
			Globals.utils.FillComboBox(Globals.mainform.ComboBox2, this.states);
			this.UserComboboxOutput= new UserCombobox(Globals.mainform.lblName1,
														"Output",
			                                            Globals.mainform.ComboBox1,
			                                            Globals.mainform.lblUnits1,
			                                            "");
			this.UserComboboxState= new UserCombobox(Globals.mainform.lblName2,
														"State",
			                                            Globals.mainform.ComboBox2,
			                                            Globals.mainform.lblUnits2,
			                                            "");
			this.strComment= "";
			this.strError= "";
		}

		// Release ressources confined to this object type
		public override void Exit()
		{
			this.UserComboboxOutput= null;
			this.UserComboboxState= null;
		}

		// Set parameters from string, e.g. "Digital_output_2,On"
		public override void SetParameters(string parameters)
		{
			int paramno;
			string paramName;

			this.parms= parameters.Trim();
			this.output= this.outputs[0];
			this.state= STR_ON;

			for (paramno= 0; paramno < Globals.utils.GetNumParameters(this.parms); paramno++)
			{
				paramName= Globals.utils.GetParameterName(parameters, paramno);
				switch (paramName)
				{
					case "Digital output 0":
					case "Digital output 1":
					case "Digital output 2":
					case "Digital output 3":
						this.output= paramName;
						break;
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
			Globals.mainform.ComboBox1.SelectedItem= this.output;
			Globals.mainform.ComboBox2.SelectedItem= this.state;
			this.UserComboboxOutput.Show(0);
			this.UserComboboxState.Show(1);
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
			this.output= this.UserComboboxOutput.Text();
			this.state= this.UserComboboxState.Text();
			this.strComment= Globals.mainform.txtComment.Text;
			CreateCode();
		}

		// Get parametervalues as string
		public override string GetParameterString()
		{
			return this.output.Replace(' ', '_') + "," + this.state;
		}

		// Create code
		private void CreateCode()
		{
			String sourceStr= Globals.utils.GetSourceString(this.mnemonic, this.GetParameterString(), this.strComment);
			int output= Array.IndexOf(this.outputs, this.output);

			this.instructions.Clear();
			// An unknown output leaves the list empty
			if (output < 0)
			{
				return;
			}
			int bit= 1 << output;
			this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_FROM_ACCUM, DIGITAL_OUTPUTS, sourceStr + "Get digital outputs in ACCUM"));
			if (this.state == STR_ON)
			{
				this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, 6, bit, "Or: set the output bit"));
			}
			else
			{
				this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, 5, ~bit, "And: clear the output bit"));
			}
			this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_TO_DEST, DIGITAL_OUTPUTS, "Write digital outputs"));
		}
	}
}
