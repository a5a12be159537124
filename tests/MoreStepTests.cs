/*
 * Tests that drive the main window through the macro number, homing, force move, output, motor and
 * variable steps. Each test picks a step type with Choose, or loads a listed line with ClickLine,
 * fills the parameter controls and calls Add. It then checks the full generated lines, or just
 * their payloads, using the inherited helpers. Each later Add in a test clears txtSource first, so
 * that Lines and Payloads show only the newest step.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElmeRen.Tests
{
	/// <summary>
	/// The macro number, homing, force move, output, motor and variable steps, driven through the
	/// main window.
	/// </summary>
	public class MoreStepTests : FormTest
	{
		[Fact]
		public void MacroNumberIsWrittenDirectly()
		{
			Choose("Macro number");
			form.txtParm1.Text = "12";

			Assert.Equal(new[] { "0 W 0x012C05 12 // Sequence MacroNumber MacroNumber=12  // The following lines go into macro 12" }, Add());
		}

		[Fact]
		public void HomingWritesTheDefinedParametersThenHomes()
		{
			Choose("Homing");
			form.txtParm1.Text = "35";
			// Only the method and offset are given, so just those two parameters are written
			// before the homing macro: 35 appears as 0x23 and -10 as its two's complement
			// 0xFFFFFFF6.
			form.txtParm5.Text = "-10";

			Assert.Equal(new[] {
				"0 W 0x032C05 0x0060981000000023 // Sequence Homing Method=35,Vel=,ZeroVel=,Acc=,Offset=-10  // ",
				"0 W 0x032C05 0x00607C40FFFFFFF6",
				"0 W 0x032C05 0x012C044000000045",
			}, Add());
		}

		[Fact]
		public void ForceMoveAppliesTheTargetOrRewritesThePresentOne()
		{
			Choose("Force move");
			form.txtParm1.Text = "-300";
			form.txtParm2.Text = "1000";
			Add();

			// The slope comes before the force move macro, and the target comes last, with -300
			// shown as the 16-bit two's complement 0xFED4.
			Assert.Equal(new[] { "0x00608740000003E8", "0x012C044000000043", "0x006071200000FED4" }, Payloads());
			Assert.Contains("// Sequence ForceMove Target=-300,Slope=1000  // ", Lines()[0]);

			// Without a target the present target force is written again
			form.txtSource.Text = "";
			form.txtParm1.Text = "";
			form.txtParm2.Text = "";
			Add();
			// With no target, the macro call is followed by a read of 0x006071 and a write of it
			// back.
			Assert.Equal(new[] { "0x012C044000000043", "0x172C014000006071", "0x152C014000006071" }, Payloads());
			Assert.Contains("// Sequence ForceMove Target=,Slope=  // Set profile force mode first. ", Lines()[0]);
		}

		[Fact]
		public void SetOutputOrsOrAndsTheOutputBit()
		{
			Choose("Set output");
			form.ComboBox1.SelectedItem = "Digital output 2";
			form.ComboBox2.SelectedItem = "On";
			Add();

			Assert.Equal(new[] { "0x172C014000022A02", "0x062C014000000004", "0x152C014000022A02" }, Payloads());
			Assert.Contains("// Sequence SetOutput Digital_output_2,On  // ", Lines()[0]);

			// Digital output n maps to bit n: On ORs in the mask 1 shifted left n times, and Off
			// ANDs with its complement. For example, output 2 gives 0x4 and 0xFFFFFFFB.
			string[] orMasks = { "0x062C014000000001", "0x062C014000000002", "0x062C014000000004", "0x062C014000000008" };
			string[] andMasks = { "0x052C0140FFFFFFFE", "0x052C0140FFFFFFFD", "0x052C0140FFFFFFFB", "0x052C0140FFFFFFF7" };
			for (int output = 0; output < 4; output++)
			{
				form.ComboBox1.SelectedItem = "Digital output " + output;
				form.ComboBox2.SelectedItem = "On";
				form.txtSource.Text = "";
				Add();
				// Payloads index 1 is the mask line, which sits between the read and the
				// write-back of the outputs.
				Assert.Equal(orMasks[output], Payloads()[1]);
				form.ComboBox2.SelectedItem = "Off";
				form.txtSource.Text = "";
				Add();
				Assert.Equal(andMasks[output], Payloads()[1]);
			}
		}

		[Fact]
		public void MotorCallsTheBuiltInMacro()
		{
			Choose("Motor");
			form.ComboBox1.SelectedItem = "Off";

			Assert.Equal(new[] { "0 W 0x032C05 0x012C04400000003D // Sequence Motor Off  // Motor off" }, Add());
		}

		[Fact]
		public void GetVariableReadsSixteenOrThirtyTwoBits()
		{
			// The statusword is 16 bits
			form.txtSource.Text = "0 W 0x032C05 0x0 // Sequence GetVariable Var=0x052C00,Source=0x006041  // \n";
			// Clicking a listed line selects the step type again and fills the two select buttons
			// from the Var and Source addresses.
			ClickLine(0);
			Assert.Equal("Get variable", form.lstSequences.SelectedItem);
			Assert.Equal("General purpouse registers-W5", form.btnSelect1.Text);
			Assert.Equal("Statusword", form.btnSelect2.Text);
			Add();
			Assert.Equal(new[] { "0x172C014000006041", "0x152C014000052C00" }, Payloads());

			// The actual position is 32 bits
			form.txtSource.Text = "0 W 0x032C05 0x0 // Sequence GetVariable Var=0x052C00,Source=0x006064  // \n";
			ClickLine(0);
			Add();
			// The read's leading byte differs by the source's width: 0x17 for the 16-bit
			// statusword and 0x16 for the 32-bit position.
			Assert.Equal(new[] { "0x162C014000006064", "0x152C014000052C00" }, Payloads());
			Assert.Contains("// Sequence GetVariable Var=0x052C00,Source=0x006064  // Get value in ACCUM", Lines()[0]);

			// The source list offers constant entries too, such as the device name
			var listed = new List<string>();
			// The click opens a modal dialog, and PerformClick returns only after it closes. This
			// UI-thread timer fires inside the dialog's message loop, copies the items of its only
			// ListBox, and closes it.
			var timer = new Timer { Interval = 10 };
			timer.Tick += delegate
			{
				timer.Stop();
				Form dialog = Application.OpenForms.Cast<Form>().Last();
				listed.AddRange(dialog.Controls.OfType<ListBox>().Single().Items.Cast<string>());
				dialog.Close();
			};
			timer.Start();
			form.btnSelect2.PerformClick();
			Assert.Contains("0x001008  Device name", listed);
		}

		[Fact]
		public void SetVariableWritesTheValue()
		{
			form.txtSource.Text = "0 W 0x032C05 0x0 // Sequence SetVariable Var=0x052C00,Value=5  // \n";
			ClickLine(0);
			Assert.Equal("Set variable", form.lstSequences.SelectedItem);
			form.txtParm1.Text = "-7";

			// The -7 value appears as its 32-bit two's complement 0xFFFFFFF9.
			Assert.Equal(new[] { "0 W 0x032C05 0x052C0040FFFFFFF9 // Sequence SetVariable Var=0x052C00,Value=-7  // Set variable" }, Add());
		}
	}
}
