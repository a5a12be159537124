/*
 * Builds a velocity-move step from an optional target velocity and an optional profile
 * acceleration. The values arrive either from a parameter string through SetParameters or from two
 * form text boxes through UpdateParametersFromGui. Both paths end in CreateCode, so the
 * instruction list is rebuilt after each of them. GetParameterString writes the values back in the
 * "Target=..,Acc=.." form that SetParameters parses. Init must run before the GUI methods because
 * it creates the text-box wrappers they use, and Exit drops those wrappers again.
 */
using System;
using System.Windows.Forms;


namespace ElmeRen
{
   public class VelocitymoveSequence : Sequence
   {
      /// <summary>
      /// Key names matched by SetParameters and written by GetParameterString; the two must agree
      /// for a saved string to load back.
      /// </summary>
      const String STR_PREFIX_TARGET       = "Target";
      const String STR_PREFIX_ACCELERATION = "Acc";

      private String parms;
      /// <summary>
      /// A false Defined flag means the value is absent, so CreateCode emits nothing for it or
      /// takes its fallback path instead.
      /// </summary>
      private bool accelerationDefined = false;

      const String STR_TARGET = "Target velocity";
      const String STR_ACCELERATION = "Profile acceleration";

      private bool targetvelocityDefined;
      private int targetvelocity;
      private uint acceleration;

      private UserTextbox UserTextboxTargetvelocity;
      private UserTextbox UserTextboxAcceleration;


      public VelocitymoveSequence()
      {
         name = "Velocity move";
         mnemonic = "VelocityMove";
      }


      public override void Init()
      {
         // The target allows the INT32 range of the object, so the value fits the int it is cast to.
         UserTextboxTargetvelocity = new UserTextbox(  Globals.mainform.lblName1,
                                                       STR_TARGET,
                                                       Globals.mainform.txtParm1,
                                                       0,
                                                       Int32.MinValue,
                                                       Int32.MaxValue,
                                                       Globals.mainform.lblUnits1,
                                                       "Counts/sec", false);

         // The range runs from 0 to UInt32.MaxValue, so any accepted value fits the uint field it
         // is cast to.
         UserTextboxAcceleration = new UserTextbox(   Globals.mainform.lblName2,
                                                      STR_ACCELERATION,
                                                      Globals.mainform.txtParm2,
                                                      0,
                                                      0,
                                                      UInt32.MaxValue,
                                                      Globals.mainform.lblUnits2,
                                                      "Counts/sec² ", false);

         strComment = "";
         strError = "";
      }


      public override void Exit()
      {
         UserTextboxTargetvelocity = null;
         UserTextboxAcceleration = null;
      }


      public override void SetParameters(String parameters)
      {
         String parm;
         String val;

         // Both flags are cleared before parsing so that a key missing from the new string reads
         // as undefined rather than keeping an earlier value. For example, "Target=100" parsed
         // after "Target=5,Acc=10" leaves acceleration undefined.
         parms = parameters.Trim();
         targetvelocityDefined     = false;
         accelerationDefined                 = false;

         if (parms.Equals(""))
         {
            targetvelocity         = 0;
            targetvelocityDefined  = false;
         }
         else
         {
            for (int i = 0; i < Globals.utils.GetNumParameters(parms); i++)
            {
               parm = Globals.utils.GetParameterName(parameters, i);
               val  = Globals.utils.GetParameterValue(parameters, i);

               // An unknown key only sets strError, and the loop goes on to parse the remaining
               // keys. A known key with an empty value leaves its flag false.
               switch (parm)
               {
                  case STR_PREFIX_TARGET:
                     if (!val.Equals(""))
                     {
                        targetvelocity = (int)Globals.utils.ConvertStringToInt64(val);
                        targetvelocityDefined = true;
                     }
                     break;

                  case STR_PREFIX_ACCELERATION:
                     if (!val.Equals(""))
                     {
                        acceleration = (uint)Globals.utils.ConvertStringToInt64(val);
                        accelerationDefined = true;
                     }
                     break;

                  default:
                     strError = "Unknown parameter \"" + parm + "\".";
                     break;
               }
            }
         }

         // Regenerates the instructions so they match the values just parsed.
         CreateCode();
      }


      public override void ShowParametersInGui()
      {
         Globals.utils.HideAll();

         UserTextboxTargetvelocity.Show(0);
         UserTextboxAcceleration.Show(1);

         // An undefined value is shown as an empty box rather than 0, so HasValue reads it back as
         // undefined.
         UserTextboxTargetvelocity.SetValue(targetvelocityDefined ? targetvelocity.ToString() : "");
         UserTextboxAcceleration.SetValue(accelerationDefined ? acceleration.ToString() : "");

         Globals.mainform.txtComment.Text = strComment;
      }


      /// <summary>
      /// No field here depends on another, so there is nothing to refresh between edits.
      /// </summary>
      public override void UserInputHasChanged(Object sender)
      {
      }


      public override  void UpdateParametersFromGui()
      {
         // An empty box makes the value undefined, which switches CreateCode to its fallback path.
         targetvelocityDefined   = UserTextboxTargetvelocity.HasValue();
         if (targetvelocityDefined)
         {
            targetvelocity = (int)UserTextboxTargetvelocity.Value();
         }

         accelerationDefined = UserTextboxAcceleration.HasValue();
         if (accelerationDefined)
         {
           acceleration = (uint)UserTextboxAcceleration.Value();
         }

         strComment = Globals.mainform.txtComment.Text;

         CreateCode();
      }



      public override String GetParameterString()
      {
         // Both keys are always written, even when a value is undefined. For example, target
         // undefined with acceleration 500 gives "Target=,Acc=500", and SetParameters treats the
         // empty value as undefined again.
         String returnstring = "Target=";
         if (targetvelocityDefined)
         {
            returnstring += targetvelocity.ToString();
         }
		 returnstring += ",Acc=";
         if (accelerationDefined)
         {
            returnstring += acceleration.ToString();
         }
         return returnstring;
      }

      


      private void CreateCode()
      {
         // The source-line text goes on the first emitted instruction only and is then cleared so
         // it is not repeated.
         string comm = Globals.utils.GetSourceString(mnemonic, GetParameterString(), strComment);

         instructions.Clear();

         // One acceleration value is written to both the acceleration and the deceleration
         // address.
         if (accelerationDefined)
         {
            instructions.Add(new WriteInstruction(Sin.SIN_PCPROFACCEL_ADR, 0, (int)acceleration, comm));
            instructions.Add(new WriteInstruction(Sin.SIN_PCPROFDECEL_ADR, 0, (int)acceleration));
            comm = "";
         }
         // The macro call is emitted on every path. It carries the source text only when no
         // acceleration writes came before it.
         CreateCodeForSystemMacro(Bios.callnumber.VELOCITY_MOVE, comm+"Set profile velocity mode first. ");
         comm = "";

         if (targetvelocityDefined)
         {
            instructions.Add(new WriteInstruction(24831, 0, targetvelocity, comm + "Apply velocity"));
         }
         else
         {
            // With no target defined, the first instruction loads a long from the same address the
            // defined case writes into ACCUM, and the second writes it back, as the instruction
            // comments state.
            instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_LONG_FROM_ACCUM, 24831, "Velocity not defined: Get target velocity in ACCUM"));
            instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_TO_DEST, 24831, "Apply target velocity"));
         }
      }


   }
}
