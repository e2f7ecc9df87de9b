/*
 * Drives the Form2 function calculator through its named controls. It checks the minimized and
 * canonical functions the form gives for a typed function on the first tab and for ticked
 * truth-table rows on the second. Each test gets a new form that is shown, then disposed.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace TheLogicSimulator.Tests
{
	public class Form2Tests : IDisposable
	{
		private readonly Form2 Form = new Form2();

		public Form2Tests()
		{
			Form.Show();
		}

		public void Dispose()
		{
			Form.Dispose();
		}

		private string Text(string Name)
		{
			return Ui.Find<TextBox>(Form, Name).Text;
		}

		private void ByFunction(string Function)
		{
			Ui.Find<TextBox>(Form, "InputFunction").Text = Function;
			Ui.Click(Form, "GenerateButton");
		}

		/// <summary>
		/// The second tab's rows are numbered with A as the high bit, so for two variables row 1 is
		/// A'B and row 2 is AB'; button2 builds the table before the rows are ticked.
		/// </summary>
		private void Table(int Variables, params int[] Rows)
		{
			Ui.Find<TabControl>(Form, "FunctionCalculator").SelectedIndex = 1;
			Ui.Find<TextBox>(Form, "VarNumber").Text = Variables.ToString();
			Ui.Click(Form, "button2");
			foreach (int Row in Rows)
				Ui.Find<CheckBox>(Form, "OutputCheckBox" + Row).Checked = true;
			Ui.Click(Form, "GenerateButton2");
		}

		[Fact]
		public void ByFunctionMinimizesAndRefusesAMissingVariable()
		{
			ByFunction("AB+AB'");
			Assert.Equal("A", Text("MinimizedFunction"));
			Assert.Equal("AB'+AB", Text("CanonicalFunction"));
			// AC leaves out B, and the form shows a message in place of a result.
			ByFunction("AC");
			Assert.StartsWith("The function you entered is invalid", Text("MinimizedFunction"));
		}

		[Fact]
		public void ByTruthTableBuildsTheFunctionOfTheTickedRows()
		{
			Table(2, 1, 2);
			Assert.Equal("A'B+AB'", Text("MinimizedFunction2"));
			Assert.Equal("A'B+AB'", Text("CanonicalFunction2"));
		}

		[Fact]
		public void ALetterAtTheEndIsReadAsItself()
		{
			ByFunction("A+B");
			// The minimized terms come back in a different order, while the canonical form lists
			// minterms by row: AB+C has rows 1, 3, 5, 6 and 7.
			Assert.Equal("B+A", Text("MinimizedFunction"));
			Assert.Equal("A'B+AB'+AB", Text("CanonicalFunction"));
			ByFunction("AB+C");
			Assert.Equal("C+AB", Text("MinimizedFunction"));
			Assert.Equal("A'B'C+A'BC+AB'C+ABC'+ABC", Text("CanonicalFunction"));
		}

		[Fact]
		public void APlainLetterGivesItself()
		{
			ByFunction("A");
			Assert.Equal("A", Text("MinimizedFunction"));
			Assert.Equal("A", Text("CanonicalFunction"));
		}

		[Fact]
		public void AnEmptyFunctionIsZero()
		{
			ByFunction("");
			Assert.Equal("0", Text("MinimizedFunction"));
			Assert.Equal("0", Text("CanonicalFunction"));
			// Before Generate Table no row has a check box, and none counts as ticked.
			Ui.Find<TabControl>(Form, "FunctionCalculator").SelectedIndex = 1;
			Ui.Find<TextBox>(Form, "VarNumber").Text = "2";
			Ui.Click(Form, "GenerateButton2");
			Assert.Equal("0", Text("MinimizedFunction2"));
			Table(2);
			Assert.Equal("0", Text("MinimizedFunction2"));
			Assert.Equal("0", Text("CanonicalFunction2"));
		}

		[Fact]
		public void GenerateTableAgainReplacesTheOldTable()
		{
			// The second table has only rows 1 and 2 ticked, so no tick from the three-variable
			// table may count.
			Table(3);
			Table(2, 1, 2);
			Assert.Equal("A'B+AB'", Text("MinimizedFunction2"));
		}

		[Fact]
		public void ClearFunctionsEmptiesTheTruthTableResults()
		{
			Table(2, 1, 2);
			// button4 clears the truth-table tab's results.
			Ui.Click(Form, "button4");
			Assert.Equal("", Text("MinimizedFunction2"));
			Assert.Equal("", Text("CanonicalFunction2"));
		}
}
}
