using Xunit;

namespace ElmeRen.Tests
{
	/// <summary>
	/// The macro, softland, phase detect, move, wait and if steps, driven through the main window:
	/// choose the type, set its rows, Add, and compare the listing; and a listed step loaded back.
	/// </summary>
	public class StepTests : FormTest
	{
		[Fact]
		public void MacroCallsTheMacro()
		{
			Choose("Macro");
			form.ComboBox1.SelectedItem = "Call";
			form.txtParm1.Text = "5";
			form.txtComment.Text = "go";

			Assert.Equal(new[] { "0 W 0x032C05 0x012C044000000005 // Sequence Macro Call,MacroNumber=5 go" }, Add());
		}

		[Fact]
		public void SoftlandDrivesUntilTheErrorLimitThenAppliesForce()
		{
			Choose("Softland");
			form.ComboBox2.SelectedItem = "Negative";
			form.txtParm1.Text = "5000";
			form.txtParm2.Text = "100000";
			form.txtParm5.Text = "50";
			form.ComboBox1.SelectedItem = "Apply force";
			form.txtParm3.Text = "300";
			Add();

			Assert.Equal(new[] {
				"0x00607A40C4653600",		// target -1000000000
				"0x0060814000001388",		// velocity
				"0x00608340000186A0",		// acceleration
				"0x00608440000186A0",		// deceleration
				"0x012C04400000003F",		// absolute move, change immediate
				"0x0D2C02400000003C",		// wait 60 ms for the acceleration
				"0x162C0140000060F4",		// following error in ACCUM
				"0x132C014000000000",
				"0x042C024000000032",		// below the limit of 50
				"0x062C0440FFFFFFFD",		// loop back
				"0x012C044000000043",		// force move
				"0x006071200000FED4",		// negative direction: -300
			}, Payloads());
			Assert.StartsWith("0 W 0x032C05 0x00607A40C4653600 // Sequence Softland Negative,Vel=5000,Acc=100000,Force=300,Error=50,Apply_force  // ", Lines()[0]);
		}

		[Fact]
		public void PhaseDetectWritesOnlyTheDefinedParameters()
		{
			Choose("Phase detect");
			form.txtParm1.Text = "500";
			form.txtParm3.Text = "10";
			Add();

			Assert.Equal(new[] {
				"0x0121001000000000",		// Forced
				"0x012C04400000003D",		// motor off
				"0x172C014000006402",
				"0x152C014000006402",		// motor type rewritten
				"0x02210040000001F4",		// time; no current
				"0x042100100000000A",		// tolerance
				"0x012C04400000003C",		// motor on
				"0x172C014000006041",
				"0x0A2C02400000000E",
				"0x062C0440FFFFFFFE",
			}, Payloads());

			// The other type shows its own row, and writes the rotor position only when given
			form.txtSource.Text = "";
			form.ComboBox1.SelectedItem = "Initial position allways known";
			Assert.True(form.txtParm4.Visible);
			Assert.False(form.txtParm1.Visible);
			Add();
			Assert.Equal("0x0121001000000002", Payloads()[0]);
			Assert.Equal(8, Payloads().Length);
			form.txtSource.Text = "";
			form.txtParm4.Text = "1000";
			Add();
			Assert.Equal("0x05210020000003E8", Payloads()[4]);
		}

		[Fact]
		public void PositionMoveChoosesTheMacroByModeAndSetpointMode()
		{
			// A listed step that names no mode loads as Absolute, even as the type's first use
			form.txtSource.Text = "0 W 0x032C05 0x0 // Sequence PositionMove Target=500,Change_immediate  // \n";
			ClickLine(0);
			Assert.Equal(new[] {
				"0 W 0x032C05 0x00607A40000001F4 // Sequence PositionMove Absolute,Target=500,Vel=,Acc=,Change_immediate  // ",
				"0 W 0x032C05 0x012C04400000003F",
			}, Add());
			form.txtSource.Text = "";

			Choose("Position move");
			form.txtParm1.Text = "1000";

			Assert.Equal(new[] {
				"0 W 0x032C05 0x00607A40000003E8 // Sequence PositionMove Absolute,Target=1000,Vel=,Acc=,Change_immediate  // ",
				"0 W 0x032C05 0x012C04400000003F",
			}, Add());

			var macros = new[] {
				new[] { "Absolute", "Add to que", "0x012C04400000003E" },
				new[] { "Relative", "Add to que", "0x012C044000000040" },
				new[] { "Relative", "Change immediate", "0x012C044000000041" },
			};
			foreach (string[] macro in macros)
			{
				form.txtSource.Text = "";
				form.ComboBox1.SelectedItem = macro[0];
				form.ComboBox2.SelectedItem = macro[1];
				Add();
				Assert.Equal(macro[2], Payloads()[1]);
			}
		}

		[Fact]
		public void VelocityMoveRewritesThePresentTargetOrAppliesTheGivenOne()
		{
			Choose("Velocity move");
			form.txtParm2.Text = "2000";
			Add();

			Assert.Equal(new[] {
				"0x00608340000007D0",
				"0x00608440000007D0",
				"0x012C044000000042",		// velocity move
				"0x162C0140000060FF",
				"0x152C0140000060FF",
			}, Payloads());
			Assert.Contains("// Sequence VelocityMove Target=,Acc=2000  // ", Lines()[0]);

			// A target and no acceleration: the step's text stands on its first line only, so a
			// click on either line loads the whole step and Add leaves the listing as it was
			form.txtSource.Text = "";
			Choose("Motor");
			Choose("Velocity move");
			form.txtParm1.Text = "1500";
			form.txtComment.Text = "cruise";
			Assert.Equal(new[] {
				"0 W 0x032C05 0x012C044000000042 // Sequence VelocityMove Target=1500,Acc= cruise // Set profile velocity mode first. ",
				"0 W 0x032C05 0x0060FF40000005DC // Apply velocity",
			}, Add());
			string listing = form.txtSource.Text;
			for (int line = 0; line < 2; line++)
			{
				ClickLine(line);
				form.btnAdd.PerformClick();
				Assert.Equal(listing, form.txtSource.Text);
			}
		}

