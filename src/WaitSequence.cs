/*
 * Builds a wait step that holds until one chosen condition is met. The condition is elapsed time,
 * target reached, trajectory generator ready, index pulse, a position, velocity, force or analog
 * value crossing a threshold, or a digital input being on or off. The condition type, comparison,
 * active state, timeout and threshold are filled either by SetParameters from a string or by
 * UpdateParametersFromGui from three combo boxes and five text boxes. Both paths end in
 * CreateCode, which rebuilds the instructions. ShowParametersInGui shows only the controls that
 * the current type uses, and UserInputHasChanged redoes that layout when the type combo changes.
 * Init must run before the GUI methods.
 */
using System;
using System.Windows.Forms;


namespace ElmeRen
{
   public class WaitSequence : Sequence
   {
      private String parms;

      /// <summary>
      /// Every switch in the class compares this exact string. A value matching none of the type
      /// names gets no controls shown and no instructions emitted, since the switches have no
      /// default.
      /// </summary>
      private string waitType = "";

      private UInt32 timeout;
      /// <summary>
      /// One threshold serves all threshold-based types, so changing the type keeps the old number.
      /// </summary>
      private int threshold;

      private string comparison = "";
      private string activeState = "";

      /// <summary>
      /// These strings fill the type combo and are the exact literals that SetParameters,
      /// ShowParametersInGui, UpdateParametersFromGui and CreateCode match against.
      /// </summary>
      public string[] waitTypes = { "Time", "Target reached", "Trajectory generator ready", "Index pulse", "Actual position", "Actual velocity", "Actual force", "Digital input 0", "Digital input 1", "Digital input 2", "Digital input 3", "Analog input 1", "Analog input 2" };
      /// <summary>
      /// CreateCode picks one compare code for "Higher" and the other for any other text, including
      /// an empty string.
      /// </summary>
      private string[] comparisons = { "Higher", "Lower" };
      private string[] activeStates = { "On", "Off" };


      private UserCombobox UserComboboxWaittype;
      private UserCombobox UserComboboxComparisons;
      private UserCombobox UserComboboxActivestates;
      
      private UserTextbox UserTextboxTimeout;
      private UserTextbox UserTextboxPositionthreshold;
      private UserTextbox UserTextboxVelocitythreshold;
      private UserTextbox UserTextboxForcethreshold;
      private UserTextbox UserTextboxAnalogvaluethreshold;


      public WaitSequence()
      {
         name = "Wait";
         mnemonic = "Wait";
      }


      public override void Init()
      {  
         // The combo lists are filled before the wrappers around those combos are built.
         Globals.utils.FillComboBox(Globals.mainform.ComboBox1, waitTypes);
         Globals.utils.FillComboBox(Globals.mainform.ComboBox2, comparisons);
         Globals.utils.FillComboBox(Globals.mainform.ComboBox3, activeStates);

         UserComboboxWaittype = new UserCombobox(  Globals.mainform.lblName1,
                                                   "Condition",
                                                   Globals.mainform.ComboBox1,
                                                   Globals.mainform.lblUnits1,
                                                   "");

         UserComboboxComparisons = new UserCombobox(  Globals.mainform.lblName2,
                                                      "",
                                                      Globals.mainform.ComboBox2,
                                                      Globals.mainform.lblUnits2,
                                                      "");

         UserComboboxActivestates = new UserCombobox( Globals.mainform.lblName3,
                                                      "",
                                                      Globals.mainform.ComboBox3,
                                                      Globals.mainform.lblUnits3,
                                                      "");
         
         // The range is 0 to UInt32.MaxValue, matching the UInt32 timeout field it is cast to.
         UserTextboxTimeout = new UserTextbox(  Globals.mainform.lblName4,
                                                "Time",
                                                Globals.mainform.txtParm1,
                                                0,
                                                0,
                                                UInt32.MaxValue,
                                                Globals.mainform.lblUnits4,
                                                "msec",
                                                true);

         // The position, velocity and force boxes accept the full Int32 range, so the int cast in
         // UpdateParametersFromGui keeps their values.
         UserTextboxPositionthreshold = new UserTextbox(Globals.mainform.lblName5,
                                                      "Threshold",
                                                      Globals.mainform.txtParm2,
                                                      0,
                                                      Int32.MinValue,
                                                      Int32.MaxValue,
                                                      Globals.mainform.lblUnits5,
                                                      "Counts",
                                                      true);

         UserTextboxVelocitythreshold = new UserTextbox(  Globals.mainform.lblName6,
                                                         "Threshold",
                                                         Globals.mainform.txtParm3,
                                                         0,
                                                         Int32.MinValue,
                                                         Int32.MaxValue,
                                                         Globals.mainform.lblUnits6,
                                                         "Counts/sec",
                                                         true);

         UserTextboxForcethreshold = new UserTextbox( Globals.mainform.lblName7,
                                                      "Threshold",
                                                      Globals.mainform.txtParm4,
                                                      0,
                                                      Int32.MinValue,
                                                      Int32.MaxValue,
                                                      Globals.mainform.lblUnits7,
                                                      "‰ of rated force",
                                                      true);
         
         // The analog threshold box is limited to 0 through 1023.
         UserTextboxAnalogvaluethreshold = new UserTextbox(Globals.mainform.lblName8,
                                                      "Threshold",
                                                      Globals.mainform.txtParm5,
                                                      0,
                                                      0,
                                                      1023,
                                                      Globals.mainform.lblUnits8,
                                                      "",
                                                      true);
         strComment = "";
         strError = "";
      }


