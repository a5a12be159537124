/*
 * Holds one "If" step of a program: a condition (motion status, actual position, velocity or
 * force, a digital or analog input, or a variable), a comparison or input state, and a "then" and
 * an "else" action. The step's settings travel in three ways: SetParameters parses them from a
 * text parameter list, ShowParametersInGui puts them into the shared main-form controls, and
 * UpdateParametersFromGui reads them back. Each of the latter two routes and SetParameters ends in
 * CreateCode, which rebuilds the WriteInstruction list from the fields. Init must run before the
 * GUI methods and before CreateCode handles the "Variable" condition, because those use the
 * wrapper objects Init creates and Exit sets to null.
 */
using System.Windows.Forms;

namespace ElmeRen
{
  public class IfSequence : Sequence
  {
    /// <summary>
    /// Trimmed copy of the last parameter text given to SetParameters; it is used for the empty
    /// check and for the parameter count.
    /// </summary>
    private string parms;
    private string ifType = "";
    /// <summary>
    /// Holds the selected comparison word. Both comparison combo boxes are filled from this one
    /// field, and UpdateParametersFromGui reads it back from whichever box fits the condition type.
    /// </summary>
    private string comparison = "";
    private string activeState = "";
    private string thenAction = "";
    private string elseAction = "";
    private string argument = "";
    private const string STR_PREFIX_VAR = "Var";
    private const string STR_PREFIX_VAR2 = "Var2";
    private const string STR_PREFIX_CONSTANT = "Const";
    private const string STR_VARIABLE = "Variable";
    private const string STR_VARIABLE_2 = "Variable 2";
    private string variable = "";
    private string variable2 = "";
    /// <summary>
    /// One threshold is shared by the position, velocity, force and analog conditions, so a value
    /// typed for one of them shows up in the others when the condition type changes.
    /// </summary>
    private int threshold;
    private int thenMacronumber;
    private int elseMacronumber;
    /// <summary>
    /// Used only for the "Variable" condition when the argument is "Constant"; otherwise variable2
    /// holds the second operand.
    /// </summary>
    private int constant = 0;
    private UserCombobox UserComboboxIftype;
    private UserCombobox UserComboboxcomparisons1;
    private UserCombobox UserComboboxcomparisons2;
    private UserCombobox UserComboboxActivestates;
    private UserCombobox UserComboboxThenactions;
    private UserCombobox UserComboboxElseactions;
    private UserCombobox UserComboboxArguments;
    private UserTextbox UserTextboxPositionthreshold;
    private UserTextbox UserTextboxVelocitythreshold;
    private UserTextbox UserTextboxForcethreshold;
    private UserTextbox UserTextboxAnalogvaluethreshold;
    private UserTextbox UserTextboxThenMacronumber;
    private UserTextbox UserTextboxElseMacronumber;
    private UserTextbox UserTextboxConstant;
    private UserObjectselector UserObjectselectorVariable1;
    private UserObjectselector UserObjectselectorVariable2;
    /// <summary>
    /// The twelve entries are exactly the condition names matched in SetParameters,
    /// ShowParametersInGui, UpdateParametersFromGui and CreateCode, so a name must be changed in
    /// all of these places together.
    /// </summary>
    public string[] ifTypes = new string[12]
    { "Target reached", "Trajectory generator ready", "Actual position", "Actual velocity", "Actual force", "Digital input 0", "Digital input 1", "Digital input 2", "Digital input 3", "Analog input 1", "Analog input 2", "Variable" };
    /// <summary>
    /// The two-way comparison is offered for threshold conditions; the four-way list in
    /// comparisons2 is offered only for "Variable".
    /// </summary>
    private string[] comparisons1 = new string[2] { "Higher", "Lower" };
    private string[] comparisons2 = new string[4] { "Higher", "Lower", "Equal", "Unequal" };
    private string[] activeStates = new string[2] { "On", "Off" };
    /// <summary>
    /// The same five actions fill both the "then" and the "else" combo boxes.
    /// </summary>
    private string[] ifActions = new string[5] { "Macro call", "Macro jump", "Macro return", "Macro continue", "End program" };
    private string[] arguments = new string[2] { "Constant", "Variable" };
    /// <summary>
    /// Is true except during UserInputHasChanged, where it is cleared around
    /// UpdateParametersFromGui so that call passes false to ShowMessageIfNotSelected.
    /// </summary>
    private bool bCheck = true;

    /// <summary>
    /// name and mnemonic come from the Sequence base; CreateCode passes mnemonic to GetSourceString
    /// to build the source line.
    /// </summary>
    public IfSequence() {
      this.name = "If";
      this.mnemonic = "If";
    }

