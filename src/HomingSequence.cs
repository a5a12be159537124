/*
 * Builds one homing step of a drive program from key=value text or from five parameter text boxes.
 * The text arrives through SetParameters and the boxes through UpdateParametersFromGui; each path
 * fills a value and a "defined" flag per item and then calls CreateCode. CreateCode rebuilds the
 * instruction list: one write per defined item, then a call to the built-in homing macro.
 * GetParameterString turns the flags back into text, so a step read from the listing can be
 * loaded, edited and listed again. Init must run before the GUI methods, because they use the text
 * boxes that Init creates and Exit clears.
 */
using System;

namespace ElmeRen
{
	/// <summary>
	/// Homing step: writes the homing parameters that are defined, then calls the built-in homing
	/// macro. Undefined parameters keep the drive's setting.
	/// </summary>
	public class HomingSequence : Sequence
	{
		// Parameters
		private const string STR_PREFIX_METHOD= "Method";
		/// <summary>
		/// These key names are matched exactly in SetParameters, and GetParameterString writes them
		/// back in this order.
		/// </summary>
		private const string STR_PREFIX_VELOCITY= "Vel";
		private const string STR_PREFIX_ZEROVELOCITY= "ZeroVel";
		private const string STR_PREFIX_ACCELERATION= "Acc";
		private const string STR_PREFIX_OFFSET= "Offset";
		private string parms;			// Raw parameter string
		/// <summary>
		/// Each value is used only while its flag is true. With the flag false the value may still
		/// hold an old number, and CreateCode ignores it.
		/// </summary>
		private int method;
		private bool methodDefined= false;
		private uint velocity;
		private bool velocityDefined= false;
		private uint zerovelocity;
		private bool zerovelocityDefined= false;
		private uint acceleration;
		private bool accelerationDefined= false;
		private int offset;
		private bool offsetDefined= false;

		// GUI controls
		private UserTextbox UserTextboxMethod;
		private UserTextbox UserTextboxVelocity;
		private UserTextbox UserTextboxZerovelocity;
		private UserTextbox UserTextboxAcceleration;
		private UserTextbox UserTextboxOffset;

		// Constructor
		public HomingSequence()
		{
			name= "Homing";
			mnemonic= "Homing";
		}

		// Initialize
		public override void Init()
		{
			// Rows 1 to 5 carry method, switch speed, zero speed, acceleration and offset. The
			// homing method is limited to -128..127, the speeds and acceleration to the full uint
			// range, and the offset to the full int range.
			this.UserTextboxMethod= new UserTextbox(Globals.mainform.lblName1,
														"Homing method",
			                                            Globals.mainform.txtParm1,
			                                            0, -128, 127,
			                                            Globals.mainform.lblUnits1,
			                                            "",
			                                            false);
			this.UserTextboxVelocity= new UserTextbox(Globals.mainform.lblName2,
														"Speed for switch search",
			                                            Globals.mainform.txtParm2,
			                                            0, UInt32.MinValue, UInt32.MaxValue,
			                                            Globals.mainform.lblUnits2,
			                                            "Counts/sec",
			                                            false);
			this.UserTextboxZerovelocity= new UserTextbox(Globals.mainform.lblName3,
														"Speed for zero search",
			                                            Globals.mainform.txtParm3,
			                                            0, UInt32.MinValue, UInt32.MaxValue,
			                                            Globals.mainform.lblUnits3,
			                                            "Counts/sec",
			                                            false);
			this.UserTextboxAcceleration= new UserTextbox(Globals.mainform.lblName4,
														"Homing acceleration",
			                                            Globals.mainform.txtParm4,
			                                            0, UInt32.MinValue, UInt32.MaxValue,
			                                            Globals.mainform.lblUnits4,
			                                            "Counts/sec² ",
			                                            false);
			this.UserTextboxOffset= new UserTextbox(Globals.mainform.lblName5,
														"Home offset",
			                                            Globals.mainform.txtParm5,
			                                            0, Int32.MinValue, Int32.MaxValue,
			                                            Globals.mainform.lblUnits5,
			                                            "Counts",
			                                            false);
			// SetParameters never clears strError. MainForm.LoadSequence calls Init before
			// SetParameters, so an error from an unknown key lasts until the next load.
			this.strComment= "";
			this.strError= "";
		}

