/*
 * Edits one macro-control step: an action (Call, Jump, Return, Repeat, Unpush, End program) plus a
 * macro number or repeat count. SetParameters parses a parameter string and
 * UpdateParametersFromGui reads the form, and both end in CreateCode. CreateCode replaces the
 * instruction list with a single write chosen by the action. Init must create the form wrappers
 * before any GUI method runs, because Exit sets them to null.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;      // Used to split strings

namespace ElmeRen
{
	public class MacroSequence : Sequence
	{
		// Parameters -------------------------
		private string parms;			// Raw parameter string
		/// <summary>
		/// Holds one entry of macroTypes. It decides which field is shown, which field is read back
		/// and which write is emitted.
		/// </summary>
		private string macroType= "";
		/// <summary>
		/// Only Call and Jump use macronumber, and only Repeat uses repeatcount.
		/// </summary>
		private uint macronumber;
		private uint repeatcount;

		// GUI controls -----------------------
		private UserCombobox UserComboboxMacrotype;
		private UserTextbox UserTextboxMacronumber;
		private UserTextbox UserTextboxRepeatcount;

		// Source code strings ----------------
		public string [] macroTypes= {"Call", "Jump", "Return", "Repeat", "Unpush", "End program"};

		// Constructor ------------------------
		public MacroSequence()
		{
			name= "Macro";
			mnemonic= "Macro";
		}

		// Initialize
		public override void Init()
		{
			Globals.utils.FillComboBox(Globals.mainform.ComboBox1, this.macroTypes);
			this.UserComboboxMacrotype= new UserCombobox(Globals.mainform.lblName1,
														"Action",
			                                            Globals.mainform.ComboBox1,
			                                            Globals.mainform.lblUnits1,
			                                            "");
			// Macro numbers are limited to 0 through 59.
			this.UserTextboxMacronumber= new UserTextbox(Globals.mainform.lblName2,
														"Macro number",
			                                            Globals.mainform.txtParm1,
			                                            0, 0, 59,
			                                            Globals.mainform.lblUnits2,
			                                            "",
			                                            true);
			// The repeat count accepts the Int32 range but is stored as uint after the cast in
			// UpdateParametersFromGui.
			this.UserTextboxRepeatcount= new UserTextbox(Globals.mainform.lblName3,
														"Repeat count",
			                                            Globals.mainform.txtParm2,
			                                            0, Int32.MinValue, Int32.MaxValue,
			                                            Globals.mainform.lblUnits3,
			                                            "",
			                                            true);
			this.strComment= "";
			this.strError= "";
		}

		// Release ressources confined to this object type
		public override void Exit()
		{
			this.UserComboboxMacrotype= null;
			this.UserTextboxMacronumber= null;
			this.UserTextboxRepeatcount= null;
		}

		// Set parameters from string
		public override void SetParameters(string parameters)
		{
			int paramno;
			string paramName;
			string paramValue;

			// Set default values
			this.parms= parameters.Trim();
			// Defaults are reset on every call, so a string that names no action gives Call with
			// both numbers at 0.
			this.macronumber= 0;
			this.repeatcount= 0;
			this.macroType= this.macroTypes[0];

			if (this.parms != "")
			{
				// Go through all passed parameters...
				for (paramno= 0; paramno < Globals.utils.GetNumParameters(this.parms); paramno++)
				{
					paramName= Globals.utils.GetParameterName(parameters, paramno);
					paramValue= Globals.utils.GetParameterValue(parameters, paramno);
					// Action names are bare flags, and if several appear the last one wins. An
					// unknown name sets strError but parsing goes on. An empty value keeps the
					// default 0.
					switch (paramName)
					{
						case "Call":
						case "Jump":
						case "Return":
						case "Repeat":
						case "Unpush":
						case "End program":
							this.macroType= paramName;
							break;
						case "MacroNumber":
							if (paramValue != "")
							{
								// The text is parsed as Int64 and then cast to uint.
								this.macronumber= (uint)Globals.utils.ConvertStringToInt64(paramValue);
							}
							break;
						case "RepeatCount":
							if (paramValue != "")
							{
									this.repeatcount= (uint)Globals.utils.ConvertStringToInt64(paramValue);
							}
							break;
						default:
							this.strError= "Unknown parameter \"" + paramName + "\".";
							break;
					}
				}
			}
			CreateCode();
		}

		// Set parametervalues in GUI
		public override void ShowParametersInGui()
		{
			// Activate GUI
			Globals.utils.HideAll();
			// All three controls are hidden first, because only the current action's fields should
			// show. Call and Jump put the macro number in slot 1, Repeat puts the repeat count in
			// that same slot, and the other actions show only the combo box.
			UserComboboxMacrotype.Hide();
			UserTextboxMacronumber.Hide();
			UserTextboxRepeatcount.Hide();

			// Set parameter values
			Globals.mainform.ComboBox1.SelectedItem= this.macroType;
			this.UserComboboxMacrotype.Show(0);

			switch (this.macroType)
			{
				case "Call":
				case "Jump":
					this.UserTextboxMacronumber.Show(1);
					break;
				case "Repeat":
					this.UserTextboxRepeatcount.Show(1);
					break;
			}
			// Both text boxes are filled even when hidden, so switching the action shows the last
			// stored number.
			this.UserTextboxMacronumber.SetValue(this.macronumber.ToString());
			this.UserTextboxRepeatcount.SetValue(this.repeatcount.ToString());

			// Set the rest of the GUI
			Globals.mainform.txtComment.Text= this.strComment;
		}

		// Called when the user has changed a UI parameter
		public override void UserInputHasChanged(object sender)
		{
			this.macroType = Globals.mainform.ComboBox1.Text;
			this.UpdateParametersFromGui();
			// Only a change of action needs a new layout, because the visible field depends on it.
			if (sender == Globals.mainform.ComboBox1)
			{
				this.ShowParametersInGui();
			}
		}

		// Update parameters from UI input fields
		public override void UpdateParametersFromGui()
		{
			// Get UI values
			this.macroType= this.UserComboboxMacrotype.Text();
			// Only the field the action uses is read back. The other keeps its earlier value.
			switch (this.macroType)
			{
				case "Call":
				case "Jump":
					this.macronumber= (uint)this.UserTextboxMacronumber.Value();
					break;
				case "Repeat":
					this.repeatcount= (uint)this.UserTextboxRepeatcount.Value();
					break;
			}

			// Parse aditional user input
			this.strComment= Globals.mainform.txtComment.Text;
			CreateCode();
		}

		// Create code
		private void CreateCode()
		{
			String sourceStr;
			
			// The source text is "Sequence Macro" plus the parameter string and comment, e.g.
			// "Sequence Macro Call,MacroNumber=5 " when there is no comment.
			sourceStr= "Sequence " + this.mnemonic + " " + GetParameterString() + " " + strComment;
			this.instructions.Clear();			// Clear instruction list

			// Each action maps to one fixed object and subindex: Call, Jump, Return and Unpush go
			// to 0x2C04 subindex 1, 3, 2 and 7. Repeat and End program go to 0x2C02 subindex 12
			// and 3. An unmatched macroType leaves the list empty.
			switch (this.macroType)
			{
				case "Call":
					this.instructions.Add(new WriteInstruction(0x2C04, 1, (int)this.macronumber, sourceStr));
					break;
				case "Jump":
					this.instructions.Add(new WriteInstruction(0x2C04, 3, (int)this.macronumber, sourceStr));
					break;
				case "Return":
					this.instructions.Add(new WriteInstruction(0x2C04, 2, 0, sourceStr));
					break;
				case "Repeat":
					this.instructions.Add(new WriteInstruction(0x2C02, 12, (int)this.repeatcount, sourceStr));
					break;
				case "Unpush":
					this.instructions.Add(new WriteInstruction(0x2C04, 7, 0, sourceStr));
					break;
				case "End program":
					this.instructions.Add(new WriteInstruction(0x2C02, 3, 0, sourceStr));
					break;
			}
		}

		// Get parametervalues as string
		public override string GetParameterString()
		{
			// Spaces become underscores, so "End program" is written as "End_program". Call with
			// number 5 gives "Call,MacroNumber=5".
			string parmStr= this.macroType.Replace(' ', '_');

			switch (this.macroType)
			{
				case "Call":
				case "Jump":
					parmStr += ",MacroNumber=" + this.macronumber.ToString();
					break;
				case "Repeat":
					parmStr += ",RepeatCount=" + this.repeatcount.ToString();
					break;
			}
			return parmStr;
		}
	}
}