    /// <summary>
    /// Fills the main form's shared combo boxes with this step's lists, then wraps each
    /// label/control/units trio in a User* object. These are the objects every GUI method and the
    /// "Variable" branch of CreateCode depend on.
    /// </summary>
    public override void Init() {
      Globals.utils.FillComboBox(Globals.mainform.ComboBox1, this.ifTypes);
      Globals.utils.FillComboBox(Globals.mainform.ComboBox2, this.comparisons1);
      Globals.utils.FillComboBox(Globals.mainform.ComboBox3, this.activeStates);
      Globals.utils.FillComboBox(Globals.mainform.ComboBox4, this.ifActions);
      // ComboBox7 gets the same action list as ComboBox4 because it holds the "else" action.
      Globals.utils.FillComboBox(Globals.mainform.ComboBox7, this.ifActions);
      Globals.utils.FillComboBox(Globals.mainform.ComboBox5, this.comparisons2);
      Globals.utils.FillComboBox(Globals.mainform.ComboBox6, this.arguments);
      this.UserComboboxIftype = new UserCombobox(Globals.mainform.lblName1, "Condition", Globals.mainform.ComboBox1, Globals.mainform.lblUnits1, "");
      this.UserComboboxcomparisons1 = new UserCombobox(Globals.mainform.lblName2, "", Globals.mainform.ComboBox2, Globals.mainform.lblUnits2, "");
      this.UserComboboxActivestates = new UserCombobox(Globals.mainform.lblName3, "", Globals.mainform.ComboBox3, Globals.mainform.lblUnits3, "");
      this.UserComboboxThenactions = new UserCombobox(Globals.mainform.lblName4, "Then", Globals.mainform.ComboBox4, Globals.mainform.lblUnits4, "");
      this.UserComboboxElseactions = new UserCombobox(Globals.mainform.lblName15, "Else", Globals.mainform.ComboBox7, Globals.mainform.lblUnits15, "");
      this.UserComboboxcomparisons2 = new UserCombobox(Globals.mainform.lblName10, "", Globals.mainform.ComboBox5, Globals.mainform.lblUnits10, "");
      this.UserComboboxArguments = new UserCombobox(Globals.mainform.lblName11, "", Globals.mainform.ComboBox6, Globals.mainform.lblUnits11, "");
      // Position, velocity, force and constant boxes get the full int range; the analog box below
      // gets 0 to 1023 and the macro-number boxes 0 to 59.
      this.UserTextboxPositionthreshold = new UserTextbox(Globals.mainform.lblName5, "Threshold", Globals.mainform.txtParm1, 0, int.MinValue, int.MaxValue, Globals.mainform.lblUnits5, "Counts", true);
      this.UserTextboxVelocitythreshold = new UserTextbox(Globals.mainform.lblName6, "Threshold", Globals.mainform.txtParm2, 0, int.MinValue, int.MaxValue, Globals.mainform.lblUnits6, "Counts/sec", true);
      this.UserTextboxForcethreshold = new UserTextbox(Globals.mainform.lblName7, "Threshold", Globals.mainform.txtParm3, 0, int.MinValue, int.MaxValue, Globals.mainform.lblUnits7, "‰ of rated force", true);
      this.UserTextboxAnalogvaluethreshold = new UserTextbox(Globals.mainform.lblName8, "Threshold", Globals.mainform.txtParm4, 0, 0, 1023, Globals.mainform.lblUnits8, "", true);
      this.UserTextboxThenMacronumber = new UserTextbox(Globals.mainform.lblName9, "Macro number", Globals.mainform.txtParm5, 0, 0, 59, Globals.mainform.lblUnits9, "", true);
      this.UserTextboxElseMacronumber = new UserTextbox(Globals.mainform.lblName16, "Macro number", Globals.mainform.txtParm7, 0, 0, 59, Globals.mainform.lblUnits16, "", true);
      this.UserTextboxConstant = new UserTextbox(Globals.mainform.lblName12, "Constant", Globals.mainform.txtParm6, 0, int.MinValue, int.MaxValue, Globals.mainform.lblUnits12, "", true);
      this.UserObjectselectorVariable1 = new UserObjectselector(Globals.mainform.lblName13, "Variable", Globals.mainform.btnSelect1, Globals.mainform.lblUnits13, "", true, false);
      this.UserObjectselectorVariable2 = new UserObjectselector(Globals.mainform.lblName14, "Variable 2", Globals.mainform.btnSelect2, Globals.mainform.lblUnits14, "", true, false);
      this.strComment = "";
      this.strError = "";
    }

    /// <summary>
    /// Drops every wrapper reference. After this, a GUI method or a "Variable" CreateCode throws
    /// NullReferenceException until Init runs again.
    /// </summary>
    public override void Exit() {
      this.UserComboboxIftype = null;
      this.UserComboboxcomparisons1 = null;
      this.UserComboboxActivestates = null;
      this.UserComboboxThenactions = null;
      this.UserComboboxElseactions = null;
      this.UserComboboxcomparisons2 = null;
      this.UserComboboxArguments = null;
      this.UserTextboxPositionthreshold = null;
      this.UserTextboxVelocitythreshold = null;
      this.UserTextboxForcethreshold = null;
      this.UserTextboxAnalogvaluethreshold = null;
      this.UserTextboxConstant = null;
      this.UserTextboxThenMacronumber = null;
      this.UserTextboxElseMacronumber = null;
      this.UserObjectselectorVariable1 = null;
      this.UserObjectselectorVariable2 = null;
    }

