/*
 * Generates a softland step: a move toward a far target in the chosen direction, a loop that
 * compares the absolute following error with a tracking-error threshold, and then the selected
 * after-landing action. Settings come either from a parsed parameter string (SetParameters) or
 * from the main form controls (UpdateParametersFromGui), and both paths rebuild the instruction
 * list through CreateCode. GetParameterString writes the settings back as a comma-separated string
 * that becomes part of the source line. Init creates the control wrappers that ShowParametersInGui
 * and UpdateParametersFromGui share and that Exit sets to null, so Init has to run first.
 */
using System;

namespace ElmeRen
{
    public class SoftlandSequence : Sequence
    {
        /// <summary>
        /// Key names used before "=" in the parameter string, both when parsing in SetParameters
        /// and when serialising in GetParameterString.
        /// </summary>
        private const string STR_PREFIX_VELOCITY = "Vel";
        private const string STR_PREFIX_ACCELERATION = "Acc";
        private const string STR_PREFIX_FORCE = "Force";
        private const string STR_PREFIX_ERROR = "Error";
        
        private const string STR_ACCELERATION = "Acceleration";
        private const string STR_SPEED_IMPACT = "Velocity for object search";
        private const string STR_FORCE = "Force";
        private const string STR_POSITION_ERROR = "Position error";
        
        /// <summary>
        /// The action names act as combobox items, switch labels and, with spaces replaced, as the
        /// final entry of the parameter string, so they must stay equal to the afterimpactActions
        /// literals.
        /// </summary>
        private const string STR_ACTION_AFTER_LANDING   = "Action after landing";
        private const string STR_APPLY_FORCE            = "Apply force";
        private const string STR_HOLD_FORCE             = "Hold force";
        private const string STR_HOLD_POSITION          = "Hold position";
        private const string STR_HOLD_MOTION_STATUS     = "Hold motion status";
        private const string STR_MOTOR_OFF              = "Motor off";
        
        private string parms;
        private uint velocity;
        private uint acceleration;
        private uint force;
        /// <summary>
        /// Unlike the other values, the tracking error has no Defined flag: it always holds a
        /// number (100 by default) and is always serialised and emitted.
        /// </summary>
        private uint trackingerror;
        
        /// <summary>
        /// Undefined velocity or acceleration means no write to the profile registers and a zero
        /// wait time in CreateCode; undefined force makes Apply force reuse the target force
        /// already present.
        /// </summary>
        private bool velocityDefined = false;
        private bool accelerationDefined = false;
        private bool forceDefined = false;
        
        // Define alle textboxes and comboboxes on GUI wich are used by this sequence
        UserCombobox UserComboboxDirections;
        UserCombobox UserComboboxAfterimpactactions;

        UserTextbox UserTextboxVelocity;
        UserTextbox UserTextboxAcceleration;
        UserTextbox UserTextboxForce;
        UserTextbox UserTextboxTrackingerror;

        string direction                        = "";
        string afterimpactAction                = "";
        string[] softlandDirections             = new string[] { "Positive", "Negative" };
        /// <summary>
        /// The order of these entries is the order of the items in ComboBox1, filled in Init.
        /// </summary>
        public string[] afterimpactActions      = new string[] { "Apply force", "Hold force", "Hold position", "Hold motion status", "Motor off" };


        public SoftlandSequence() 
        {
            name = "Softland";
            mnemonic = "Softland";
        }

        public override void Init()
        {
            // Fill Comboboxes
            Globals.utils.FillComboBox(Globals.mainform.ComboBox1, this.afterimpactActions);
            Globals.utils.FillComboBox(Globals.mainform.ComboBox2, this.softlandDirections);

            // Initalize User controls on maingui for this sequence
            UserComboboxAfterimpactactions = new UserCombobox(Globals.mainform.lblName1, STR_ACTION_AFTER_LANDING, Globals.mainform.ComboBox1,
                                                        Globals.mainform.lblUnits1, "");    

            UserComboboxDirections = new UserCombobox(Globals.mainform.lblName7, "Direction", Globals.mainform.ComboBox2,
                                                        Globals.mainform.lblUnits7, "");

            // Velocity and acceleration are given a lower bound argument of 1 and the tracking
            // error 10, while force starts at 0.
            UserTextboxVelocity = new UserTextbox(Globals.mainform.lblName2, STR_SPEED_IMPACT, Globals.mainform.txtParm1, 0, 1, 4294967295, Globals.mainform.lblUnits2, "Counts/sec", false);
            UserTextboxAcceleration = new UserTextbox(Globals.mainform.lblName3, STR_ACCELERATION, Globals.mainform.txtParm2, 0, 1, 4294967295, Globals.mainform.lblUnits3, "Counts/sec² ", false);
            UserTextboxForce = new UserTextbox(Globals.mainform.lblName4, "Force", Globals.mainform.txtParm3, 0, 0, 4294967295, Globals.mainform.lblUnits4, "‰ of rated force", false);
            UserTextboxTrackingerror = new UserTextbox(Globals.mainform.lblName6, STR_POSITION_ERROR, Globals.mainform.txtParm5, 0, 10, 4294967295, Globals.mainform.lblUnits6, "Counts", true);

            strComment = "";
            strError = "";
        }

