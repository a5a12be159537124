using System.Windows.Forms;

namespace ElmeRen
{
	/// <summary>
	/// A parameter row with a drop-down list: name label, combobox and units label.
	/// </summary>
	public class UserCombobox
	{
		private Control label;
		private string name;
		private ComboBox box;
		private Label units;
		private string unitsText;

		public UserCombobox(Control label, string name, ComboBox box, Label units, string unitsText)
		{
			this.label= label;
			this.name= name;
			this.box= box;
			this.units= units;
			this.unitsText= unitsText;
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

		public string Text()
		{
			return this.box.Text;
		}
	}
}