    /// <summary>
    /// Resets the fields to defaults ("Target reached", then "Macro call", else "Macro continue",
    /// zeros and empty names), then overwrites them from each name in the parameter list, and
    /// rebuilds the instructions. comparison, activeState and argument are not reset here, so they
    /// keep their previous values unless the text names them.
    /// </summary>
    public override void SetParameters(string parameters) {
      this.parms = parameters.Trim();
      this.threshold = 0;
      this.thenMacronumber = 0;
      this.elseMacronumber = 0;
      this.constant = 0;
      this.variable = "";
      this.variable2 = "";
      this.ifType = "Target reached";
      this.thenAction = "Macro call";
      this.elseAction = "Macro continue";
      // An empty parameter text still produces code, built from the defaults just set.
      if (this.parms == "") {
        this.CreateCode();
      } else {
        // Parameters are applied in order, so when a name appears twice the later one wins. For
        // example, "Then Macro Call=2" followed by "Then Macro Jump=5" leaves a jump to macro 5.
        for (int index = 0; index < Globals.utils.GetNumParameters(this.parms); ++index) {
          string parameterName = Globals.utils.GetParameterName(parameters, index);
          string parameterValue = Globals.utils.GetParameterValue(parameters, index);
          switch (parameterName) {
            case "Target reached":
            case "Trajectory generator ready":
            case "Actual position":
            case "Actual velocity":
            case "Actual force":
            case "Digital input 0":
            case "Digital input 1":
            case "Digital input 2":
            case "Digital input 3":
            case "Analog input 1":
            case "Analog input 2":
            case "Variable":
              this.ifType = parameterName;
              continue;
            case "Macro call":
            case "Macro jump":
            case "Macro return":
            case "End program":
              this.thenAction = parameterName;
              continue;
            case "Higher":
            case "Lower":
            case "Equal":
            case "Unequal":
              this.comparison = parameterName;
              continue;
            case "On":
            case "Off":
              this.activeState = parameterName;
              continue;
            case "Threshold":
              // The Int64 result is cast to int; in the default unchecked context a value outside
              // the int range keeps only its low 32 bits.
              this.threshold = (int) Globals.utils.ConvertStringToInt64(parameterValue);
              continue;
            // Sets only the "then" macro number and leaves thenAction as it is.
            case "MacroNumber":
              this.thenMacronumber = (int) Globals.utils.ConvertStringToInt64(parameterValue);
              continue;
            case "Var":
              this.variable = parameterValue;
              continue;
            // Whichever of "Var2" and "Const" comes last decides argument, since each one sets it.
            case "Var2":
              this.variable2 = parameterValue;
              this.argument = "Variable";
              continue;
            case "Const":
              this.argument = "Constant";
              this.constant = (int) Globals.utils.ConvertStringToInt64(parameterValue);
              continue;
            // The combined "Then …" and "Else …" names carry both the action and, for call and
            // jump, the macro number as the value.
            case "Then Macro Call":
              this.thenAction = "Macro call";
              this.thenMacronumber = (int) Globals.utils.ConvertStringToInt64(parameterValue);
              continue;
            case "Then Macro Jump":
              this.thenMacronumber = (int) Globals.utils.ConvertStringToInt64(parameterValue);
              this.thenAction = "Macro jump";
              continue;
            case "Then Macro Return":
              this.thenAction = "Macro return";
              continue;
            case "Then Macro Continue":
              this.thenAction = "Macro continue";
              continue;
            case "Then End Program":
              this.thenAction = "End program";
              continue;
            case "Else Macro Call":
              this.elseAction = "Macro call";
              this.elseMacronumber = (int) Globals.utils.ConvertStringToInt64(parameterValue);
              continue;
            case "Else Macro Jump":
              this.elseAction = "Macro jump";
              this.elseMacronumber = (int) Globals.utils.ConvertStringToInt64(parameterValue);
              continue;
            case "Else Macro Return":
              this.elseAction = "Macro return";
              continue;
            case "Else Macro Continue":
              this.elseAction = "Macro continue";
              continue;
            case "Else End Program":
              this.elseAction = "End program";
              continue;
            // The name is recorded and the loop goes on, so only the last unknown name stays in
            // strError; SetParameters does not clear strError itself.
            default:
              this.strError = "Unknown parameter \"" + parameterName + "\".";
              continue;
          }
        }
        this.CreateCode();
      }
    }

