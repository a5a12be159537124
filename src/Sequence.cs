using System.Collections.Generic;

namespace ElmeRen
{
	/// <summary>
	/// A step type of the motion program: turns the values of the main window's parameter rows
	/// into drive instructions.
	/// </summary>
	public abstract class Sequence
	{
		public string name= "";
		public string mnemonic= "";
		public string strComment= "";
		public string strError= "";
		public List<Instruction> instructions= new List<Instruction>();

		public abstract void Init();
		public abstract void Exit();
		public abstract void SetParameters(string parameters);
		public abstract void ShowParametersInGui();
		public abstract void UserInputHasChanged(object sender);
		public abstract void UpdateParametersFromGui();
		public abstract string GetParameterString();

		// Called when the user clicks one of the select buttons
		public virtual void ButtonClick(object sender)
		{
		}

		protected void CreateCodeForSystemMacro(Bios.callnumber call)
		{
			CreateCodeForSystemMacro(call, "");
		}

		// A built-in macro is reached with the ordinary macro call (0x2C04 sub 1)
		protected void CreateCodeForSystemMacro(Bios.callnumber call, string comment)
		{
			this.instructions.Add(new WriteInstruction(0x2C04, 1, (int)call, comment));
		}
	}
}
