/*
 * Runs the two tabs of the function calculator. The By Function tab checks the letters of a typed
 * expression and shows the minimized and canonical forms that LogicGates returns. The By Truth
 * Table tab builds a grid of rows with output check boxes, turns the ticked rows into a sum of
 * products string, and sends it through the same LogicGates calls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TheLogicSimulator
{
	public partial class Form2 : Form
	{
		public Form2()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The variable count comes from the highest letter present, so the letters used must run
		/// from A up to it with no gap; e.g. "AB+C'" has top letter C and a count of 3, while "A+C"
		/// is rejected because B is absent.
		/// </summary>
		private void GenerateButton_Click(object sender, EventArgs e)
		{
			LogicGates GateGenerator = new LogicGates();
			int TopFuncVarValue = 0;
			bool[] ExistVar = new bool[26];

			//Check to see if the user used all the required variables to make the
			//function minimal

			for (int i = 0; i < InputFunction.Text.Length; i++)
			{
				if (InputFunction.Text[i] >= 'A' && InputFunction.Text[i] <= 'Z')
				{
					ExistVar[InputFunction.Text[i] - 65] = true;
					if (InputFunction.Text[i] > TopFuncVarValue)
						TopFuncVarValue = InputFunction.Text[i];
				}
			}
			for (int i = (TopFuncVarValue - 65); i > -1; i--)
			{
				if (ExistVar[i] == false)
				{
					MinimizedFunction.Text = CanonicalFunction.Text = "The function you entered is invalid. Please correct it and try again.";
					return;
				}
			}


			//Make it a gata objected and check the equality
			int Function = GateGenerator.GatesByFunction(InputFunction.Text, (TopFuncVarValue - 65) + 1);

			//Check to see if the function is zero
			if (GateGenerator.MinimalFunction(Function) == "") //if function is 0
			{
				//Check to see if the function is 1
				if (GateGenerator.CanonicalFunction(Function) == "")
					MinimizedFunction.Text = CanonicalFunction.Text = "0";
				else
				{
					// An empty minimal form means the constant 0 only when the canonical form is
					// empty too; otherwise the minimal box shows 1 and the canonical box still
					// lists its terms.
					MinimizedFunction.Text = "1";
					CanonicalFunction.Text = GateGenerator.CanonicalFunction(Function);
				}
			}
			else
			{
				MinimizedFunction.Text = GateGenerator.MinimalFunction(Function);
				CanonicalFunction.Text = GateGenerator.CanonicalFunction(Function);
			}
		}

		/// <summary>
		/// Clears the input and both results; button4 clears only the results on the other tab and
		/// leaves the table and its ticks in place.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			MinimizedFunction.Text = CanonicalFunction.Text = InputFunction.Text = "";
		}

		private void button4_Click(object sender, EventArgs e)
		{
			MinimizedFunction2.Text = CanonicalFunction2.Text = "";
		}

		/// <summary>
		/// Rebuilds the panel from VarNumber as one letter heading per variable plus an Output
		/// heading, then 2^n rows 30 pixels apart, each with a 0 or 1 label per variable and an
		/// output check box; 3 variables give 8 rows.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			int NumberOfVariables = 0, PossibleCombinations;
			bool[] VarArray = new bool[NumberOfVariables];

			// NumberOfVariables is assigned inside the Math.Pow argument, so only the arrays made
			// after this line use the parsed count.
			PossibleCombinations = (int)Math.Pow(2, NumberOfVariables = Convert.ToInt32(VarNumber.Text));

			//Print Table
			TTable.Controls.Clear();
			Point point = new Point();
			Label[,] TableValues = new Label[PossibleCombinations, NumberOfVariables];
			Label[] TableVariables = new Label[NumberOfVariables + 1];

			for (int i = 0; i < (NumberOfVariables + 1); i++)
			{
				TableVariables[i] = new Label();
				point.X = 25 + i * 30;
				point.Y = 25;
				TableVariables[i].Location = point;
				TableVariables[i].Enabled = true;
				TableVariables[i].Visible = true;
				if (i != (NumberOfVariables))
				{
					char x = (char)(65 + i);
					TableVariables[i].Text += x;
					TableVariables[i].Width = 20;
				}
				else
				{
					TableVariables[i].Text = "Output";
					TableVariables[i].Width = 100;
				}
				TTable.Controls.Add(TableVariables[i]);
			}

			CheckBox[] OutputCheckBox = new CheckBox[PossibleCombinations];

			for (int i = 0; i < PossibleCombinations; i++)
			{
				VarArray = LogicGates.DecimalToBinary(i, NumberOfVariables);
				for (int j = 0; j < (NumberOfVariables + 1); j++)
				{
					if (j < NumberOfVariables)
					{
						TableValues[i, j] = new Label();
						TableValues[i, j].Width = TableValues[i, j].Height = 20;
						point.X = 25 + 30 * j;
						point.Y = 50 + 30 * i;
						TableValues[i, j].Location = point;
						TableValues[i, j].Enabled = true;
						TableValues[i, j].Text = Convert.ToString(Convert.ToInt32(VarArray[j]));
						TableValues[i, j].Visible = true;
						TTable.Controls.Add(TableValues[i, j]);
					}
					else
					{
						OutputCheckBox[i] = new CheckBox();
						point.X = 35 + 30 * j;
						point.Y = 45 + 30 * i;
						OutputCheckBox[i].Location = point;
						OutputCheckBox[i].Enabled = true;
						OutputCheckBox[i].Visible = true;
						// GenerateButton2_Click finds each box by this exact name, so changing the
						// name stops the table from being read.
						OutputCheckBox[i].Name = "OutputCheckBox" + Convert.ToString(i);
						TTable.Controls.Add(OutputCheckBox[i]);
					}
				}
			}
		}

		/// <summary>
		/// Each ticked row becomes one product term: every variable letter in order, with an
		/// apostrophe after it when that row's bit is false, and terms are joined by "+". In a
		/// two-variable table, ticking the rows A=0,B=1 and A=1,B=1 gives "A'B+AB".
		/// </summary>
		private void GenerateButton2_Click(object sender, EventArgs e)
		{
			String FuncCreator = "";
			int NumberOfVariables = Convert.ToInt32(VarNumber.Text);
			int PossibleCombinations = (int)Math.Pow(2, NumberOfVariables);
			bool[] VarArray = new bool[NumberOfVariables];
			bool Add = false;
			CheckBox Temp;
			char VarToAdd;
			int TopValueNumber = 0;

			//Creat Function String
			for (int i = 0; i < PossibleCombinations; i++)
			{
				VarArray = LogicGates.DecimalToBinary(i, NumberOfVariables);
				// A row with no check box, as before Generate Table or after a change of the
				// variable count, counts as unticked.
				Temp = (CheckBox)(TTable.Controls["OutputCheckBox" + Convert.ToString(i)]);

				if (Temp != null && Temp.Checked == true)
				{
					if (Add == true)
						FuncCreator += "+";
					Add = true;

					for (int j = 0; j < NumberOfVariables; j++)
					{
						VarToAdd = (char)(65 + j);
						// After any ticked row, TopValueNumber holds the letter of the last
						// variable, so the count passed to GatesByFunction equals VarNumber; e.g.
						// 3 variables give 'C' and a count of 3.
						if (VarToAdd > TopValueNumber)
							TopValueNumber = VarToAdd;
						FuncCreator += VarToAdd;
						if (VarArray[j] == false)
							FuncCreator += "'";
					}
				}
			}

			LogicGates LogicFunction = new LogicGates();
			int Function = LogicFunction.GatesByFunction(FuncCreator, TopValueNumber - 65 + 1);
			if (LogicFunction.MinimalFunction(Function) == "") //if function is 0
			{
				//Check to see if the function is 1
				if (LogicFunction.CanonicalFunction(Function) == "")
					MinimizedFunction2.Text = CanonicalFunction2.Text = "0";
				else
				{
					MinimizedFunction2.Text = "1";
					CanonicalFunction2.Text = LogicFunction.CanonicalFunction(Function);
				}
			}
			else
			{
				MinimizedFunction2.Text = LogicFunction.MinimalFunction(Function);
				CanonicalFunction2.Text = LogicFunction.CanonicalFunction(Function);
			}
		}
	}
}