    /// <summary>
    /// Lays out the rows that follow the "then" row, starting at the given row. The
    /// then-macro-number row appears only for call or jump, the "else" row always appears, and the
    /// else-macro-number row appears only for call or jump. Example: from row 4 with then "Macro
    /// call" and else "Macro jump", the rows are 4 then-number, 5 else, 6 else-number.
    /// </summary>
    private void ShowMacronumber(int line) {
      if (this.thenAction == "Macro call" || this.thenAction == "Macro jump")
        this.UserTextboxThenMacronumber.Show(line++);
      // line has already moved past the then-macro-number row if that row was shown, so the else
      // row sits directly under it.
      this.UserComboboxElseactions.Show(line++);
      if (this.elseAction != "Macro call" && this.elseAction != "Macro jump")
        return;
      this.UserTextboxElseMacronumber.Show(line);
    }

    /// <summary>
    /// Hides every control, copies every stored value into its control whether or not it will be
    /// visible, and then shows only the rows that the condition type needs, numbered from row 0.
    /// </summary>
    public override void ShowParametersInGui() {
      Globals.utils.HideAll();
      this.UserComboboxIftype.Hide();
      this.UserComboboxcomparisons1.Hide();
      this.UserComboboxActivestates.Hide();
      this.UserComboboxThenactions.Hide();
      this.UserComboboxElseactions.Hide();
      this.UserComboboxcomparisons2.Hide();
      this.UserComboboxArguments.Hide();
      this.UserTextboxPositionthreshold.Hide();
      this.UserTextboxVelocitythreshold.Hide();
      this.UserTextboxForcethreshold.Hide();
      this.UserTextboxAnalogvaluethreshold.Hide();
      this.UserTextboxThenMacronumber.Hide();
      this.UserTextboxElseMacronumber.Hide();
      this.UserTextboxConstant.Hide();
      this.UserObjectselectorVariable1.Hide();
      this.UserObjectselectorVariable2.Hide();
      // Setting SelectedItem to a string that is not in the list, such as an empty comparison,
      // leaves that combo box with no selection.
      Globals.mainform.ComboBox1.SelectedItem = this.ifType;
      Globals.mainform.ComboBox2.SelectedItem = this.comparison;
      Globals.mainform.ComboBox3.SelectedItem = this.activeState;
      Globals.mainform.ComboBox4.SelectedItem = this.thenAction;
      Globals.mainform.ComboBox5.SelectedItem = this.comparison;
      Globals.mainform.ComboBox6.SelectedItem = this.argument;
      Globals.mainform.ComboBox7.SelectedItem = this.elseAction;
      // All four threshold boxes get the same shared threshold, so the field that becomes visible
      // already holds it.
      this.UserTextboxPositionthreshold.SetValue(this.threshold.ToString());
      this.UserTextboxVelocitythreshold.SetValue(this.threshold.ToString());
      this.UserTextboxForcethreshold.SetValue(this.threshold.ToString());
      this.UserTextboxAnalogvaluethreshold.SetValue(this.threshold.ToString());
      this.UserTextboxThenMacronumber.SetValue(this.thenMacronumber.ToString());
      this.UserTextboxElseMacronumber.SetValue(this.elseMacronumber.ToString());
      this.UserTextboxConstant.SetValue(this.constant.ToString());
      this.UserObjectselectorVariable1.SetSelection(this.variable);
      this.UserObjectselectorVariable2.SetSelection(this.variable2);
      this.UserComboboxIftype.Show(0);
      // A condition type that matches none of the cases shows only the condition row.
      switch (this.ifType) {
        case "Target reached":
        case "Trajectory generator ready":
          this.UserComboboxThenactions.Show(1);
          this.ShowMacronumber(2);
          break;
        case "Actual position":
          this.UserComboboxcomparisons1.Show(1);
          this.UserTextboxPositionthreshold.Show(2);
          this.UserComboboxThenactions.Show(3);
          this.ShowMacronumber(4);
          break;
        case "Actual velocity":
          this.UserComboboxcomparisons1.Show(1);
          this.UserTextboxVelocitythreshold.Show(2);
          this.UserComboboxThenactions.Show(3);
          this.ShowMacronumber(4);
          break;
        case "Actual force":
          this.UserComboboxcomparisons1.Show(1);
          this.UserTextboxForcethreshold.Show(2);
          this.UserComboboxThenactions.Show(3);
          this.ShowMacronumber(4);
          break;
        case "Digital input 0":
        case "Digital input 1":
        case "Digital input 2":
        case "Digital input 3":
          this.UserComboboxActivestates.Show(1);
          this.UserComboboxThenactions.Show(2);
          this.ShowMacronumber(3);
          break;
        case "Analog input 1":
        case "Analog input 2":
          this.UserComboboxcomparisons1.Show(1);
          this.UserTextboxAnalogvaluethreshold.Show(2);
          this.UserComboboxThenactions.Show(3);
          this.ShowMacronumber(4);
          break;
        // This is the only layout with six rows before the actions: variable, comparison, argument
        // type, and then either the constant or the second variable in row 4.
        case "Variable":
          this.UserObjectselectorVariable1.Show(1);
          this.UserComboboxcomparisons2.Show(2);
          this.UserComboboxArguments.Show(3);
          // Reads the wrapper of ComboBox6, which was set from argument a few lines above, so the
          // row shown follows the stored argument.
          if (this.UserComboboxArguments.Text() == "Constant")
            this.UserTextboxConstant.Show(4);
          else
            this.UserObjectselectorVariable2.Show(4);
          this.UserComboboxThenactions.Show(5);
          this.ShowMacronumber(6);
          break;
      }
      Globals.mainform.txtComment.Text = this.strComment;
    }