      public override void Exit()
      {
         UserComboboxWaittype = null;
         UserComboboxComparisons = null;
         UserComboboxActivestates = null;
         UserTextboxTimeout = null;
         UserTextboxPositionthreshold = null;
         UserTextboxVelocitythreshold = null;
         UserTextboxForcethreshold = null;
         UserTextboxAnalogvaluethreshold = null;
      }


      public override void SetParameters(String parameters)
      {
         String parm;
         String val;

         parms = parameters.Trim();
         // Only timeout, threshold and type are reset here. comparison and activeState keep their
         // previous values when the new string does not name them.
         timeout = 0;
         threshold = 0;
         waitType = "Time";

         if (!parms.Equals(""))
         {
            for (int i = 0; i < Globals.utils.GetNumParameters(parms); i++)
            {
               parm = Globals.utils.GetParameterName(parameters, i);
               val = Globals.utils.GetParameterValue(parameters, i);

               // Type, comparison and state tokens are matched by name alone and their values are
               // ignored, while Timeout and Threshold take their values. When several type tokens
               // appear, the last one wins.
               switch (parm)
               {
                  case "Time":
                  case "Target reached":
                  case "Trajectory generator ready":
                  case "Index pulse":
                  case "Actual position":
                  case "Actual velocity":
                  case "Actual force":
                  case "Digital input 0":
                  case "Digital input 1":
                  case "Digital input 2":
                  case "Digital input 3":
                  case "Analog input 1":
                  case "Analog input 2":
                     waitType = parm;
                     break;


                  case "Higher":
                  case "Lower":
                     comparison = parm;
                     break;

                  case "On":
                  case "Off":
                     activeState = parm;
                     break;

                  case "Timeout":
                     timeout = (UInt32)Globals.utils.ConvertStringToInt64(val);
                     break;

                  case "Threshold":
                     threshold = (int)Globals.utils.ConvertStringToInt64(val);
                     break;

                  default:
                     strError = "Unknown parameter \"" + parm + "\".";
                     break;
               }
            }
         }
         
         CreateCode();


      }


