/*
 * Builds circuits on a shown MainProgramForm by raising mouse events on the canvas and the gate
 * boxes. It then checks the results text, grid snapping, deletion, and a save followed by an open.
 * In a fresh form gates get tags in placement order, as the saved lines show.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TheLogicSimulator.Tests
{
	public class MainProgramFormTests : IDisposable
	{
		private readonly MainProgramForm Form = new MainProgramForm();
		private readonly Panel Canvas;

		public MainProgramFormTests()
		{
			Form.Show();
			Canvas = Ui.Find<Panel>(Form, "Canvas");
		}

		public void Dispose()
		{
			Form.Dispose();
		}

		private void Tool(string Name)
		{
			Ui.Find<ListBox>(Form, "Tools").SelectedItem = Name;
		}

		private PictureBox Place(string Gate, int X, int Y)
		{
			Tool(Gate);
			Ui.Mouse(Canvas, "MouseDown", X, Y);
			// The newest control on the canvas is the box the click just added.
			return (PictureBox)Canvas.Controls[Canvas.Controls.Count - 1];
		}

		/// <summary>
		/// Clicks the source box, then each junction's x, y on the canvas, then the target box.
		/// </summary>
		private void Wire(PictureBox From, PictureBox To, params int[] Junctions)
		{
			Tool("Wire");
			Ui.Mouse(From, "MouseDown", 30, 30);
			for (int i = 0; i < Junctions.Length; i += 2)
				Ui.Mouse(Canvas, "MouseDown", Junctions[i], Junctions[i + 1]);
			Ui.Mouse(To, "MouseDown", 30, 30);
		}

		private string Calculate()
		{
			Ui.Click(Form, "CalculateButton");
			return Ui.Find<TextBox>(Form, "Results").Text.Trim();
		}

		private PictureBox[] AndCircuit()
		{
			PictureBox A = Place("Input", 20, 20), B = Place("Input", 20, 120), And = Place("AND", 150, 70), Output = Place("Output", 300, 70);
			// A's wire is finished first and runs through two junctions; B and the output are
			// wired directly.
			Wire(A, And, 112, 52, 118, 100);
			Wire(B, And);
			Wire(And, Output);
			return new[] { A, B, And, Output };
		}

		[Fact]
		public void TwoInputsWiredIntoAnAndCalculateAB()
		{
			AndCircuit();
			Assert.Equal("O1: F = AB    Canonical: F = AB", Calculate());
		}

		[Fact]
		public void CalculateNamesTheConstants()
		{
			PictureBox A = Place("Input", 20, 20), Not = Place("NOT", 100, 100), Or = Place("OR", 200, 20), Xor = Place("XOR", 200, 150);
			PictureBox One = Place("Output", 300, 20), Zero = Place("Output", 300, 150);
			// A OR NOT A is 1 on both rows, so its empty minimized function shows as 1; the XOR
			// has only A wired in, and its empty canonical function shows as 0.
			Wire(A, Not);
			Wire(A, Or);
			Wire(Not, Or);
			Wire(A, Xor);
			Wire(Or, One);
			Wire(Xor, Zero);
			Assert.Equal("O1: F = 1    Canonical: F = A'+A" + Environment.NewLine + "O2: F = 0    Canonical: F = 0", Calculate());
		}

		[Fact]
		public void GatesWithNoInputCalculateAsZero()
		{
			// The NOT and the AND have nothing wired in and the first output has no wire, yet all
			// three read as 0.
			PictureBox Not = Place("NOT", 100, 20), And = Place("AND", 100, 150);
			Place("Output", 300, 20);
			PictureBox NotOutput = Place("Output", 300, 100), AndOutput = Place("Output", 300, 200);
			Wire(Not, NotOutput);
			Wire(And, AndOutput);
			Assert.Equal(string.Join(Environment.NewLine, new[] { 1, 2, 3 }.Select(i => "O" + i + ": F = 0    Canonical: F = 0")), Calculate());
		}

		[Fact]
		public void PlacingAndDraggingSnapToTheGrid()
		{
			PictureBox And = Place("AND", 33, 47);
			Assert.Equal(new System.Drawing.Point(30, 50), And.Location);
			Tool("Move");
			Ui.Mouse(And, "MouseDown", 5, 5);
			Ui.Mouse(And, "MouseMove", 27, 18);
			Ui.Mouse(And, "MouseUp", 27, 18);
			Assert.Equal(new System.Drawing.Point(50, 60), And.Location);
			string File = Path.GetTempFileName();
			Form.SaveCircuit(File);
			// The file holds only the gate line: tag 0, type 3 for AND, and the dragged location.
			Assert.Equal("Gate 0 3 50 60", System.IO.File.ReadAllText(File).Trim());
		}

		[Fact]
		public void DeleteTakesTheGatesPathsAndInputAway()
		{
			PictureBox[] Gates = AndCircuit();
			Tool("Delete");
			Ui.Mouse(Gates[0], "MouseDown", 30, 30);
			Assert.DoesNotContain(Gates[0], Canvas.Controls.Cast<Control>());
			string File = Path.GetTempFileName();
			Form.SaveCircuit(File);
			// A's gate line is gone, and so is its path into the AND.
			Assert.Equal(new[] { "Gate 1 1 20 120", "Gate 2 3 150 70", "Gate 3 8 300 70", "Path 1 2", "Path 2 3" }, System.IO.File.ReadAllLines(File));
			// A new input takes the freed slot but no input of the AND gate, which keeps only B.
			Place("Input", 20, 20);
			Assert.Equal("O1: F = A    Canonical: F = A", Calculate());
		}

		[Fact]
		public void SaveThenOpenGivesTheSameCalculation()
		{
			// Deleting Spare frees a slot that C then takes, so C's tag sorts ahead of the AND
			// circuit's gates even though C is placed last.
			PictureBox Spare = Place("Input", 20, 220);
			PictureBox[] Gates = AndCircuit();
			Tool("Delete");
			Ui.Mouse(Spare, "MouseDown", 30, 30);
			PictureBox C = Place("Input", 20, 300), Or = Place("OR", 400, 200), Output = Place("Output", 500, 200);
			Wire(Gates[2], Or);
			Wire(C, Or, 200, 330);
			Wire(Or, Output);
			string Before = Calculate(), File = Path.GetTempFileName();
			Form.SaveCircuit(File);
			using (MainProgramForm Opened = new MainProgramForm())
			{
				Opened.Show();
				// The reopened form must give the same results text as the form that was saved.
				Opened.OpenCircuit(File);
				Ui.Click(Opened, "CalculateButton");
				Assert.Equal(Before, Ui.Find<TextBox>(Opened, "Results").Text.Trim());
			}
			Assert.Equal("O1: F = AB    Canonical: F = AB" + Environment.NewLine + "O2: F = BC+A    Canonical: F = A'BC+AB'C'+AB'C+ABC'+ABC", Before);
		}

		[Fact]
		public void FunctionCalculatorOpensWithItsHelpTexts()
		{
			Ui.Click(Form, "FunctionCalculatorButton");
			// The calculator is a separate top-level form, so it is found among the open forms and
			// disposed here.
			Form2 Calculator = Application.OpenForms.OfType<Form2>().Single();
			Assert.Contains("AB'+C", Ui.Find<TextBox>(Calculator, "textBox1").Text);
			Assert.Contains("Generate Table", Ui.Find<TextBox>(Calculator, "textBox2").Text);
			Calculator.Dispose();
		}
	}
}