    /// <summary>
    /// Each select button opens the object selection of its own variable selector; sender can match
    /// at most one of them.
    /// </summary>
    public override void ButtonClick(object sender) {
      if (sender == Globals.mainform.btnSelect1)
        this.UserObjectselectorVariable1.SelectObject();
      if (sender != Globals.mainform.btnSelect2)
        return;
      this.UserObjectselectorVariable2.SelectObject();
    }

    /// <summary>
    /// Called when any control changes. The new input is stored and turned into code at once, and
    /// the form is redrawn only when a control that changes the row layout has changed.
    /// </summary>
    public override void UserInputHasChanged(object sender) {
      this.ifType = Globals.mainform.ComboBox1.Text;
      // The check flag is false only while this live update runs and is restored afterwards, so a
      // direct call to UpdateParametersFromGui passes true.
      this.bCheck = false;
      this.UpdateParametersFromGui();
      this.bCheck = true;
      // ComboBox1 (condition), ComboBox4 (then action), ComboBox6 (argument type) and ComboBox7
      // (else action) decide which rows are visible, so only these trigger a redraw; a redraw on
      // every keystroke in a text box would rebuild the form while typing.
      if (sender != Globals.mainform.ComboBox1 && sender != Globals.mainform.ComboBox4 && sender != Globals.mainform.ComboBox6 && sender != Globals.mainform.ComboBox7)
        return;
      this.ShowParametersInGui();
    }

    /// <summary>
    /// Copies the controls back into the fields and rebuilds the instructions, so
    /// GetParameterString and the instruction list always follow the form. Fields belonging to rows
    /// that are not used for the current condition keep their old values.
    /// </summary>
    public override void UpdateParametersFromGui() {
      this.ifType = this.UserComboboxIftype.Text();
      this.activeState = this.UserComboboxActivestates.Text();
      this.argument = this.UserComboboxArguments.Text();
      // For "Variable" the four-way box is read; for any other type the two-way box is read, even
      // when no comparison row is shown.
      this.comparison = this.ifType != "Variable" ? this.UserComboboxcomparisons1.Text() : this.UserComboboxcomparisons2.Text();
      this.thenAction = this.UserComboboxThenactions.Text();
      this.elseAction = this.UserComboboxElseactions.Text();
      this.thenMacronumber = (int) this.UserTextboxThenMacronumber.Value();
      this.elseMacronumber = (int) this.UserTextboxElseMacronumber.Value();
      // Only the threshold box that matches the condition is read, so switching types keeps
      // threshold until a box that is in use supplies a new one.
      switch (this.ifType) {
        case "Target reached":
        case "Trajectory generator ready":
        case "Digital input 0":
        case "Digital input 1":
        case "Digital input 2":
        case "Digital input 3":
          break;
        case "Actual position":
          this.threshold = (int) this.UserTextboxPositionthreshold.Value();
          break;
        case "Actual velocity":
          this.threshold = (int) this.UserTextboxVelocitythreshold.Value();
          break;
        case "Actual force":
          this.threshold = (int) this.UserTextboxForcethreshold.Value();
          break;
        case "Analog input 1":
        case "Analog input 2":
          this.threshold = (int) this.UserTextboxAnalogvaluethreshold.Value();
          break;
        case "Variable":
          // selectedIndexString is stored as the variable's name; CreateCode later turns it back
          // into an index with GetIndex.
          this.variable = this.UserObjectselectorVariable1.selectedIndexString;
          this.UserObjectselectorVariable1.ShowMessageIfNotSelected(this.bCheck);
          // Only the operand chosen by argument is read; the other of constant and variable2 keeps
          // its old value.
          if (this.argument == "Constant") {
            this.constant = (int) this.UserTextboxConstant.Value();
            break;
          } else {
            this.variable2 = this.UserObjectselectorVariable2.selectedIndexString;
            this.UserObjectselectorVariable2.ShowMessageIfNotSelected(this.bCheck);
            break;
          }
      }
      // The comment is taken from the form before CreateCode so that it goes into the source line.
      this.strComment = Globals.mainform.txtComment.Text;
      this.CreateCode();
    }