		// Release ressources confined to this object type
		public override void Exit()
		{
			// After Exit, ShowParametersInGui and UpdateParametersFromGui need a fresh Init.
			// SetParameters still works, because CreateCode does not touch the boxes.
			this.UserTextboxMethod= null;
			this.UserTextboxVelocity= null;
			this.UserTextboxZerovelocity= null;
			this.UserTextboxAcceleration= null;
			this.UserTextboxOffset= null;
		}

		// Set parameters from string
		public override void SetParameters(string parameters)
		{
			int paramno;
			string paramName;
			string paramValue;

			// Only fields present with a value in the text produce writes
			this.parms= parameters.Trim();
			// Clearing every flag first means a key that is missing from the text leaves its item
			// undefined instead of keeping the previous value.
			this.methodDefined= false;
			this.velocityDefined= false;
			this.zerovelocityDefined= false;
			this.accelerationDefined= false;
			this.offsetDefined= false;

			// If a key appears twice, the later value wins. An unknown name only records an error,
			// and the loop goes on with the next pair.
			for (paramno= 0; paramno < Globals.utils.GetNumParameters(this.parms); paramno++)
			{
				paramName= Globals.utils.GetParameterName(parameters, paramno);
				paramValue= Globals.utils.GetParameterValue(parameters, paramno);
				switch (paramName)
				{
					case STR_PREFIX_METHOD:
						if (paramValue != "")
						{
							// The parsed Int64 is narrowed with an unchecked cast, which keeps its
							// low 32 bits.
							this.method= (int)Globals.utils.ConvertStringToInt64(paramValue);
							this.methodDefined= true;
						}
						break;
					case STR_PREFIX_VELOCITY:
						if (paramValue != "")
						{
							this.velocity= (uint)Globals.utils.ConvertStringToInt64(paramValue);
							this.velocityDefined= true;
						}
						break;
					case STR_PREFIX_ZEROVELOCITY:
						if (paramValue != "")
						{
							this.zerovelocity= (uint)Globals.utils.ConvertStringToInt64(paramValue);
							this.zerovelocityDefined= true;
						}
						break;
					case STR_PREFIX_ACCELERATION:
						if (paramValue != "")
						{
							this.acceleration= (uint)Globals.utils.ConvertStringToInt64(paramValue);
							this.accelerationDefined= true;
						}
						break;
					case STR_PREFIX_OFFSET:
						if (paramValue != "")
						{
							this.offset= (int)Globals.utils.ConvertStringToInt64(paramValue);
							this.offsetDefined= true;
						}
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
			// HideAll removes the rows of the previously shown step type before this step shows
			// its own five rows.
			Globals.utils.HideAll();
			this.UserTextboxMethod.Show(0);
			this.UserTextboxVelocity.Show(1);
			this.UserTextboxZerovelocity.Show(2);
			this.UserTextboxAcceleration.Show(3);
			this.UserTextboxOffset.Show(4);

			// An undefined field is shown empty, so it stays undefined on the next update
			this.UserTextboxMethod.SetValue(this.methodDefined ? this.method.ToString() : "");
			this.UserTextboxVelocity.SetValue(this.velocityDefined ? this.velocity.ToString() : "");
			this.UserTextboxZerovelocity.SetValue(this.zerovelocityDefined ? this.zerovelocity.ToString() : "");
			this.UserTextboxAcceleration.SetValue(this.accelerationDefined ? this.acceleration.ToString() : "");
			this.UserTextboxOffset.SetValue(this.offsetDefined ? this.offset.ToString() : "");
			// Setting the boxes raises TextChanged events. When this runs from
			// MainForm.LoadSequence, the busy flag makes Input_Changed drop those events, so they
			// do not feed back into the parameters.
			Globals.mainform.txtComment.Text= this.strComment;
		}

		// Called when the user has changed a UI parameter
		public override void UserInputHasChanged(object sender)
		{
			// Every edit rebuilds all parameters and the instruction list from the boxes.
			this.UpdateParametersFromGui();
		}

		// Update parameters from UI input fields
		public override void UpdateParametersFromGui()
		{
			// An empty box makes its item undefined. That item then gets no write and an empty
			// value in the parameter string.
			this.methodDefined= this.UserTextboxMethod.HasValue();
			if (this.methodDefined)
			{
				this.method= (int)this.UserTextboxMethod.Value();
			}
			this.velocityDefined= this.UserTextboxVelocity.HasValue();
			if (this.velocityDefined)
			{
				this.velocity= (uint)this.UserTextboxVelocity.Value();
			}
			this.zerovelocityDefined= this.UserTextboxZerovelocity.HasValue();
			if (this.zerovelocityDefined)
			{
				this.zerovelocity= (uint)this.UserTextboxZerovelocity.Value();
			}
			this.accelerationDefined= this.UserTextboxAcceleration.HasValue();
			if (this.accelerationDefined)
			{
				this.acceleration= (uint)this.UserTextboxAcceleration.Value();
			}
			this.offsetDefined= this.UserTextboxOffset.HasValue();
			if (this.offsetDefined)
			{
				this.offset= (int)this.UserTextboxOffset.Value();
			}

			// The comment is read last, just before CreateCode builds the source text from it.
			this.strComment= Globals.mainform.txtComment.Text;
			CreateCode();
		}

		// Get parametervalues as string, e.g. "Method=35,Vel=,ZeroVel=,Acc=,Offset=0"
		public override string GetParameterString()
		{
			// With nothing defined the result is "Method=,Vel=,ZeroVel=,Acc=,Offset=".
			// SetParameters reads that text back with every item undefined.
			return STR_PREFIX_METHOD + "=" + (this.methodDefined ? this.method.ToString() : "") +
			       "," + STR_PREFIX_VELOCITY + "=" + (this.velocityDefined ? this.velocity.ToString() : "") +
			       "," + STR_PREFIX_ZEROVELOCITY + "=" + (this.zerovelocityDefined ? this.zerovelocity.ToString() : "") +
			       "," + STR_PREFIX_ACCELERATION + "=" + (this.accelerationDefined ? this.acceleration.ToString() : "") +
			       "," + STR_PREFIX_OFFSET + "=" + (this.offsetDefined ? this.offset.ToString() : "");
		}

		// Create code
		private void CreateCode()
		{
			// The source text goes on the first instruction emitted only
			String sourceStr= Globals.utils.GetSourceString(this.mnemonic, this.GetParameterString(), this.strComment);
			// Clearing the list first makes each rebuild replace the earlier instructions instead
			// of appending to them.
			this.instructions.Clear();

			if (this.methodDefined)
			{
				// Example: with Method=35 and Offset=0 defined, the first instruction is a write
				// of 35 to 24728/0 carrying the source text. Next comes a write of 0 to 24700/0
				// with an empty text, then the macro call, also with an empty text.
				this.instructions.Add(new WriteInstruction(24728, 0, this.method, sourceStr));
				sourceStr= "";
			}
			if (this.velocityDefined)
			{
				// Both speeds go to object 24729: the switch search speed to subindex 1 and the
				// zero search speed to subindex 2.
				this.instructions.Add(new WriteInstruction(24729, 1, (int)this.velocity, sourceStr));
				sourceStr= "";
			}
			if (this.zerovelocityDefined)
			{
				this.instructions.Add(new WriteInstruction(24729, 2, (int)this.zerovelocity, sourceStr));
				sourceStr= "";
			}
			if (this.accelerationDefined)
			{
				this.instructions.Add(new WriteInstruction(24730, 0, (int)this.acceleration, sourceStr));
				sourceStr= "";
			}
			if (this.offsetDefined)
			{
				this.instructions.Add(new WriteInstruction(24700, 0, this.offset, sourceStr));
				sourceStr= "";
			}
			// The macro call is always emitted and always comes after any writes. If no item is
			// defined, it is the only instruction and carries the source text itself.
			CreateCodeForSystemMacro(Bios.callnumber.HOMING, sourceStr);
		}
	}
}
