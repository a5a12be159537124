/*
 * Builds the instruction list for a phase detect step, taking its settings either from a source
 * parameter string or from the main form's controls. SetParameters parses text into the phasing
 * type plus value/defined pairs, UpdateParametersFromGui reads the same fields back from the form,
 * and both end in CreateCode, so the instructions follow the latest state. GetParameterString
 * serialises that state again for the source line that CreateCode attaches to the first
 * instruction. Init has to run before the GUI methods, because it creates the control wrappers
 * that ShowParametersInGui and UpdateParametersFromGui use and that Exit sets to null.
 */
using System;
using System.Linq;


namespace ElmeRen
{
    public class PhasedetectSequence : Sequence
    {
        // Privates parameters
        private const string STR_FORCED = "Forced";
        /// <summary>
        /// The two type names serve as combobox entries, as parameter names in the source string
        /// and as switch labels, so they must stay equal to the literals in phasingTypes below.
        /// </summary>
        private const string STR_INITIAL_POSITION_ALLWAYS_KNOWN = "Initial position allways known";

        /// <summary>
        /// Key names written before "=" in the parameter string; STR_PREFIX_TIME and STR_TIME hold
        /// the same text but serve different roles, one as a parse key and one as a GUI label.
        /// </summary>
        private const string STR_PREFIX_TIME = "Time";
        private const string STR_PREFIX_CURRENT = "Current";
        private const string STR_PREFIX_TOLERANCE = "Tolerance";
        private const string STR_PREFIX_ROTOR_POS = "Rotorpos";
        
        private const string STR_TYPE                       = "Type";
        private const string STR_TIME = "Time";
        private const string STR_CURRENT = "Current";
        private const string STR_TOLERANCE                  = "Tolerance";
        private const string STR_INITIAL_ROTOR_POSITION     = "Initial rotor position";

        /// <summary>
        /// The combobox items; Init fills ComboBox1 from this array, and UserInputHasChanged copies
        /// the chosen text into phasingType, which the switches then match against the constants
        /// above.
        /// </summary>
        string[] phasingTypes = new string[] { "Forced", "Initial position allways known" };
        /// <summary>
        /// Selects which value fields are shown, read, serialised and emitted; a value other than
        /// the two type names matches no switch case, so only the combobox is shown and no
        /// parameter instructions are added.
        /// </summary>
        string phasingType;

        uint time;
        /// <summary>
        /// Each Defined flag separates "no value given" from a zero value: undefined fields emit no
        /// instruction in CreateCode and serialise as an empty "Key=".
        /// </summary>
        bool timeDefined;

        uint current;
        bool currentDefined;

        byte tolerance;
        bool toleranceDefined;

        UInt16 initialrotorposition;
        bool initialrotorpositionDefined;

        string parms;

        // GUI elements
        UserCombobox    UserComboboxType;
        UserTextbox     UserTextboxTime;
        UserTextbox     UserTextboxCurrent;
        UserTextbox     UserTextboxTolerance;
        UserTextbox     UserTextboxRotorposition;


        public PhasedetectSequence()
        {
            name = "Phase detect";
            mnemonic = "PhaseDetect";           
        }

        public override void Init()
        {
            // Fill Comboboxes
            Globals.utils.FillComboBox(Globals.mainform.ComboBox1, this.phasingTypes);

            UserComboboxType = new UserCombobox(Globals.mainform.lblName1, STR_TYPE, Globals.mainform.ComboBox1, Globals.mainform.lblUnits1, "");
            // The upper bounds 255 and 65535 used below equal the maxima of the byte tolerance and
            // UInt16 rotor position fields they feed.
            UserTextboxTime = new UserTextbox(Globals.mainform.lblName2, STR_TIME, Globals.mainform.txtParm1, 0, 0, 4294967295, Globals.mainform.lblUnits2, "msec", false);
            UserTextboxCurrent = new UserTextbox(Globals.mainform.lblName3, STR_CURRENT, Globals.mainform.txtParm2, 0, 0, 4294967295, Globals.mainform.lblUnits3, "‰ of rated current", false);
            UserTextboxTolerance = new UserTextbox(Globals.mainform.lblName4, STR_TOLERANCE, Globals.mainform.txtParm3, 0, 0, 255, Globals.mainform.lblUnits4, "%", false);
            UserTextboxRotorposition = new UserTextbox(Globals.mainform.lblName5, STR_INITIAL_ROTOR_POSITION, Globals.mainform.txtParm4, 0, 0, 65535, Globals.mainform.lblUnits5, "Counts", false);

            strComment = "";
            strError = "";
        }

        // Exit method - called when user clicks on different sequence
        public override void Exit()
        {
            UserComboboxType = null;
            UserTextboxTime = null;
            UserTextboxCurrent = null;
            UserTextboxTolerance = null;
            UserTextboxRotorposition = null;
        }

