using System;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElmeRen.Tests
{
	/// <summary>
	/// Base of the tests that drive the real main window as the program starts it.
	/// </summary>
	public abstract class FormTest : IDisposable
	{
		protected MainForm form;

		protected FormTest()
		{
			form = new MainForm();
			Globals.mainform = form;
			form.Show();
		}

		public void Dispose()
		{
			form.Close();
			form.Dispose();
		}

		// Choose a step type in the list, as a click on it does
		protected void Choose(string name)
		{
			form.lstSequences.SelectedIndex = form.lstSequences.Items.IndexOf(name);
		}

		// Press Add and return the listing's lines
		protected string[] Add()
		{
			form.btnAdd.PerformClick();
			return Lines();
		}

		protected string[] Lines()
		{
			return form.txtSource.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		}

		// The 16 hex digit macro command of each line: subindex, index, size, read flag, value
		protected string[] Payloads()
		{
			return Lines().Select(l => l.Split(' ')[3]).ToArray();
		}

		// Put the caret at the start of a listing line and click there
		protected void ClickLine(int line)
		{
			string[] lines = form.txtSource.Text.Split('\n');
			form.txtSource.Select(lines.Take(line).Sum(l => l.Length + 1), 0);
			form.LoadStepAtCaret();
		}
	}
}
