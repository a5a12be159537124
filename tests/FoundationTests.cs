using System.Windows.Forms;
using Xunit;

namespace ElmeRen.Tests
{
	public class FoundationTests : FormTest
	{
		[Fact]
		public void ParameterReadingMapsNamesAndValues()
		{
			string parameters = "Actual_position,Higher,Threshold=0x1F,Const=";

			Assert.Equal(4, Globals.utils.GetNumParameters(parameters));
			Assert.Equal(0, Globals.utils.GetNumParameters(""));
			// GetParameterString writes spaces as underscores; the reader maps them back
			Assert.Equal("Actual position", Globals.utils.GetParameterName(parameters, 0));
			// An item with no '=' is a name with an empty value
			Assert.Equal("Higher", Globals.utils.GetParameterName(parameters, 1));
			Assert.Equal("", Globals.utils.GetParameterValue(parameters, 1));
			Assert.Equal("0x1F", Globals.utils.GetParameterValue(parameters, 2));
			Assert.Equal(31, Globals.utils.ConvertStringToInt64("0x1F"));
			Assert.Equal(-12, Globals.utils.ConvertStringToInt64("-12"));
			Assert.Equal(0, Globals.utils.ConvertStringToInt64(Globals.utils.GetParameterValue(parameters, 3)));
			Assert.Equal(0, Globals.utils.ConvertStringToInt64("abc"));
		}

		[Fact]
		public void TextboxReadsDefaultsAndLimits()
		{
			var optional = new UserTextbox(form.lblName1, "Optional", form.txtParm1, 7, 0, 59, form.lblUnits1, "", false);
			var mandatory = new UserTextbox(form.lblName2, "Mandatory", form.txtParm2, 7, 0, 59, form.lblUnits2, "", true);

			// An empty optional field is undefined; an empty mandatory one reads its default
			form.txtParm1.Text = "";
			form.txtParm2.Text = "";
			Assert.False(optional.HasValue());
			Assert.True(mandatory.HasValue());
			Assert.Equal(7, mandatory.Value());

			// A value past max is held at max, one below min at min
			form.txtParm1.Text = "75";
			Assert.True(optional.HasValue());
			Assert.Equal(59, optional.Value());
			form.txtParm1.Text = "-3";
			Assert.Equal(0, optional.Value());
		}

		[Fact]
		public void RenderingMasksToTheObjectSize()
		{
			// Target torque is 16 bits: -300 comes out as 0000FED4
			Assert.Equal("0 W 0x032C05 0x006071200000FED4 // force",
			             new WriteInstruction(24689, 0, -300, "force").GetMacroCommandString());
			// Homing method is 8 bits
			Assert.Equal("0 W 0x032C05 0x00609810000000FE", new WriteInstruction(24728, 0, -2).GetMacroCommandString());
			Assert.Equal("0 W 0x012C05 3 // x", new WriteInstruction(0x2C05, 1, 3, "x").GetString());
		}

		[Fact]
		public void DictionaryAnswersAccessAndSize()
		{
			ObjectDictionary dictionary = Globals.dictionary;

			Assert.True(dictionary.ObjectHasWriteAccess(24689, 0));		// RW
			Assert.True(dictionary.ObjectHasWriteAccess(11265, 21));		// WO
			Assert.False(dictionary.ObjectHasWriteAccess(24641, 0));		// RO
			Assert.False(dictionary.ObjectHasWriteAccess(11265, 0));		// CONST
			Assert.False(dictionary.ObjectHasWriteAccess(0x1234, 0));		// missing
			Assert.True(dictionary.ObjectHasReadAccess(24641, 0));
			Assert.False(dictionary.ObjectHasReadAccess(11265, 21));
			Assert.True(dictionary.ObjectHasReadAccess(11265, 0));		// CONST

			Assert.Equal(1, dictionary.ObjectSize(24728, 0));
			Assert.Equal(2, dictionary.ObjectSize(24641, 0));
			Assert.Equal(4, dictionary.ObjectSize(24698, 0));
			Assert.Equal(8, dictionary.ObjectSize(11269, 3));
			Assert.Equal(0, dictionary.ObjectSize(0x1234, 0));
			// Packed sub << 16 | index, as the object selector keeps it
			Assert.Equal(2, dictionary.ObjectSize(0x022A02));
			Assert.Equal("General purpouse registers-W5", dictionary.ObjectLongName(0x052C00));
		}
	}
}
