/*
 * Checks LogicGates minimization, building functions from truth tables and from a typed function.
 * It compares exact strings where the result is fixed, and otherwise evaluates the function on
 * every row.
 */
using System;
using System.Linq;
using Xunit;

namespace TheLogicSimulator.Tests
{
	public class LogicGatesTests
	{
		private static string Minimize(int Variables, params int[] Rows)
		{
			LogicGates LG = new LogicGates();
			bool[] Table = new bool[1 << Variables];
			foreach (int Row in Rows)
				Table[Row] = true;
			return LG.MinimalFunction(LG.GatesByTruthTable(Variables, Table));
		}

		/// <summary>
		/// The value of a sum of products on one row, with A the high bit as in DecimalToBinary; an
		/// empty function is the constant 1.
		/// </summary>
		private static bool Evaluate(string Function, int Variables, int Row)
		{
			bool[] Inputs = LogicGates.DecimalToBinary(Row, Variables);
			// A term holds when each letter matches its input, and a letter followed by ' needs
			// false; A'B on row 1 (A false, B true) holds.
			return Function == "" || Function.Split('+').Any(Term =>
				Enumerable.Range(0, Term.Length).Where(i => Term[i] != '\'').All(i => Inputs[Term[i] - 'A'] == (i + 1 == Term.Length || Term[i + 1] != '\'')));
		}

		[Theory]
		[InlineData(2, new[] { 0, 1, 2 }, "A'+B'")]
		[InlineData(3, new[] { 0, 1, 2 }, "A'B'+A'C'")]
		[InlineData(3, new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, "")]
		public void MinimizedFunctionIsTheMinimalCover(int Variables, int[] Rows, string Expected)
		{
			Assert.Equal(Expected, Minimize(Variables, Rows));
		}

		[Fact]
		public void TableWithNoEssentialImplicantGetsTheCheapestCover()
		{
			// Rows 0, 1, 2, 5, 6 and 7 have two cheapest covers of three two-letter terms,
			// A'B'+BC'+AC and A'C'+B'C+AB, so the test checks the letter count and the value on
			// every row.
			string Function = Minimize(3, 0, 1, 2, 5, 6, 7);
			Assert.Equal(6, Function.Count(char.IsLetter));
			Assert.All(Enumerable.Range(0, 8), Row => Assert.Equal(new[] { 0, 1, 2, 5, 6, 7 }.Contains(Row), Evaluate(Function, 3, Row)));
		}

		[Fact]
		public void AFunctionIsBuiltPastTheFreedSlots()
		{
			LogicGates LG = new LogicGates();
			LG.CreateNewGate(1);
			int Freed = LG.CreateNewGate(3);
			LG.CreateNewGate(8);
			// The middle gate is freed before the function's gates are built.
			LG.RemoveGate(Freed);
			int Function = LG.GatesByFunction("AB'", 2);
			Assert.Equal("AB'", LG.MinimalFunction(Function));
			Assert.Equal("AB'", LG.CanonicalFunction(Function));
		}

		[Fact]
		public void EveryTableOfOneToThreeVariablesMinimizesToItself()
		{
			for (int Variables = 1; Variables <= 3; Variables++)
				for (int Table = 1; Table < 1 << (1 << Variables); Table++)
				{
					int[] Rows = Enumerable.Range(0, 1 << Variables).Where(Row => (Table >> Row & 1) == 1).ToArray();
					string Function = Minimize(Variables, Rows);
					for (int Row = 0; Row < 1 << Variables; Row++)
						Assert.True(Rows.Contains(Row) == Evaluate(Function, Variables, Row), Variables + " variables, rows " + string.Join(",", Rows) + ": " + Function);
				}
		}
	}
}