      public override void ShowParametersInGui()
      {
         Globals.utils.HideAll();

         // Every wrapper is hidden first so that only the controls the switch below shows remain
         // visible for the new type.
         UserComboboxWaittype.Hide();
         UserComboboxComparisons.Hide();
         UserComboboxActivestates.Hide();

         UserTextboxPositionthreshold.Hide();
         UserTextboxVelocitythreshold.Hide();
         UserTextboxForcethreshold.Hide();
         UserTextboxTimeout.Hide();
         UserTextboxAnalogvaluethreshold.Hide();

         // The combo selections are set from the fields before any control is shown.
         Globals.mainform.ComboBox1.SelectedItem = waitType;
         Globals.mainform.ComboBox2.SelectedItem = comparison;
         Globals.mainform.ComboBox3.SelectedItem = activeState;

         // The type combo always takes row 0, and the controls that depend on the type take rows 1
         // and 2.
         UserComboboxWaittype.Show(0);

         switch (waitType)
         {
            case "Time":
               UserTextboxTimeout.Show(1);
               break;

            case "Target reached":
            case "Trajectory generator ready":
            case "Index pulse":
               break;

            case "Actual position":
               UserComboboxComparisons.Show(1);
               UserTextboxPositionthreshold.Show(2);
               break;

            case "Actual velocity":
               UserComboboxComparisons.Show(1);
               UserTextboxVelocitythreshold.Show(2);
               break;

            case "Actual force":
               UserComboboxComparisons.Show(1);
               UserTextboxForcethreshold.Show(2);
               break;

            case "Digital input 0":
            case "Digital input 1":
            case "Digital input 2":
            case "Digital input 3":
               UserComboboxActivestates.Show(1);
               break;

            case "Analog input 1":
            case "Analog input 2":
               UserComboboxComparisons.Show(1);
               UserTextboxAnalogvaluethreshold.Show(2);
               break;
         }
         

         // Every threshold box receives the same shared value. The hidden boxes just hold it in
         // case the type changes.
         UserTextboxTimeout.SetValue(timeout.ToString());
         UserTextboxPositionthreshold.SetValue(threshold.ToString());
         UserTextboxVelocitythreshold.SetValue(threshold.ToString());
         UserTextboxForcethreshold.SetValue(threshold.ToString());
         UserTextboxAnalogvaluethreshold.SetValue(threshold.ToString());
         Globals.mainform.txtComment.Text = strComment;
      }


      public override void UserInputHasChanged(Object sender)
      {
         // The layout is rebuilt only when the type combo itself sent the event. Edits to other
         // controls only update the values.
         waitType = Globals.mainform.ComboBox1.Text;
         UpdateParametersFromGui();
         if (sender == Globals.mainform.ComboBox1)
         {
            ShowParametersInGui();
         }
      }


      public override  void UpdateParametersFromGui()
      {
         waitType = UserComboboxWaittype.Text();
         activeState = UserComboboxActivestates.Text();
         comparison = UserComboboxComparisons.Text();
 
         // Only the box belonging to the current type is read, so numbers left in hidden boxes are
         // ignored. Event types and digital types read no number at all.
         switch (waitType)
         {
            case "Time":
               timeout = (UInt32)UserTextboxTimeout.Value();
               break;

            case "Target reached":
            case "Trajectory generator ready":
            case "Index pulse":
               break;

            case "Actual position":
               threshold = (int)UserTextboxPositionthreshold.Value();
               break;

            case "Actual velocity":
               threshold = (int)UserTextboxVelocitythreshold.Value();
               break;

            case "Actual force":
               threshold = (int)UserTextboxForcethreshold.Value();
               break;

            case "Digital input 0":
            case "Digital input 1":
            case "Digital input 2":
            case "Digital input 3":
               break;

            case "Analog input 1":
            case "Analog input 2":
               threshold = (int)UserTextboxAnalogvaluethreshold.Value();
               break;

         }
         strComment = Globals.mainform.txtComment.Text;

         CreateCode();
      }



      public override String GetParameterString()
      {
         // Spaces in the type name become underscores. For example, "Actual position", Higher, 500
         // gives "Actual_position,Higher,Threshold=500", and Time with 250 gives
         // "Time,Timeout=250".
         string returnstring = waitType.Replace(' ','_');

         switch (waitType)
         {
            case "Time":
               returnstring += ",Timeout=" + timeout.ToString();
               break;

            case "Target reached":
            case "Trajectory generator ready":
            case "Index pulse":
               break;

            case "Actual position":
            case "Actual velocity":
            case "Actual force":
            case "Analog input 1":
            case "Analog input 2":
               returnstring += "," + comparison + ",Threshold=" + threshold.ToString();
               break;

            case "Digital input 0":
            case "Digital input 1":
            case "Digital input 2":
            case "Digital input 3":
               returnstring += "," + activeState;
               break;
         }
         
         return returnstring;
      }