		[Fact]
		public void WaitOnForceSignExtendsAndJumpsBackFour()
		{
			Choose("Wait");
			Assert.True(form.txtParm1.Visible);		// Time
			form.ComboBox1.SelectedItem = "Actual force";
			Assert.False(form.txtParm1.Visible);
			Assert.True(form.ComboBox2.Visible);
			Assert.True(form.txtParm4.Visible);
			form.ComboBox2.SelectedItem = "Higher";
			form.txtParm4.Text = "-100";
			Add();

			Assert.Equal(new[] {
				"0x172C014000006077",		// 16-bit read
				"0x0A2C02400000000F",		// if bit 15 is set
				"0x062C0140FFFF0000",		// sign extend
				"0x042C0240FFFFFF9C",
				"0x062C0440FFFFFFFC",		// jump -4
			}, Payloads());
			Assert.Contains("// Sequence Wait Actual_force,Higher,Threshold=-100  // ", Lines()[0]);
		}

		[Fact]
		public void IfSkipsMatchTheThenAndElseActions()
		{
			Choose("If");
			form.ComboBox1.SelectedItem = "Actual position";
			Assert.True(form.txtParm1.Visible);
			form.ComboBox2.SelectedItem = "Higher";
			form.txtParm1.Text = "100";
			form.ComboBox4.SelectedItem = "Macro call";
			form.txtParm5.Text = "5";
			form.ComboBox7.SelectedItem = "Macro call";
			form.txtParm7.Text = "6";
			Add();

			Assert.Equal(new[] {
				"0x162C014000006064",
				"0x052C024000000064",		// higher than 100
				"0x062C044000000003",		// skip the else part
				"0x012C044000000006",		// else call 6
				"0x062C044000000002",		// skip the then part
				"0x012C044000000005",		// then call 5
			}, Payloads());

			var pairs = new[] {
				new[] { "Macro call", "Macro jump", "0x062C044000000002 0x032C044000000006 0x012C044000000005" },
				new[] { "Macro continue", "Macro call", "0x062C044000000002 0x012C044000000006" },
				new[] { "Macro continue", "Macro continue", "0x062C044000000001" },
				new[] { "Macro jump", "End program", "0x032C044000000005 0x032C024000000000" },
			};
			foreach (string[] pair in pairs)
			{
				form.txtSource.Text = "";
				form.ComboBox4.SelectedItem = pair[0];
				form.ComboBox7.SelectedItem = pair[1];
				Add();
				Assert.Equal(pair[2], string.Join(" ", Payloads(), 2, Payloads().Length - 2));
			}

			form.ComboBox1.SelectedItem = "Digital input 0";
			Assert.False(form.txtParm1.Visible);
			Assert.True(form.ComboBox3.Visible);
		}

		[Fact]
		public void ListedStepsLoadBackForEditing()
		{
			Choose("If");
			form.ComboBox1.SelectedItem = "Actual force";
			form.ComboBox2.SelectedItem = "Lower";
			form.txtParm3.Text = "-20";
			form.ComboBox7.SelectedItem = "Macro jump";
			form.txtParm7.Text = "7";
			form.txtComment.Text = "press check";
			Add();
			Choose("Wait");
			form.ComboBox1.SelectedItem = "Digital input 2";
			form.ComboBox3.SelectedItem = "Off";
			Add();
			Choose("Position move");
			form.ComboBox1.SelectedItem = "Relative";
			form.txtParm2.Text = "300";
			Add();
			Choose("Macro");
			form.ComboBox1.SelectedItem = "End program";
			Add();
			string listing = form.txtSource.Text;
			string[] lines = Lines();

			// Each step clicked anywhere in its block and added again gives the same lines
			int line = 0;
			foreach (string type in new[] { "If", "Wait", "Position move", "Macro" })
			{
				int first = line;
				do line++; while (line < lines.Length && !lines[line].Contains("// Sequence "));
				Choose("Motor");
				ClickLine(line - 1);
				Assert.Equal(type, form.lstSequences.SelectedItem);
				Assert.Equal(string.Join("\n", lines, first, line - first) + "\n", form.txtSource.SelectedText);
				form.btnAdd.PerformClick();
				Assert.Equal(listing, form.txtSource.Text);
				Assert.Equal(type == "If" ? "press check" : "", form.txtComment.Text);
			}

			// A parameter name edited by hand is told to the user
			form.txtSource.Text = listing.Replace("Vel=300", "Velo=300");
			ClickLine(System.Array.FindIndex(lines, l => l.Contains("Vel=300")));
			Assert.Equal("Unknown parameter \"Velo\".", form.lblError.Text);
			Choose("Motor");
			Assert.Equal("", form.lblError.Text);

			// A line with no step above it changes nothing
			form.txtSource.Text = "free text\n" + listing;
			Choose("Motor");
			ClickLine(0);
			Assert.Equal("Motor", form.lstSequences.SelectedItem);
			Assert.Equal(0, form.txtSource.SelectionLength);
		}
	}
}
