using System;
using System.Windows.Forms;

namespace ElmeRen
{
	/// <summary>
	/// A parameter row with a number field: name label, textbox and units label. An optional field
	/// left empty is undefined; a mandatory one reads its default then.
	/// </summary>
	public class UserTextbox
	{
		private Control label;
		private string name;
		private Control box;
		private Int64 defaultValue;
		private Int64 min;
		private Int64 max;
		private Label units;
		private string unitsText;
		private bool mandatory;

		public UserTextbox(Control label, string name, Control box, Int64 defaultValue, Int64 min, Int64 max, Label units, string unitsText, bool mandatory)
		{
			this.label= label;
			this.name= name;
			this.box= box;
			this.defaultValue= defaultValue;
			this.min= min;
			this.max= max;
			this.units= units;
			this.unitsText= unitsText;
			this.mandatory= mandatory;
		}

		// Show the row on parameter row 'line'
		public void Show(int line)
		{
			Globals.mainform.ShowRow(this.label, this.name, this.box, this.units, this.unitsText, line);
		}

		public void Hide()
		{
			Globals.mainform.HideRow(this.label, this.box, this.units);
		}

		public void SetValue(string value)
		{
			this.box.Text= value;
		}

		public bool HasValue()
		{
			return this.mandatory || this.box.Text.Trim() != "";
		}

		// The field's number, its default when empty, held within min..max
		public Int64 Value()
		{
			Int64 value= this.defaultValue;
			if (this.box.Text.Trim() != "")
			{
				value= Globals.utils.ConvertStringToInt64(this.box.Text);
			}
			return Math.Max(this.min, Math.Min(this.max, value));
		}
	}
}
