/*
 * Edits one position-move step: absolute or relative mode, optional target, velocity and
 * acceleration, and a setpoint mode. The values come from a parameter string in SetParameters or
 * from the form in UpdateParametersFromGui, and each Defined flag records whether the value was
 * given. CreateCode then emits writes for the given values, followed by one system-macro call
 * picked by mode and setpoint mode. setpointMode has no initial value, so SetParameters must run
 * before ShowParametersInGui or GetParameterString.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;      // Used to split strings

namespace ElmeRen
{
	public class PositionmoveSequence : Sequence
	{
		// Parameters
		private const string STR_ABSOLUTE= "Absolute";
		private const string STR_RELATIVE= "Relative";
		private const string STR_CHANGE_IMMEDIATE= "Change immediate";
		private const string STR_ADD_TO_QUE= "Add to que";

		/// <summary>
		/// These are the parameter names in the string form, e.g. "Target=1000" or "Acc=500".
		/// </summary>
		private const string STR_PREFIX_TARGET= "Target";
		private const string STR_PREFIX_VELOCITY= "Vel";
		private const string STR_PREFIX_ACCELERATION= "Acc";
		private string parms;			// Raw parameter string
		private string mode= STR_ABSOLUTE;
		private string setpointMode;
		private int targetposition;
		/// <summary>
		/// The Defined flags tell a blank field from zero. A value whose flag is false gets no
		/// instruction and shows as blank text.
		/// </summary>
		private bool targetpositionDefined;
		private uint velocity;
		private bool velocityDefined= false;
		private uint acceleration;
		private bool accelerationDefined= false;

		// GUI controls
		private const string STR_MODE= "Mode";
		private const string STR_SETPOINT_MODE= "Setpoint mode";
		private const string STR_TARGET= "Target position";
		private const string STR_VELOCITY= "Profile velocity";
		private const string STR_ACCELERATION= "Profile acceleration";
		private UserCombobox UserComboboxMode;
		private UserCombobox UserComboboxSetpointMode;
		private UserTextbox UserTextboxTargetposition;
		private UserTextbox UserTextboxVelocity;
		private UserTextbox UserTextboxAcceleration;

		// Source code strings
		public string [] moveModes= {STR_ABSOLUTE, STR_RELATIVE};
		public string [] setpointModes= {STR_CHANGE_IMMEDIATE, STR_ADD_TO_QUE};

		// Constructor
		public PositionmoveSequence()
		{
			name= "Position move";
			mnemonic= "PositionMove";
		}

		// Initialize
		public override void Init()
		{
			// Both combo boxes are filled before the wrappers are built around them.
			Globals.utils.FillComboBox(Globals.mainform.ComboBox1, this.moveModes);
			Globals.utils.FillComboBox(Globals.mainform.ComboBox2, this.setpointModes);
			this.UserComboboxMode= new UserCombobox(Globals.mainform.lblName1,
														STR_MODE,
			                                            Globals.mainform.ComboBox1,
			                                            Globals.mainform.lblUnits1,
			                                            "");
			// Range is that of the INT32 target, so the value fits the int it is cast to.
			this.UserTextboxTargetposition= new UserTextbox(Globals.mainform.lblName2,
														STR_TARGET,
			                                            Globals.mainform.txtParm1,
			                                            0, Int32.MinValue, Int32.MaxValue,
			                                            Globals.mainform.lblUnits2,
			                                            "Counts",
			                                            false);
			// Velocity and acceleration take the full UInt32 range, matching their uint fields.
			this.UserTextboxVelocity= new UserTextbox(Globals.mainform.lblName3,
														STR_VELOCITY,
			                                            Globals.mainform.txtParm2,
			                                            0, UInt32.MinValue, UInt32.MaxValue,
			                                            Globals.mainform.lblUnits3,
			                                            "Counts/sec",
			                                            false);
			this.UserTextboxAcceleration= new UserTextbox(Globals.mainform.lblName4,
														STR_ACCELERATION,
			                                            Globals.mainform.txtParm3,
			                                            0, UInt32.MinValue, UInt32.MaxValue,
			                                            Globals.mainform.lblUnits4,
			                                            "Counts/sec² ",
			                                            false);
			// The setpoint-mode combo box sits in the fifth row but is shown at position 4.
			this.UserComboboxSetpointMode= new UserCombobox(Globals.mainform.lblName5,
														STR_SETPOINT_MODE,
			                                            Globals.mainform.ComboBox2,
			                                            Globals.mainform.lblUnits5,
			                                            "");
			// Initialize default GUI input and strings
			this.strComment= "";
			this.strError= "";
		}

		// Release ressources confined to this object type
		public override void Exit()
		{
			this.UserComboboxMode= null;
			this.UserTextboxTargetposition= null;
			this.UserTextboxVelocity= null;
			this.UserTextboxAcceleration= null;
			this.UserComboboxSetpointMode= null;
		}

		// Set parameters from string
		public override void SetParameters(string parameters)
		{
			int paramno;
			string paramName;
			string paramValue;

			this.parms= parameters.Trim();

			// Set default values
			this.targetpositionDefined= false;
			// The flags are cleared on each call so values from an earlier string do not carry
			// into the output. The old numbers stay in their fields but are ignored.
			this.velocityDefined= false;
			this.accelerationDefined= false;

			// An empty string gives Absolute, Change immediate and no target. A non-empty string
			// defaults to Add to que unless it names Change immediate.
			if (this.parms == "")
			{
				this.mode= STR_ABSOLUTE;
				this.setpointMode= STR_CHANGE_IMMEDIATE;
				this.targetposition= 0;
				this.targetpositionDefined= false;
			}
			else
			{
				// Mode is not reset on this path, so a string without Absolute or Relative keeps
				// the earlier mode, Absolute on first use.
				this.setpointMode= STR_ADD_TO_QUE;
				// Go through all passed parameters...
				for (paramno= 0; paramno < Globals.utils.GetNumParameters(this.parms); paramno++)
				{
					paramName= Globals.utils.GetParameterName(parameters, paramno);
					paramValue= Globals.utils.GetParameterValue(parameters, paramno);
					// Each value is parsed as Int64 and then cast to the field type. An empty
					// value leaves that flag false.
					switch(paramName)
					{
						case STR_ABSOLUTE:
						case STR_RELATIVE:
							this.mode= paramName;
							break;
						case STR_ADD_TO_QUE:
						case STR_CHANGE_IMMEDIATE:
							this.setpointMode= paramName;
							break;
						case STR_PREFIX_TARGET:
							if (paramValue != "")
							{
								this.targetposition= (int)Globals.utils.ConvertStringToInt64(paramValue);
								this.targetpositionDefined= true;
							}
							break;
						case STR_PREFIX_VELOCITY:
							if (paramValue != "")
							{
								this.velocity= (uint)Globals.utils.ConvertStringToInt64(paramValue);
								this.velocityDefined= true;
							}
							break;
						case STR_PREFIX_ACCELERATION:
							if (paramValue != "")
							{
								this.acceleration= (uint)Globals.utils.ConvertStringToInt64(paramValue);
								this.accelerationDefined= true;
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
			// The layout is fixed, and all five controls are shown for every mode.
			UserComboboxMode.Show(0);
			UserTextboxTargetposition.Show(1);
			UserTextboxVelocity.Show(2);
			UserTextboxAcceleration.Show(3);
			UserComboboxSetpointMode.Show(4);

			// Set parameter values
			Globals.mainform.ComboBox1.SelectedItem= this.mode;
			Globals.mainform.ComboBox2.SelectedItem= this.setpointMode;
			// A value that was not given is shown as an empty box, not as 0.
			this.UserTextboxTargetposition.SetValue(this.targetpositionDefined ? this.targetposition.ToString() : "");
			this.UserTextboxVelocity.SetValue(this.velocityDefined ? this.velocity.ToString() : "");
			this.UserTextboxAcceleration.SetValue(this.accelerationDefined ? this.acceleration.ToString() : "");
			Globals.mainform.txtComment.Text= this.strComment;
		}

		// Called when the user has changed a UI parameter
		public override void UserInputHasChanged(object sender)
		{
			// The combo boxes are read directly because UpdateParametersFromGui reads only the
			// text boxes and the comment.
			this.mode = Globals.mainform.ComboBox1.Text;
			this.setpointMode = Globals.mainform.ComboBox2.Text;
			this.UpdateParametersFromGui();
		}
		
		// Update parameters from UI input fields
		public override void UpdateParametersFromGui()
		{
			// Get UI values
			this.targetpositionDefined= this.UserTextboxTargetposition.HasValue();
			if (this.targetpositionDefined)
			{
				this.targetposition= (int)this.UserTextboxTargetposition.Value();
			}
			this.velocityDefined= this.UserTextboxVelocity.HasValue();
			if (this.velocityDefined)
			{
				this.velocity= (uint)this.UserTextboxVelocity.Value();
			}
			this.accelerationDefined= this.UserTextboxAcceleration.HasValue();
			if (this.accelerationDefined)
			{
				this.acceleration= (uint)this.UserTextboxAcceleration.Value();
			}

			// Parse UI user comment
			this.strComment= Globals.mainform.txtComment.Text;
			CreateCode();
		}

		// Get parametervalues as string
		public override string GetParameterString()
		{
			// For example, Relative with target 1000, no velocity, acceleration 500 and Add to que
			// gives "Relative,Target=1000,Vel=,Acc=500,Add_to_que".
			string parmStr= this.mode.Replace(" ", "_");

			parmStr += ",Target=";
			if (this.targetpositionDefined)
			{
				parmStr += this.targetposition.ToString();
			}
			parmStr += ",Vel=";
			if (this.velocityDefined)
			{
				parmStr += this.velocity.ToString();
			}
			parmStr += ",Acc=";
			if (this.accelerationDefined)
			{
				parmStr += this.acceleration.ToString();
			}
			parmStr += "," + this.setpointMode.Replace(" ", "_");
			return parmStr;
		}

		// Create code
		private void CreateCode()
		{
			String sourceStr;
			
			sourceStr= Globals.utils.GetSourceString(this.mnemonic, this.GetParameterString(), this.strComment);
			this.instructions.Clear();			// Clear instruction list

			// The source text goes on the first instruction emitted and is then cleared, so it
			// appears only once.
			if (this.targetpositionDefined)
			{
				this.instructions.Add(new WriteInstruction(Sin.SIN_PCTARGETPOS_ADR, 0, this.targetposition, sourceStr));
				sourceStr= "";
			}
			if (this.velocityDefined)
			{
				this.instructions.Add(new WriteInstruction(Sin.SIN_PCSPEED_ADR, 0, (int)this.velocity, sourceStr));
				sourceStr= "";
			}
			if (this.accelerationDefined)
			{
				// One acceleration value is written to both the acceleration and the deceleration
				// object. The second write carries no source text.
				this.instructions.Add(new WriteInstruction(Sin.SIN_PCPROFACCEL_ADR, 0, (int)this.acceleration, sourceStr));
				this.instructions.Add(new WriteInstruction(Sin.SIN_PCPROFDECEL_ADR, 0, (int)this.acceleration));
				sourceStr= "";
			}
			// Mode and setpoint mode pick one of four system-macro calls. sourceStr still holds
			// the source text only when no write came before it. An unmatched mode adds no call.
			switch (this.mode)
			{
				case STR_ABSOLUTE:
					switch (this.setpointMode)
					{
						case STR_ADD_TO_QUE:
							CreateCodeForSystemMacro(Bios.callnumber.ABSOLUTE_POSITION_MOVE, sourceStr);
							break;
						case STR_CHANGE_IMMEDIATE:
							CreateCodeForSystemMacro(Bios.callnumber.ABSOLUTE_POSITION_MOVE_CHANGE_IMMEDIATE, sourceStr);
							break;
					}
					break;
				case STR_RELATIVE:
					switch (this.setpointMode)
					{
						case STR_ADD_TO_QUE:
							CreateCodeForSystemMacro(Bios.callnumber.RELATIVE_POSITION_MOVE, sourceStr);
							break;
						case STR_CHANGE_IMMEDIATE:
							CreateCodeForSystemMacro(Bios.callnumber.RELATIVE_POSITION_MOVE_CHANGE_IMMEDIATE, sourceStr);
							break;
					}
					break;
			}
		}
	}
}