        // Set paramaters - called when user clicks in source output window
        public override void SetParameters(string parameters)
        {
            // The defined flags are all reset before parsing, so a key missing from the new string
            // leaves the old value in place but marks it undefined.
            parms = parameters.Trim();

            phasingType = "";
            timeDefined = false;
            currentDefined = false;
            toleranceDefined = false;
            initialrotorpositionDefined = false;

            // An empty parameter string selects Forced with no values, so CreateCode then emits
            // only the mode write and the motor off/on and wait sequence.
            if (parms == "")
            {
                phasingType = STR_FORCED;
            }
            else
            {
                string name;
                string value;

                for (int i = 0; i < Globals.utils.GetNumParameters(parms); i++)
                {
                    name = Globals.utils.GetParameterName(parameters, i);   // Extract parameter name
                    value = Globals.utils.GetParameterValue(parameters, i); // Extract parameter value

                    // A bare type name sets phasingType; a "Key=value" entry fills the matching
                    // field. If both type names appear, the later one wins.
                    switch (name)
                    {
                        case STR_FORCED:
                        case STR_INITIAL_POSITION_ALLWAYS_KNOWN:
                            phasingType = name;
                            break;

                        case STR_PREFIX_TIME:
                            // An empty value, as GetParameterString writes for an undefined field
                            // ("Time="), leaves the flag false, so such strings parse back to the
                            // same state.
                            if (value != "")
                            {
                                time = (uint)Globals.utils.ConvertStringToInt64(value);
                                timeDefined = true;
                            }
                            break;

                        case STR_PREFIX_CURRENT:
                            if (value != "")
                            {
                                current = (uint)Globals.utils.ConvertStringToInt64(value);
                                currentDefined = true;
                            }
                            break;

                        case STR_PREFIX_TOLERANCE:
                            if (value != "")
                            {
                                tolerance = (byte)Globals.utils.ConvertStringToInt64(value);
                                toleranceDefined = true;
                            }
                            break;

                        case STR_PREFIX_ROTOR_POS:
                            if (value != "")
                            {
                                initialrotorposition = (UInt16)Globals.utils.ConvertStringToInt64(value);
                                initialrotorpositionDefined = true;
                            }
                            break;

                        default:
                            // The error is recorded, but parsing carries on and CreateCode still
                            // runs with the entries that were recognised.
                            strError = "Unknown parameter \"" + name + "\".";
                            break;
                    }
                }
            }
            // Regenerates the instructions right away, so the list matches the parsed parameters
            // even before any GUI is shown.
            CreateCode();
        }

        // Display parameters in GUI
        public override void ShowParametersInGui()
        {
            // Every wrapper is hidden first so that switching type removes the other type's rows;
            // the integer passed to Show is the row slot, and both types reuse slot 1.
            Globals.utils.HideAll();
            UserTextboxTime.Hide();
            UserTextboxCurrent.Hide();
            UserTextboxTolerance.Hide();
            UserTextboxRotorposition.Hide();

            UserComboboxType.Show(0);

            switch (phasingType)
            {
                case STR_FORCED:
                    Globals.mainform.ComboBox1.SelectedItem = STR_FORCED;
                    UserTextboxTime.Show(1);
                    UserTextboxCurrent.Show(2);
                    UserTextboxTolerance.Show(3);
                    break;

                case STR_INITIAL_POSITION_ALLWAYS_KNOWN:
                    Globals.mainform.ComboBox1.SelectedItem = STR_INITIAL_POSITION_ALLWAYS_KNOWN;
                    UserTextboxRotorposition.Show(1);
                    break;
            }

            // Values are written into all four textboxes, hidden ones included, so switching type
            // later shows the values last parsed or entered.
            UserTextboxTime.SetValue(timeDefined ? this.time.ToString() : "");
            UserTextboxCurrent.SetValue(currentDefined ? this.current.ToString() : "");
            UserTextboxTolerance.SetValue(toleranceDefined ? this.tolerance.ToString() : "");
            UserTextboxRotorposition.SetValue(initialrotorpositionDefined ? this.initialrotorposition.ToString() : "");
            
            Globals.mainform.txtComment.Text = this.strComment;
        }

        // A value has been changed by user
        public override void UserInputHasChanged(object sender)
        {
            // The type is read before UpdateParametersFromGui because that method reads only the
            // fields that belong to the current type.
            phasingType = UserComboboxType.Text();

            UpdateParametersFromGui();

            // Only a type change alters which rows are visible, so other edits skip the re-layout.
            if (sender == Globals.mainform.ComboBox1)
            {
                ShowParametersInGui();
            }
        }

        // Update all parameters from Gui
        public override void UpdateParametersFromGui()
        {
            // Fields of the type not selected keep their old values and flags; this does no harm
            // because GetParameterString and CreateCode also read only the current type's fields.
            switch (phasingType)
            {
                case STR_FORCED:
                    timeDefined = UserTextboxTime.HasValue();

                    if (timeDefined)
                    {
                        time = (uint)UserTextboxTime.Value();
                    }

                    currentDefined = UserTextboxCurrent.HasValue();

                    if (currentDefined)
                    {
                        current = (uint)UserTextboxCurrent.Value();
                    }
                    
                    toleranceDefined = UserTextboxTolerance.HasValue();

                    if (toleranceDefined)
                    {
                        tolerance = (byte)UserTextboxTolerance.Value();
                    }
                    break;

                case STR_INITIAL_POSITION_ALLWAYS_KNOWN:
                    initialrotorpositionDefined = UserTextboxRotorposition.HasValue();

                    if (initialrotorpositionDefined)
                    {
                        initialrotorposition = (UInt16)UserTextboxRotorposition.Value();
                    }
                    break;
            }

            // The comment is read on every change, so it reaches the source line built in
            // CreateCode.
            strComment = Globals.mainform.txtComment.Text;
            CreateCode();
        }

