using System;
using System.Globalization;
using System.Windows.Forms;

namespace ElmeRen
{
	/// <summary>
	/// Helpers shared by the sequences: reading parameter strings such as
	/// "Actual_position,Higher,Threshold=100" and handling the main window's parameter rows.
	/// </summary>
	public class Utils
	{
		// Replace the items of a combobox
		public void FillComboBox(ComboBox box, string[] items)
		{
			box.Items.Clear();
			box.Items.AddRange(items);
		}

		// Number of comma separated items, 0 for an empty string
		public int GetNumParameters(string parameters)
		{
			if (parameters.Trim() == "")
			{
				return 0;
			}
			return parameters.Split(',').Length;
		}

		// Name of item n, the text before '='. GetParameterString writes spaces as underscores,
		// so they are turned back into spaces here.
		public string GetParameterName(string parameters, int n)
		{
			string item= GetParameter(parameters, n);
			int pos= item.IndexOf('=');
			if (pos >= 0)
			{
				item= item.Substring(0, pos);
			}
			return item.Trim().Replace('_', ' ');
		}

		// Value of item n, the text after '=', or "" when there is none
		public string GetParameterValue(string parameters, int n)
		{
			string item= GetParameter(parameters, n);
			int pos= item.IndexOf('=');
			if (pos < 0)
			{
				return "";
			}
			return item.Substring(pos + 1).Trim();
		}

		private string GetParameter(string parameters, int n)
		{
			string[] items= parameters.Split(',');
			return (n >= 0 && n < items.Length) ? items[n] : "";
		}

		// Decimal or 0x hex; "" or text that is no number gives 0
		public Int64 ConvertStringToInt64(string text)
		{
			Int64 result;
			text= text.Trim();
			if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			{
				return Int64.TryParse(text.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out result) ? result : 0;
			}
			return Int64.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
		}

		// Hide every parameter row control of the main window
		public void HideAll()
		{
			foreach (Control control in Globals.mainform.ParameterControls())
			{
				control.Visible= false;
			}
		}

		// Start of the source text that rides on a step's first instruction; callers append a
		// description, and " // " keeps it apart from the comment.
		public string GetSourceString(string mnemonic, string parameters, string comment)
		{
			return "Sequence " + mnemonic + " " + parameters + " " + comment + " // ";
		}
	}
}
