using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ElmeRen
{
	/// <summary>
	/// Main window: the list of step types, the parameter rows the chosen step fills, and the
	/// listing of the program as the drive's command lines. A click on a listed step loads it
	/// back for editing; "Add" puts the edited step in the listing.
	/// </summary>
	public class MainForm : Form
	{
		// Parameter row layout
		private const int ROW_TOP= 34;
		private const int ROW_HEIGHT= 28;
		private const int NAME_LEFT= 190;
		private const int INPUT_LEFT= 360;
		private const int UNITS_LEFT= 540;

		// Controls the sequences fill
		public ComboBox ComboBox1, ComboBox2, ComboBox3, ComboBox4, ComboBox5, ComboBox6, ComboBox7;
		public TextBox txtParm1, txtParm2, txtParm3, txtParm4, txtParm5, txtParm6, txtParm7;
		public Button btnSelect1, btnSelect2;
		public Label lblName1, lblName2, lblName3, lblName4, lblName5, lblName6, lblName7, lblName8,
		             lblName9, lblName10, lblName11, lblName12, lblName13, lblName14, lblName15, lblName16;
		public Label lblUnits1, lblUnits2, lblUnits3, lblUnits4, lblUnits5, lblUnits6, lblUnits7, lblUnits8,
		             lblUnits9, lblUnits10, lblUnits11, lblUnits12, lblUnits13, lblUnits14, lblUnits15, lblUnits16;
		public TextBox txtComment;

		// The step types, the program listing ("source output window"), the add button and the
		// error a listed step gave when it was loaded
		public ListBox lstSequences;
		public TextBox txtSource;
		public Button btnAdd;
		public Label lblError;

		private List<Control> parameterControls= new List<Control>();
		private Sequences sequences= new Sequences();
		private Sequence current;
		// Set while the form or a sequence fills the rows, so the events that causes are dropped
		private bool busy;

		public MainForm()
		{
			this.Text= "ElmeRen";
			this.ClientSize= new Size(900, 640);

			ComboBox1= NewComboBox(); ComboBox2= NewComboBox(); ComboBox3= NewComboBox(); ComboBox4= NewComboBox();
			ComboBox5= NewComboBox(); ComboBox6= NewComboBox(); ComboBox7= NewComboBox();
			txtParm1= NewTextBox(); txtParm2= NewTextBox(); txtParm3= NewTextBox(); txtParm4= NewTextBox();
			txtParm5= NewTextBox(); txtParm6= NewTextBox(); txtParm7= NewTextBox();
			btnSelect1= NewButton(); btnSelect2= NewButton();
			lblName1= NewLabel(); lblName2= NewLabel(); lblName3= NewLabel(); lblName4= NewLabel();
			lblName5= NewLabel(); lblName6= NewLabel(); lblName7= NewLabel(); lblName8= NewLabel();
			lblName9= NewLabel(); lblName10= NewLabel(); lblName11= NewLabel(); lblName12= NewLabel();
			lblName13= NewLabel(); lblName14= NewLabel(); lblName15= NewLabel(); lblName16= NewLabel();
			lblUnits1= NewLabel(); lblUnits2= NewLabel(); lblUnits3= NewLabel(); lblUnits4= NewLabel();
			lblUnits5= NewLabel(); lblUnits6= NewLabel(); lblUnits7= NewLabel(); lblUnits8= NewLabel();
			lblUnits9= NewLabel(); lblUnits10= NewLabel(); lblUnits11= NewLabel(); lblUnits12= NewLabel();
			lblUnits13= NewLabel(); lblUnits14= NewLabel(); lblUnits15= NewLabel(); lblUnits16= NewLabel();

			Label lblSequences= new Label();
			lblSequences.Text= "Step type";
			lblSequences.SetBounds(10, 10, 170, 20);
			lstSequences= new ListBox();
			lstSequences.SetBounds(10, 34, 170, 240);
			lstSequences.SelectedIndexChanged += new EventHandler(lstSequences_SelectedIndexChanged);

			btnAdd= new Button();
			btnAdd.Text= "Add";
			btnAdd.SetBounds(10, 280, 170, 28);
			btnAdd.Click += new EventHandler(btnAdd_Click);

			Label lblComment= new Label();
			lblComment.Text= "Comment";
			lblComment.SetBounds(NAME_LEFT, ROW_TOP + 9 * ROW_HEIGHT + 3, 160, 20);
			txtComment= new TextBox();
			txtComment.SetBounds(INPUT_LEFT, ROW_TOP + 9 * ROW_HEIGHT, 520, 22);
			txtComment.TextChanged += new EventHandler(Input_Changed);
			lblError= new Label();
			lblError.ForeColor= Color.Red;
			lblError.SetBounds(NAME_LEFT, ROW_TOP + 10 * ROW_HEIGHT, 690, 20);

			txtSource= new TextBox();
			txtSource.Multiline= true;
			txtSource.WordWrap= false;
			txtSource.ScrollBars= ScrollBars.Both;
			txtSource.Font= new Font(FontFamily.GenericMonospace, 9);
			txtSource.SetBounds(10, ROW_TOP + 11 * ROW_HEIGHT, 880, 630 - (ROW_TOP + 11 * ROW_HEIGHT));
			txtSource.Click += new EventHandler(txtSource_Click);

			this.Controls.AddRange(new Control[] { lblSequences, lstSequences, btnAdd, lblComment, txtComment, lblError, txtSource });
			this.Controls.AddRange(parameterControls.ToArray());

			sequences.Initialize();
			foreach (Sequence sequence in sequences.sequencelist)
			{
				lstSequences.Items.Add(sequence.name);
			}
			foreach (Control control in parameterControls)
			{
				control.Visible= false;
			}
		}

		private ComboBox NewComboBox()
		{
			ComboBox box= new ComboBox();
			box.DropDownStyle= ComboBoxStyle.DropDownList;
			box.Width= 170;
			box.SelectedIndexChanged += new EventHandler(Input_Changed);
			parameterControls.Add(box);
			return box;
		}

		private TextBox NewTextBox()
		{
			TextBox box= new TextBox();
			box.Width= 170;
			box.TextChanged += new EventHandler(Input_Changed);
			parameterControls.Add(box);
			return box;
		}

		private Button NewButton()
		{
			Button button= new Button();
			button.Width= 170;
			button.Click += new EventHandler(btnSelect_Click);
			parameterControls.Add(button);
			return button;
		}

		private Label NewLabel()
		{
			Label label= new Label();
			label.AutoSize= false;
			label.Size= new Size(165, 20);
			parameterControls.Add(label);
			return label;
		}

		// Every control of the parameter rows
		public List<Control> ParameterControls()
		{
			return parameterControls;
		}

		// Put a parameter row (name label, input, units label) on row 'line' and show it
		public void ShowRow(Control label, string name, Control input, Control units, string unitsText, int line)
		{
			int top= ROW_TOP + line * ROW_HEIGHT;
			label.Text= name;
			label.Location= new Point(NAME_LEFT, top + 3);
			input.Location= new Point(INPUT_LEFT, top);
			units.Text= unitsText;
			units.Location= new Point(UNITS_LEFT, top + 3);
			label.Visible= true;
			input.Visible= true;
			units.Visible= true;
		}

		public void HideRow(Control label, Control input, Control units)
		{
			label.Visible= false;
			input.Visible= false;
			units.Visible= false;
		}

		// The chosen step type: Exit the previous one, then Init, parameters and GUI
		private void LoadSequence(Sequence sequence, string parameters, string comment)
		{
			busy= true;
			try
			{
				if (current != null)
				{
					current.Exit();
				}
				current= sequence;
				lstSequences.SelectedIndex= sequences.sequencelist.IndexOf(sequence);
				current.Init();
				current.strComment= comment;
				current.SetParameters(parameters);
				current.ShowParametersInGui();
				lblError.Text= current.strError;
			}
			finally
			{
				busy= false;
			}
		}

		private void lstSequences_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!busy && lstSequences.SelectedIndex >= 0)
			{
				LoadSequence(sequences.sequencelist[lstSequences.SelectedIndex], "", "");
			}
		}

		private void Input_Changed(object sender, EventArgs e)
		{
			if (busy || current == null)
			{
				return;
			}
			busy= true;
			try
			{
				current.UserInputHasChanged(sender);
			}
			finally
			{
				busy= false;
			}
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			if (current != null)
			{
				current.ButtonClick(sender);
			}
		}

		// Add the step's lines to the listing, replacing the selected text or at the caret
		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (current == null)
			{
				return;
			}
			busy= true;
			try
			{
				current.UpdateParametersFromGui();
			}
			finally
			{
				busy= false;
			}
			StringBuilder lines= new StringBuilder();
			foreach (Instruction instruction in current.instructions)
			{
				// The macro number selects the macro the following lines go into, so it is
				// written directly instead of as a macro command.
				lines.Append(current is MacronumberSequence ? instruction.GetString() : instruction.GetMacroCommandString());
				lines.Append(Environment.NewLine);
			}
			txtSource.SelectedText= lines.ToString();
		}

		private void txtSource_Click(object sender, EventArgs e)
		{
			LoadStepAtCaret();
		}

		// Select the listed step the caret is in and load it back for editing
		public void LoadStepAtCaret()
		{
			const string STEP_MARK= "// Sequence ";
			string text= txtSource.Text;
			int caret= Math.Min(txtSource.SelectionStart, text.Length);
			int line= 0;
			for (int c = 0; c < caret; c++)
			{
				if (text[c] == '\n')
				{
					line++;
				}
			}
			string[] lines= text.Split('\n');
			int first= line;
			while (first >= 0 && !lines[first].Contains(STEP_MARK))
			{
				first--;
			}
			if (first < 0)
			{
				return;
			}
			int next= line + 1;
			while (next < lines.Length && !lines[next].Contains(STEP_MARK))
			{
				next++;
			}
			int start= 0;
			for (int l = 0; l < first; l++)
			{
				start += lines[l].Length + 1;
			}
			int end= start;
			for (int l = first; l < next; l++)
			{
				end += lines[l].Length + 1;
			}

			// "<mnemonic> <parameters> <comment> // <description>"
			string step= lines[first].Substring(lines[first].IndexOf(STEP_MARK) + STEP_MARK.Length).TrimEnd('\r');
			string[] parts= step.Split(new char[] { ' ' }, 3);
			string parameters= parts.Length > 1 ? parts[1] : "";
			string comment= parts.Length > 2 ? parts[2] : "";
			int commentEnd= comment.IndexOf(" //");
			if (commentEnd >= 0)
			{
				comment= comment.Substring(0, commentEnd);
			}
			Sequence sequence= sequences.sequencelist.Find(s => s.mnemonic == parts[0]);
			if (sequence == null)
			{
				return;
			}
			txtSource.Select(start, Math.Min(end, text.Length) - start);
			LoadSequence(sequence, parameters, comment);
		}
	}
}