      /// <summary>
      /// First picks the source register or input port for the type, then emits the wait code for
      /// it. valueAddress and port stay 0 for types that do not need them.
      /// </summary>
      private void CreateCode()
      {
         // The source-line text is attached to the first instruction of each branch below.
         string comm = Globals.utils.GetSourceString(mnemonic, GetParameterString(), strComment);

         int valueAddress = 0, port = 0;
         // By default the value is copied as a long. The force case switches to the shorter copy
         // and adds sign extension.
         bool doesCompareWithAccumHigherWord = true;
         bool hasToDoSignExtend = false;

         instructions.Clear();

         // This first switch only chooses the source. Types not listed here leave valueAddress and
         // port at 0, and the second switch does not use them.
         switch (waitType)
         {
            case "Actual position":
               valueAddress = Sin.SIN_PCPERMPLACE_ADR;
               break;

            case "Actual velocity":
               valueAddress = 24684;
               break;

            case "Actual force":
               valueAddress = Sin.SIN_PCFORCE_ADR;
               doesCompareWithAccumHigherWord = false;
               hasToDoSignExtend = true;
               break;

            case "Analog input 1":
               valueAddress = 76291;
               break;

            case "Analog input 2":
               valueAddress = 141827;
               break;

            case "Digital input 0":
               port = 4;
               break;

            case "Digital input 1":
               port = 5;
               break;

            case "Digital input 2":
               port = 6;
               break;

            case "Digital input 3":
               port = 7;
               break;
         }

         switch (waitType)
         {
            case "Time":
               // A single instruction, with the timeout in milliseconds as its operand.
               instructions.Add(new WriteInstruction(11266, (byte)ExtendedByteAddressingOption.WAIT_MSEC, (int)timeout, comm));
               break;

            case "Target reached":
               CreateCodeForSystemMacro(Bios.callnumber.WAIT_FOR_TARGET_REACHED, comm);
               break;

            case "Trajectory generator ready":
               // A three-instruction loop: copy, compare, then jump back with offset -2. That
               // offset equals the threshold loop's base offset for the same two instructions
               // before the jump.
               instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_LONG_FROM_ACCUM, 24674, comm+"Get position demand value in ACCUM"));
               instructions.Add(new WriteInstruction(11266, 22, Sin.SIN_PCTARGETPOS_ADR, "Compare with target position"));
               instructions.Add(new WriteInstruction(11268, (byte)ExtendedByteAddressingOption.JUMP_IF_FALSE, -2, "Loop until position demand value = target position")); 
               break;

            case "Index pulse":
               instructions.Add(new WriteInstruction(11266, 14, 0, comm));
               break;

            case "Actual position":
            case "Actual velocity":
            case "Actual force":
            case "Analog input 1":
            case "Analog input 2":
               // -2 spans the copy and compare instructions before the jump. Each two extra
               // instructions add -2, so the force case ends at -4 and the loop still returns to
               // the copy, re-reading the value on every pass.
               int jumpToSelf = -2;
               // Chooses the long copy for 32-bit sources and the plain copy for force, whose
               // value the bit-15 test treats as 16 bits.
               instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, doesCompareWithAccumHigherWord ? (byte)ExtendedByteAddressingOption.COPY_LONG_FROM_ACCUM : (byte)ExtendedByteAddressingOption.COPY_FROM_ACCUM, valueAddress, comm+"Get value in ACCUM"));
               if (hasToDoSignExtend)
               {
                  // Bit 15 is the sign bit of the 16-bit value. -65536 is 0xFFFF0000, the constant
                  // with all upper 16 bits set.
                  instructions.Add(new WriteInstruction(11266, (byte)ExtendedByteAddressingOption.BIT_TEST, 15, "If 16 bits value is negative"));
                  instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, 6, -65536, "Sign extend"));
                  jumpToSelf -= 2;
               }
               // "Higher" selects code 4 and any other text selects code 5. For example, an empty
               // comparison selects 5.
               instructions.Add(new WriteInstruction(11266, comparison.Equals("Higher") ? 4 : 5, threshold, "Compare against threshold"));
               instructions.Add(new WriteInstruction(11268, (byte)ExtendedByteAddressingOption.JUMP_IF_FALSE, jumpToSelf, "Repeat until condition is reached"));
               break;

            case "Digital input 0":
            case "Digital input 1":
            case "Digital input 2":
            case "Digital input 3":
               // "On" selects code 16 and any other state selects 15. The operand is port 4 to 7
               // for digital inputs 0 to 3.
               instructions.Add(new WriteInstruction(11266, activeState.Equals("On") ? 16 : 15, port, comm));
               break;

         }
      }


   }
}
