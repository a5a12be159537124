using System.Collections.Generic;
using System.Windows.Forms;

namespace ElmeRen
{
	/// <summary>
	/// A parameter row that picks an object of the dictionary: name label, select button and units
	/// label. The selection is kept as Instruction.GetString writes an address, "0x" + subindex
	/// (2 hex) + index (4 hex), e.g. "0x052C00" for W5, or "" when nothing is selected.
	/// </summary>
	public class UserObjectselector
	{
		public string selectedIndexString= "";

		private Control label;
		private string name;
		private Control button;
		private Label units;
		private string unitsText;
		private bool readAccess;
		private bool writeAccess;

		public UserObjectselector(Control label, string name, Control button, Label units, string unitsText, bool readAccess, bool writeAccess)
		{
			this.label= label;
			this.name= name;
			this.button= button;
			this.units= units;
			this.unitsText= unitsText;
			this.readAccess= readAccess;
			this.writeAccess= writeAccess;
		}

		// Show the row on parameter row 'line'
		public void Show(int line)
		{
			Globals.mainform.ShowRow(this.label, this.name, this.button, this.units, this.unitsText, line);
		}

		public void Hide()
		{
			Globals.mainform.HideRow(this.label, this.button, this.units);
		}

		// Packed form sub << 16 | index, as ObjectDictionary.GetObject(int) unpacks it
		public int GetIndex(string indexString)
		{
			return (int)Globals.utils.ConvertStringToInt64(indexString);
		}

		public void SetSelection(string indexString)
		{
			this.selectedIndexString= indexString;
			this.button.Text= indexString == "" ? "Select..." : Globals.dictionary.ObjectLongName(GetIndex(indexString));
		}

		// Let the user pick one of the objects with the asked access from a modal list
		public void SelectObject()
		{
			List<string> addresses= new List<string>();
			ListBox list= new ListBox();
			foreach (CanopenObject obj in Globals.dictionary.dictionary)
			{
				if ((this.readAccess && !Globals.dictionary.ObjectHasReadAccess(obj.index, obj.subindex)) ||
				    (this.writeAccess && !Globals.dictionary.ObjectHasWriteAccess(obj.index, obj.subindex)))
				{
					continue;
				}
				string address= "0x" + obj.subindex.ToString("X2") + obj.index.ToString("X4");
				addresses.Add(address);
				list.Items.Add(address + "  " + Globals.dictionary.ObjectLongName(GetIndex(address)));
			}
			list.SelectedIndex= addresses.IndexOf(this.selectedIndexString);
			list.Dock= DockStyle.Fill;

			Form dialog= new Form();
			Button ok= new Button();
			Button cancel= new Button();
			ok.Text= "OK";
			ok.DialogResult= DialogResult.OK;
			ok.Dock= DockStyle.Bottom;
			cancel.Text= "Cancel";
			cancel.DialogResult= DialogResult.Cancel;
			cancel.Dock= DockStyle.Bottom;
			list.DoubleClick += delegate { dialog.DialogResult= DialogResult.OK; };
			dialog.Text= this.name;
			dialog.Size= new System.Drawing.Size(420, 500);
			dialog.StartPosition= FormStartPosition.CenterParent;
			dialog.Controls.Add(list);
			dialog.Controls.Add(ok);
			dialog.Controls.Add(cancel);
			dialog.AcceptButton= ok;
			dialog.CancelButton= cancel;

			if (dialog.ShowDialog(Globals.mainform) == DialogResult.OK && list.SelectedIndex >= 0)
			{
				SetSelection(addresses[list.SelectedIndex]);
			}
			dialog.Dispose();
		}

		// Tell the user, when asked, that nothing is selected
		public void ShowMessageIfNotSelected(bool show)
		{
			if (show && this.selectedIndexString == "")
			{
				MessageBox.Show("No object selected for \"" + this.name + "\".");
			}
		}
	}
}