        // Create PhasedDetect Code
        void CreateCode()
        {
            // The source text is built before the list is cleared; it is attached as the comment
            // of the first instruction only.
            string srcString = Globals.utils.GetSourceString(mnemonic, GetParameterString(), strComment);
            instructions.Clear();

            // Forced maps to 0 and the known initial position maps to 2; any other phasingType
            // keeps the default 0.
            int phasetype = 0;

            switch (phasingType)
            {
                case STR_FORCED:
                    phasetype = 0;
                    break;

                case STR_INITIAL_POSITION_ALLWAYS_KNOWN:
                    phasetype = 2;
                    break;
            }
            // The write to the phase set mode address uses operand 1 for the mode, and the later
            // writes use 2 (time), 3 (current), 4 (tolerance) and 5 (rotor position).
            instructions.Add(new WriteInstruction(Sin.SIN_PHASESETMODE_ADR, 1, phasetype, srcString + phasingType));

            // The mode write and the motor-type rewrite are placed between MOTOR_OFF and MOTOR_ON,
            // and the detection parameters are written before the motor is switched on again.
            CreateCodeForSystemMacro(Bios.callnumber.MOTOR_OFF);
            instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_FROM_ACCUM, Sin.SIN_MTSETUP_ADR, "Get motor type in ACCUM"));
            instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_TO_DEST, Sin.SIN_MTSETUP_ADR, "Rewrite Motortype to force reset of phasing"));

            switch (phasingType)
            {
                // Set phasedetection parameters if necessary
                case STR_INITIAL_POSITION_ALLWAYS_KNOWN:
                    if (initialrotorpositionDefined)
                    {
                        // The UInt16 position widens to int without change; for example 4096
                        // counts is written as 4096.
                        instructions.Add(new WriteInstruction(Sin.SIN_PHASESETMODE_ADR, 5, (int)initialrotorposition));
                    }
                    break;

                case STR_FORCED:
                    if (timeDefined)
                    {
                        instructions.Add(new WriteInstruction(Sin.SIN_PHASESETMODE_ADR, 2, (int)this.time));
                    }

                    if (currentDefined)
                    {
                        instructions.Add(new WriteInstruction(Sin.SIN_PHASESETMODE_ADR, 3, (int)this.current));
                    }

                    if (toleranceDefined)
                    {
                        instructions.Add(new WriteInstruction(Sin.SIN_PHASESETMODE_ADR, 4, (int)this.tolerance));
                    }
                    break;
            }

            CreateCodeForSystemMacro(Bios.callnumber.MOTOR_ON);
            instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_FROM_ACCUM, Sin.SIN_STATMOTOR_ADR, "Get status in ACCUM"));
            // The loop is the status copy above and this bit test; the JUMP_IF_FALSE offset of -2
            // matches those two instructions, so it must change if an instruction is added inside
            // the loop.
            instructions.Add(new WriteInstruction(11266, (byte)ExtendedByteAddressingOption.BIT_TEST, Sin.SIN_STATMOTOR_PHASINGANORMAL, "Check phasing reached bit"));
            instructions.Add(new WriteInstruction(11268, (byte)ExtendedByteAddressingOption.JUMP_IF_FALSE, -2, "Loop until phasing is reached"));
        }

        public override string GetParameterString()
        {
            // Spaces become underscores in the type name, so the initial-position type is
            // serialised as "Initial_position_allways_known".
            string temp = phasingType.Replace(' ', '_');

            switch (phasingType)
            {
                case STR_INITIAL_POSITION_ALLWAYS_KNOWN:
                    temp += "," + STR_PREFIX_ROTOR_POS + "=";
                    if (initialrotorpositionDefined)
                    {
                        temp += initialrotorposition.ToString();
                    }
                    break;

                // Forced always writes all three keys, for example time 500, current undefined and
                // tolerance 10 give "Forced,Time=500,Current=,Tolerance=10".
                case STR_FORCED:
                    temp += "," + STR_PREFIX_TIME + "=";
                    if (timeDefined)
                    {
                        temp += this.time.ToString();
                    }

                    temp += "," + STR_PREFIX_CURRENT + "=";
                    if (currentDefined)
                    {
                        temp += this.current.ToString();
                    }

                    temp += "," + STR_PREFIX_TOLERANCE + "=";
                    if (toleranceDefined)
                    {
                        temp += this.tolerance.ToString();
                    }                    
                    break;
            }

            return temp;
        }

    }
}