        // Exit method - called when user clicks on different sequence
        public override void Exit()
        {
            UserComboboxAfterimpactactions = null;
            UserComboboxDirections = null;
            UserTextboxVelocity = null;
            UserTextboxAcceleration = null;
            UserTextboxForce = null;
            UserTextboxTrackingerror = null;

        }

        // Set paramaters - called when user clicks in source output window
        public override void SetParameters(string parameters)
        {
            // Defaults are set before parsing, so an empty string gives Positive direction, Apply
            // force, tracking error 100 and no defined values.
            parms = parameters.Trim();
            velocityDefined = false;
			accelerationDefined = false;
			forceDefined = false;
            trackingerror = 100;
            afterimpactAction = STR_APPLY_FORCE;
            direction = "Positive";

            if (parms != "")
            {
                string name;
                string value;

                for (int i = 0; i < Globals.utils.GetNumParameters(parms); i++)
                {
                    name = Globals.utils.GetParameterName(parameters, i);   // Extract parameter name
                    value = Globals.utils.GetParameterValue(parameters, i); // Extract parameter value

                    // Bare names choose the direction or the action, and the last one of each kind
                    // wins; "Key=value" entries fill the numeric fields.
                    switch (name)
                    {
                        case "Positive":
                        case "Negative":
                            direction = name;
                            break;
                            
                        case STR_APPLY_FORCE:
                        case STR_HOLD_FORCE:
                        case STR_HOLD_POSITION:
                        case STR_HOLD_MOTION_STATUS:
                        case STR_MOTOR_OFF:
                            afterimpactAction = name;
                            break;
                        
                        case STR_PREFIX_VELOCITY:
                            // An empty value, as written for an undefined field ("Vel="), leaves
                            // the flag false, so such strings parse back unchanged.
                            if (value != "")
                            {
                                velocity = (uint)Globals.utils.ConvertStringToInt64(value);
                                velocityDefined = true;                                                               
                            }
                            break;

						case STR_PREFIX_ACCELERATION:
                            if (value != "")
                            {
                                acceleration = (uint)Globals.utils.ConvertStringToInt64(value);
                                accelerationDefined = true;
                            }
                            break;

						case STR_PREFIX_FORCE:
                            if (value != "")
                            {
                                force = (uint)Globals.utils.ConvertStringToInt64(value);
                                forceDefined = true;
                            }
                            break;
                            
                        case STR_PREFIX_ERROR:
                            trackingerror = (uint)Globals.utils.ConvertStringToInt64(value);
                            break;

                        default:
                            // The error is recorded, but parsing goes on and CreateCode still runs
                            // with the recognised entries.
                            strError = "Unknown parameter \"" + name + "\".";
                            break;
                    }
                }
            }
            CreateCode();
        }

        // Display parameters in GUI
        public override void ShowParametersInGui()
        {
            Globals.utils.HideAll();
            UserComboboxAfterimpactactions.Hide();
            UserTextboxAcceleration.Hide();
            UserTextboxVelocity.Hide();
            UserTextboxForce.Hide();
            UserTextboxTrackingerror.Hide();

            // The selections are set from the stored strings before the rows are shown, so the
            // combo boxes show the parsed direction and action.
            Globals.mainform.ComboBox1.SelectedItem = afterimpactAction;
            Globals.mainform.ComboBox2.SelectedItem = direction;

            // direction
            UserComboboxDirections.Show(0);

            // Jumpspeed
            UserTextboxVelocity.Show(1);

            // Acceleration
            UserTextboxAcceleration.Show(2);

            // MaxAbsoluteError
            UserTextboxTrackingerror.Show(3);

            // Afterimpactactions
            UserComboboxAfterimpactactions.Show(4);

            // Force
            if (afterimpactAction == STR_APPLY_FORCE)
            {
                // Force is shown only for Apply force, the only action whose CreateCode branch
                // reads the force value.
                UserTextboxForce.Show(5);
            }

            UserTextboxAcceleration.SetValue(accelerationDefined ? this.acceleration.ToString() : "");
            UserTextboxVelocity.SetValue(velocityDefined ? this.velocity.ToString() : "");
            UserTextboxForce.SetValue(forceDefined ? this.force.ToString() : "");
            // The tracking error is always filled in, because it never has an undefined state.
            UserTextboxTrackingerror.SetValue(this.trackingerror.ToString());

            Globals.mainform.txtComment.Text = this.strComment;
        }