    /// <summary>
    /// Builds the text form of the step: the condition name with spaces replaced by underscores,
    /// its operands, then the then and else actions. Example: position, "Higher", threshold 500,
    /// call macro 3, else continue gives
    /// "Actual_position,Higher,Threshold=500,Then_Macro_Call=3,Else_Macro_Continue".
    /// </summary>
    public override string GetParameterString() {
      // Only this first part depends on ifType; an unknown type adds nothing more before the
      // action fields.
      string parameterString = this.ifType.Replace(' ', '_');
      switch (this.ifType) {
        case "Target reached":
        case "Trajectory generator ready":
          break;
        case "Actual position":
        case "Actual velocity":
        case "Actual force":
        case "Analog input 1":
        case "Analog input 2":
          parameterString = parameterString + "," + this.comparison;
          parameterString = parameterString + ",Threshold=" + this.threshold.ToString();
          break;
        case "Digital input 0":
        case "Digital input 1":
        case "Digital input 2":
        case "Digital input 3":
          parameterString = parameterString + "," + this.activeState;
          break;
        case "Variable":
          parameterString = parameterString + ",Var=" + this.variable + "," + this.comparison;
          parameterString = this.argument == "Constant" ? parameterString + ",Const=" + this.constant.ToString() : parameterString + ",Var2=" + this.variable2;
          break;
      }
      // The separators are added unconditionally, so an action that matches no case leaves an
      // empty field, as in "Target_reached,,Else_Macro_Continue".
      parameterString += ",";
      // Only call and jump carry "=number"; the other actions write their name alone.
      switch (this.thenAction) {
        case "Macro call":
          parameterString = parameterString + "Then Macro Call".Replace(' ', '_') + "=" + this.thenMacronumber.ToString();
          break;
        case "Macro jump":
          parameterString = parameterString + "Then Macro Jump".Replace(' ', '_') + "=" + this.thenMacronumber.ToString();
          break;
        case "Macro return":
          parameterString += "Then Macro Return".Replace(' ', '_');
          break;
        case "Macro continue":
          parameterString += "Then Macro Continue".Replace(' ', '_');
          break;
        case "End program":
          parameterString += "Then End Program".Replace(' ', '_');
          break;
      }
      parameterString += ",";
      switch (this.elseAction) {
        case "Macro call":
          parameterString = parameterString + "Else Macro Call".Replace(' ', '_') + "=" + this.elseMacronumber.ToString();
          break;
        case "Macro jump":
          parameterString = parameterString + "Else Macro Jump".Replace(' ', '_') + "=" + this.elseMacronumber.ToString();
          break;
        case "Macro return":
          parameterString += "Else Macro Return".Replace(' ', '_');
          break;
        case "Macro continue":
          parameterString += "Else Macro Continue".Replace(' ', '_');
          break;
        case "End program":
          parameterString += "Else End Program".Replace(' ', '_');
          break;
      }
      return parameterString;
    }