        // A value has been changed by user
        public override void UserInputHasChanged(object sender)
        {   
            // Both selections are read from the combo box text before UpdateParametersFromGui,
            // which then rebuilds the code with them.
            afterimpactAction = Globals.mainform.ComboBox1.Text;
            direction = Globals.mainform.ComboBox2.Text;

            UpdateParametersFromGui();

            // Only the action combobox changes the layout (the Force row), so a direction change
            // or a text edit does not re-layout.
            if (sender == Globals.mainform.ComboBox1)
            {
                ShowParametersInGui();
            }
        }

        public override void UpdateParametersFromGui()
        {
            velocityDefined = UserTextboxVelocity.HasValue();

            if (velocityDefined)
            {
                velocity = (uint)UserTextboxVelocity.Value();
            }
           
                
            accelerationDefined = UserTextboxAcceleration.HasValue();
            if (accelerationDefined)
            { 
                acceleration = (uint)UserTextboxAcceleration.Value();            
            }
            
            // Force is read even when its row is hidden, so a value entered earlier under Apply
            // force stays defined after switching action.
            forceDefined = UserTextboxForce.HasValue();

            if (forceDefined)
            {
                force = (uint)UserTextboxForce.Value();
            }

            // The tracking error is taken without a HasValue check, because unlike the other
            // fields it has no undefined state.
            trackingerror = (uint)UserTextboxTrackingerror.Value();
            strComment = Globals.mainform.txtComment.Text;
            CreateCode();
        }

        
      public override string GetParameterString()
      {
          string temp = "";

          // The result starts with the direction, for example
          // "Positive,Vel=2000,Acc=,Force=300,Error=100,Apply_force" for velocity 2000, no
          // acceleration and force 300.
          temp += this.direction.Replace(' ', '_') + ",";

          temp += STR_PREFIX_VELOCITY;
          temp += "=";
          if (velocityDefined)
          {
              temp += this.velocity.ToString();
          }
                   
           //Acceleration
           temp += "," + STR_PREFIX_ACCELERATION;
           temp += "=";

           if (accelerationDefined)
           {
               temp += this.acceleration.ToString();
           }

           //Force
           temp += "," + STR_PREFIX_FORCE;
           temp += "=";
           

           if (forceDefined)
           {
               temp += this.force.ToString();
          }
      
           temp += "," + STR_PREFIX_ERROR + "=" + this.trackingerror.ToString();
                 
           // afterimpact action
           temp += "," + this.afterimpactAction.Replace(' ', '_');
           return temp;
       }

        

        void CreateCode()
        {
            string srcString = Globals.utils.GetSourceString(mnemonic, GetParameterString(), strComment);
            // A target of plus or minus one billion counts makes the move run in the chosen
            // direction until the loop below ends it.
            int target_position = direction == "Positive" ? +1000000000 : -1000000000;

            // assumed decceleration time is 20% extra
            { 
                // The wait time is the time to reach speed plus 20 percent, in msec: velocity
                // 10000 and acceleration 50000 give 1.2*10000/50000*1000 = 240; velocity 100000
                // gives 2400, which is cut to 1000.
                double acctime = 0;
                if (accelerationDefined && velocityDefined)
                {
                    // The zero checks keep a zero acceleration out of the division; in that case
                    // the wait stays 0.
                    if (acceleration > 0 && velocity != 0)
                    {
                        acctime = 1.2 * velocity / acceleration * 1000;
                        if (acctime > 1000) // maximum 1000 msec
                        {
                            acctime = 1000;
                        }
                    }
                }
                

                instructions.Clear();
                // The source text rides on the first instruction, so the generated listing starts
                // with the source line.
                instructions.Add(new WriteInstruction(Sin.SIN_PCTARGETPOS_ADR, 0, target_position, srcString + "Set target position to big value in the proper direction"));

                // Set jumpspeed
                if (velocityDefined)
                {
                    instructions.Add(new WriteInstruction(Sin.SIN_PCSPEED_ADR, 0, (int)velocity));
                }
                
                // Set acceleration
                if (accelerationDefined)
                {
                    // The same value goes to deceleration as to acceleration, so the profile is
                    // symmetric.
                    instructions.Add(new WriteInstruction(Sin.SIN_PCPROFACCEL_ADR, 0, (int)acceleration));
                    instructions.Add(new WriteInstruction(Sin.SIN_PCPROFDECEL_ADR, 0, (int)acceleration));
                }

                // Call function SINCALL_ABS_POS_MOVE_CHANGE
                CreateCodeForSystemMacro(Bios.callnumber.ABSOLUTE_POSITION_MOVE_CHANGE_IMMEDIATE);

                // Wait till acceleration has finished
                instructions.Add(new WriteInstruction(11266, (byte)ExtendedByteAddressingOption.WAIT_MSEC, (int)acctime, "Wait until acceleration has finished"));

                // Check for following error
                instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_LONG_FROM_ACCUM, 24820, "Get following error actual value in ACCUM"));
                // Taking the absolute value lets one threshold serve both directions, since the
                // following error has opposite signs for positive and negative moves.
                instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.ABS_ACCUM, 0, "Absolute value of following error in ACCUM now"));
                instructions.Add(new WriteInstruction(11266, (byte)ExtendedByteAddressingOption.COMPARE_IF_LOWER, (int)trackingerror, "Softland not yet detected"));
                // The offset -3 matches the copy, absolute and compare instructions above it, so
                // it must change if an instruction is added inside this loop.
                instructions.Add(new WriteInstruction(11268, (byte)ExtendedByteAddressingOption.JUMP_IF_FALSE, -3, "Loop back until softland is detected"));

                switch (afterimpactAction)
                {
                    case STR_APPLY_FORCE:
                        // Call function FORCE move
                        CreateCodeForSystemMacro(Bios.callnumber.FORCE_MOVE);

                        if (forceDefined)
                        {
                            // For Negative the product wraps modulo 2^32 in the default unchecked
                            // context and then casts to int as the negated force, for example
                            // force 300 gives 4294967296-300 and then -300.
                            instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH1_ADR, 0, direction == "Positive" ? (int)force : (int)(UInt32.MaxValue * force), "Set target force for profiled force mode"));
                        }
                        else
                        {
                            // With no force given, the magnitude of the current target force is
                            // kept and only its sign is set from the direction.
                            instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_FROM_ACCUM, Sin.SIN_INTSCRATCH1_ADR, "No target force specified: get actual target force in ACCUM"));
                            instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.ABS_ACCUM, 0, "Absolute value of target force in ACCUM now"));

                            if (direction == "Negative")
                            {
                                instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.NEGATIVE_ACCUM, -1, "Negative direction so make target force negative"));
                            }

                            instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_TO_DEST, Sin.SIN_INTSCRATCH1_ADR, "Write target force to start profile force mode"));
                        }
                        break;

                    case STR_HOLD_FORCE:
                        // Get the fully decelerated force in ACCUM and write it to scratch 1
                        instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_FROM_ACCUM, Sin.SIN_PCFORCE_ADR, "Hold force: Get actual force in ACCUM"));

                        // Store it to target force
                        instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_TO_DEST, Sin.SIN_INTSCRATCH1_ADR, "Write target force for profile force mode"));

                        // Force move
                        CreateCodeForSystemMacro(Bios.callnumber.FORCE_MOVE);

                        // Reread target force
                        instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_FROM_ACCUM, Sin.SIN_INTSCRATCH1_ADR, "Get target force in accum"));
                        // After FORCE_MOVE the stored target force is read and written back again,
                        // and that write is what starts profile force mode with the force held.
                        instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_TO_DEST, Sin.SIN_INTSCRATCH1_ADR, "Write target force to start profile force mode"));
                        break;

                    // The current position becomes the new target, and the absolute move below
                    // then holds it there.
                    case STR_HOLD_POSITION:
                        // Get the fully decelerated permplace in scratch 1
                        instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_LONG_FROM_ACCUM, Sin.SIN_PCPERMPLACE_ADR, "Hold position: Get actual position in ACCUM"));

                        // Store it to target position
                        instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_TO_DEST, Sin.SIN_PCTARGETPOS_ADR, "Write target position"));

                        // Absolute position
                        CreateCodeForSystemMacro(Bios.callnumber.ABSOLUTE_POSITION_MOVE_CHANGE_IMMEDIATE);
                        break;

                    // Nothing is emitted, so the motion state at the end of the detection loop is
                    // left as it is.
                    case STR_HOLD_MOTION_STATUS:
                        break;

                    case STR_MOTOR_OFF:
                        // Call MOTOR OFF
                        CreateCodeForSystemMacro(Bios.callnumber.MOTOR_OFF);
                        break;
                }
            }            
        }
    }
}