    /// <summary>
    /// Rebuilds the instruction list from the fields. First come the instructions that test the
    /// condition; then, by the then/else pair, the branch instructions. The source line from
    /// GetSourceString is put in front of the first instruction's comment.
    /// </summary>
    private void CreateCode() {
      // This calls GetParameterString, so the source line always matches the fields as they are
      // when the code is built.
      string strText = Globals.utils.GetSourceString(this.mnemonic, this.GetParameterString(), this.strComment);
      int valueAddress = 0;
      int inputBit = 0;
      // These locals are set per condition in the first switch and used in the second. The action
      // codes (callMacro, returnFromMacro, jumpToMacro, skipInstructions) are passed with the
      // 11268 instructions below.
      bool readLongValue = true;
      bool signExtend = false;
      int callMacro = 1;
      int returnFromMacro = 2;
      int jumpToMacro = 3;
      int skipInstructions = 6;
      // Cleared first, so calling this repeatedly replaces the code rather than adding to it.
      this.instructions.Clear();
      // Chooses the value source: an address for the numeric conditions, or a bit number for the
      // digital inputs. Force is the only case read as a 16-bit value with sign extension; all
      // other numeric sources use the long copy.
      switch (this.ifType) {
        case "Actual position":
          valueAddress = Sin.SIN_PCPERMPLACE_ADR;
          break;
        case "Actual velocity":
          valueAddress = 24684;
          break;
        case "Actual force":
          valueAddress = Sin.SIN_PCFORCE_ADR;
          readLongValue = false;
          signExtend = true;
          break;
        case "Analog input 1":
          valueAddress = 76291;
          break;
        case "Analog input 2":
          valueAddress = 141827;
          break;
        case "Digital input 0":
          inputBit = 4;
          break;
        case "Digital input 1":
          inputBit = 5;
          break;
        case "Digital input 2":
          inputBit = 6;
          break;
        case "Digital input 3":
          inputBit = 7;
          break;
      }
      // Emits the condition test. "Target reached" and "Trajectory generator ready" ignore
      // comparison and threshold.
      switch (this.ifType) {
        case "Target reached":
          this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_FROM_ACCUM, Sin.SIN_STATMOTOR_ADR, strText + "Get status in ACCUM"));
          this.instructions.Add(new WriteInstruction(11266, (byte)ExtendedByteAddressingOption.BIT_TEST, 10, "If Target reached bit is set"));
          break;
        case "Trajectory generator ready":
          this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_LONG_FROM_ACCUM, 24674, strText + "Get position demand value in ACCUM"));
          this.instructions.Add(new WriteInstruction(11266, 21, Sin.SIN_PCTARGETPOS_ADR, "Compare with target position"));
          break;
        case "Actual position":
        case "Actual velocity":
        case "Actual force":
        case "Analog input 1":
        case "Analog input 2":
          // readLongValue picks COPY_LONG_FROM_ACCUM or COPY_FROM_ACCUM; force is read as 16 bits,
          // so it is the case that takes COPY_FROM_ACCUM.
          this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, readLongValue ? (byte)ExtendedByteAddressingOption.COPY_LONG_FROM_ACCUM : (byte)ExtendedByteAddressingOption.COPY_FROM_ACCUM, valueAddress, strText + "Get value in ACCUM"));
          // For force, a test of bit 15 is followed by an instruction carrying -65536, whose upper
          // 16 bits are all set and lower 16 bits clear, labelled "Sign extend".
          if (signExtend) {
            this.instructions.Add(new WriteInstruction(11266, (byte)ExtendedByteAddressingOption.BIT_TEST, 15, "If 16 bits value is negative"));
            this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, 6, -65536, "Sign extend"));
          }
          // Any comparison other than "Higher", including an empty one, gives code 4, the same
          // code "Lower" gives.
          this.instructions.Add(new WriteInstruction(11266, this.comparison == "Higher" ? 5 : 4, this.threshold, "Compare against threshold"));
          break;
        case "Digital input 0":
        case "Digital input 1":
        case "Digital input 2":
        case "Digital input 3":
          // Code 9 is used for "On" and 8 for anything else. Here strText alone is the comment
          // because no earlier instruction has carried the source line.
          this.instructions.Add(new WriteInstruction(11266, this.activeState == "On" ? 9 : 8, inputBit, strText));
          break;
        case "Variable":
          // Needs Init to have created the selector; the variable name is turned into the index
          // that the instruction carries.
          int variableIndex = this.UserObjectselectorVariable1.GetIndex(this.variable);
          this.instructions.Add(new WriteInstruction(Sin.SIN_INTSCRATCH0_ADR, (byte)ExtendedByteAddressingOption.COPY_LONG_FROM_ACCUM, variableIndex, strText + "Get variable in ACCUM"));
          // Stays 0 when comparison matches none of the four words. The constant form uses codes 4
          // to 7, and the variable-to-variable form uses 19 to 22 in the same order.
          int comparisonCode = 0;
          switch (this.argument) {
            case "Constant":
              switch (this.comparison) {
                case "Lower":
                  comparisonCode = 4;
                  break;
                case "Higher":
                  comparisonCode = 5;
                  break;
                case "Equal":
                  comparisonCode = 6;
                  break;
                case "Unequal":
                  comparisonCode = 7;
                  break;
              }
              this.instructions.Add(new WriteInstruction(11266, comparisonCode, this.constant, "Do comparison with constant"));
              break;
            case "Variable":
              // This branch runs only when argument is exactly "Variable"; any other argument
              // value emits no comparison instruction.
              int variable2Index = this.UserObjectselectorVariable2.GetIndex(this.variable2);
              switch (this.comparison) {
                case "Lower":
                  comparisonCode = 19;
                  break;
                case "Higher":
                  comparisonCode = 20;
                  break;
                case "Equal":
                  comparisonCode = 21;
                  break;
                case "Unequal":
                  comparisonCode = 22;
                  break;
              }
              this.instructions.Add(new WriteInstruction(11266, comparisonCode, variable2Index, "Do comparison with variable"));
              break;
          }
          break;
      }
      // Emits the branch part. For then "Macro call" the else instructions come first, placed
      // behind skip instructions, and the then-call comes last; for the other then actions the
      // then instruction comes first, followed by at most one else instruction. End program uses
      // 11266 with code 3 instead of an 11268 action.
      switch (this.thenAction) {
        // Example with else "Macro call": skip 3, else call, skip 2, then call, four instructions
        // in all. For else "Macro continue" no case matches, and only the then call is emitted.
        case "Macro call":
          switch (this.elseAction) {
            case "Macro call":
              // This is the only case that passes 3 to skipInstructions, matching its label, which
              // says it passes over the else call and the following skip.
              this.instructions.Add(new WriteInstruction(11268, skipInstructions, 3, "Skip the else part"));
              this.instructions.Add(new WriteInstruction(11268, callMacro, this.elseMacronumber, "Else call macro " + this.elseMacronumber.ToString()));
              this.instructions.Add(new WriteInstruction(11268, skipInstructions, 2, "Skip the then part"));
              break;
            case "Macro jump":
              this.instructions.Add(new WriteInstruction(11268, skipInstructions, 2, "Skip the else part"));
              this.instructions.Add(new WriteInstruction(11268, jumpToMacro, this.elseMacronumber, "Else jump to macro " + this.elseMacronumber.ToString()));
              break;
            case "Macro return":
              this.instructions.Add(new WriteInstruction(11268, skipInstructions, 2, "Skip the else part"));
              this.instructions.Add(new WriteInstruction(11268, returnFromMacro, 0, "Else return from macro"));
              break;
            case "End program":
              this.instructions.Add(new WriteInstruction(11268, skipInstructions, 2, "Skip the else part"));
              this.instructions.Add(new WriteInstruction(11266, 3, 0, "Else end program"));
              break;
          }
          this.instructions.Add(new WriteInstruction(11268, callMacro, this.thenMacronumber, "Then call macro " + this.thenMacronumber.ToString()));
          break;
        // The else action is added after the then jump; else "Macro continue" adds nothing.
        case "Macro jump":
          this.instructions.Add(new WriteInstruction(11268, jumpToMacro, this.thenMacronumber, "Then jump to macro" + this.thenMacronumber.ToString()));
          switch (this.elseAction) {
            case "Macro call":
              this.instructions.Add(new WriteInstruction(11268, callMacro, this.elseMacronumber, "Else call macro " + this.elseMacronumber.ToString()));
              break;
            case "Macro jump":
              this.instructions.Add(new WriteInstruction(11268, jumpToMacro, this.elseMacronumber, "Else jump to macro " + this.elseMacronumber.ToString()));
              break;
            case "Macro return":
              this.instructions.Add(new WriteInstruction(11268, returnFromMacro, 0, "Else return from macro"));
              break;
            case "End program":
              this.instructions.Add(new WriteInstruction(11266, 3, 0, "Else end program"));
              break;
          }
          break;
        // As with jump, the else instruction follows the then instruction, and else "Macro
        // continue" adds nothing.
        case "Macro return":
          this.instructions.Add(new WriteInstruction(11268, returnFromMacro, 0, "Then return from macro"));
          switch (this.elseAction) {
            case "Macro call":
              this.instructions.Add(new WriteInstruction(11268, callMacro, this.elseMacronumber, "Else call macro " + this.elseMacronumber.ToString()));
              break;
            case "Macro jump":
              this.instructions.Add(new WriteInstruction(11268, jumpToMacro, this.elseMacronumber, "Else jump to macro " + this.elseMacronumber.ToString()));
              break;
            case "Macro return":
              this.instructions.Add(new WriteInstruction(11268, returnFromMacro, 0, "Else return from macro"));
              break;
            case "End program":
              this.instructions.Add(new WriteInstruction(11266, 3, 0, "Else end program"));
              break;
          }
          break;
        // With no then action, only the skip instruction and the else action are emitted. The
        // count is 2 when an else instruction follows and 1 when the else is also "Macro
        // continue".
        case "Macro continue":
          switch (this.elseAction) {
            case "Macro call":
              this.instructions.Add(new WriteInstruction(11268, skipInstructions, 2, "Then macro continue"));
              this.instructions.Add(new WriteInstruction(11268, callMacro, this.elseMacronumber, "Else call macro " + this.elseMacronumber.ToString()));
              break;
            case "Macro jump":
              this.instructions.Add(new WriteInstruction(11268, skipInstructions, 2, "Then macro continue"));
              this.instructions.Add(new WriteInstruction(11268, jumpToMacro, this.elseMacronumber, "Else jump to macro " + this.elseMacronumber.ToString()));
              break;
            case "Macro return":
              this.instructions.Add(new WriteInstruction(11268, skipInstructions, 2, "Then macro continue"));
              this.instructions.Add(new WriteInstruction(11268, returnFromMacro, 0, "Else return from macro"));
              break;
            // Continue on both branches leaves a single skip with count 1.
            case "Macro continue":
              this.instructions.Add(new WriteInstruction(11268, skipInstructions, 1, "Then macro continue"));
              break;
            case "End program":
              this.instructions.Add(new WriteInstruction(11268, skipInstructions, 2, "Then macro continue"));
              this.instructions.Add(new WriteInstruction(11266, 3, 0, "Else end program"));
              break;
          }
          break;
        // Then "End program" comes first, followed by the else instruction; else "Macro continue"
        // adds nothing.
        case "End program":
          this.instructions.Add(new WriteInstruction(11266, 3, 0, "Then end program"));
          switch (this.elseAction) {
            case "Macro call":
              this.instructions.Add(new WriteInstruction(11268, callMacro, this.elseMacronumber, "Else call macro " + this.elseMacronumber.ToString()));
              break;
            case "Macro jump":
              this.instructions.Add(new WriteInstruction(11268, jumpToMacro, this.elseMacronumber, "Else jump to macro " + this.elseMacronumber.ToString()));
              break;
            case "Macro return":
              this.instructions.Add(new WriteInstruction(11268, returnFromMacro, 0, "Else return from macro"));
              break;
            case "End program":
              this.instructions.Add(new WriteInstruction(11266, 3, 0, "Else end program"));
              break;
          }
          break;
      }
    }
  }
}
