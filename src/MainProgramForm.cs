/*
 * Lets a user place logic gates on a canvas that snaps them to a grid, wire gates together, move
 * or delete them, and calculate the function at each output. Each gate has three parts that must
 * stay in step: a slot in the LogicGates model named by its box's Tag, a tag and location pair in
 * PictureBoxesForSave, and a PictureBox on the Canvas. Wires live in Paths and are mirrored into
 * the model by SetInput and RemoveInput. The selected tool decides what a click does, and saved
 * files list gates before paths, which Open relies on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TheLogicSimulator
{
	public partial class MainProgramForm : Form
	{
		private const int GridSize = 10, GateSize = 40;
		private LogicGates LG = new LogicGates();
		private PictureBoxesForSave PictureBoxes = new PictureBoxesForSave();
		/// <summary>
		/// Only the last path can be unfinished, with a null Output.
		/// </summary>
		private GatePath[] Paths = new GatePath[0];
		private Point DragStart;

		public MainProgramForm()
		{
			InitializeComponent();
			Tools.SelectedIndex = 0;
		}

		/// <summary>
		/// Tag must come from LG.CreateNewGate so that the box, the model and the save list share
		/// it.
		/// </summary>
		private PictureBox AddGate(int Tag, Point Location)
		{
			PictureBoxes.AddPictureBox(Tag, Location);
			PictureBox P = PictureBoxes.AddPictureBoxToTheForm(Tag, Location, P_Paint, DragObject_MouseDown, DragObject_MouseUp, DragObject_MouseMove, LG);
			Canvas.Controls.Add(P);
			return P;
		}

		/// <summary>
		/// A gate tool places its gate with the top-left corner on the grid, so a click at (33, 47)
		/// gives (30, 50); a Wire click adds a junction only while a path is unfinished.
		/// </summary>
		private void Canvas_MouseDown(object sender, MouseEventArgs e)
		{
			// The tools after Delete follow the gate enum, so Input is gate.Wire and Output is gate.OutputWire.
			if (Tools.SelectedIndex > 2)
				AddGate(LG.CreateNewGate(Tools.SelectedIndex - 2), DrawingCalculations.GridIt(e.Location, GridSize, false, e.Location));
			else if ((string)Tools.SelectedItem == "Wire" && Paths.Length > 0 && Paths[Paths.Length - 1].Output == null)
			{
				GatePath Last = Paths[Paths.Length - 1];
				// The junction is snapped against the previous junction, or against the source
				// gate's output end if there is none yet.
				Point LastPoint = (Last.Path == null) ? OutputEnd(Last.Input) : Last.Path[Last.Path.Length - 1];
				Paths[Paths.Length - 1] = Last + DrawingCalculations.GridIt(e.Location, GridSize, true, LastPoint);
				Canvas.Invalidate();
			}
		}

		private void P_Paint(object sender, PaintEventArgs e)
		{
			PictureBox P = (PictureBox)sender;
			// Each gate is drawn about (30, 30) in its own box; wire gates also update their
			// label, the box's first child control.
			Point Center = new Point(30, 30);
			switch ((gate)LG.GetGateType((int)P.Tag))
			{
				case gate.Wire: DrawingCalculations.DrawInputWire(Center, GateSize, e, LG, (int)P.Tag, (Label)P.Controls[0]); break;
				case gate.Or: DrawingCalculations.DrawOr(Center, GateSize, e); break;
				case gate.And: DrawingCalculations.DrawAnd(Center, GateSize, e); break;
				case gate.Not: DrawingCalculations.DrawNot(Center, GateSize, e); break;
				case gate.Xor: DrawingCalculations.DrawXor(Center, GateSize, e); break;
				case gate.Nor: DrawingCalculations.DrawNor(Center, GateSize, e); break;
				case gate.Nand: DrawingCalculations.DrawNand(Center, GateSize, e); break;
				case gate.OutputWire: DrawingCalculations.DrawOutputWire(Center, GateSize, e, LG, (int)P.Tag, (Label)P.Controls[0]); break;
			}
		}

		private void DragObject_MouseDown(object sender, MouseEventArgs e)
		{
			PictureBox P = (PictureBox)sender;
			if ((string)Tools.SelectedItem == "Move")
				DragStart = e.Location;
			else if ((string)Tools.SelectedItem == "Wire")
			{
				// The first click on a gate starts a path from it, and a click on another gate
				// finishes the path and feeds the source into that gate; clicking the source again
				// leaves the path open.
				int Last = Paths.Length - 1;
				if (Last < 0 || Paths[Last].Output != null)
				{
					Paths = GatePath.AddNewPath(Paths);
					Paths[Last + 1].Input = P;
				}
				else if (Paths[Last].Input != P)
				{
					Paths[Last].Output = P;
					LG.SetInput((int)P.Tag, (int)Paths[Last].Input.Tag);
				}
				Canvas.Invalidate();
			}
			else if ((string)Tools.SelectedItem == "Delete")
			{
				// Walks downward because RemovePath shrinks the array, so the indices still to
				// visit stay valid; only finished paths gave the model an input to remove.
				for (int i = Paths.Length - 1; i > -1; i--)
				{
					if (Paths[i].Input == P || Paths[i].Output == P)
					{
						if (Paths[i].Output != null)
							LG.RemoveInput((int)Paths[i].Output.Tag, (int)Paths[i].Input.Tag);
						Paths = GatePath.RemovePath(Paths, i);
					}
				}
				LG.RemoveGate((int)P.Tag);
				PictureBoxes.RemovePictureBox((int)P.Tag);
				Canvas.Controls.Remove(P);
				Canvas.Invalidate(true);
			}
		}

		private void DragObject_MouseMove(object sender, MouseEventArgs e)
		{
			if ((string)Tools.SelectedItem != "Move" || e.Button != MouseButtons.Left)
				return;
			PictureBox P = (PictureBox)sender;
			// Keeps the grab point under the pointer: a box at (30, 50) grabbed at (5, 5) and
			// moved to (27, 18) goes to (52, 63) and snaps to (50, 60).
			Point NewLocation = new Point(P.Left + e.X - DragStart.X, P.Top + e.Y - DragStart.Y);
			P.Location = DrawingCalculations.GridIt(NewLocation, GridSize, false, NewLocation);
			Canvas.Invalidate();
		}

		private void DragObject_MouseUp(object sender, MouseEventArgs e)
		{
			PictureBox P = (PictureBox)sender;
			// SaveCircuit reads this list, so without the copy a save would keep the placement
			// position.
			if ((string)Tools.SelectedItem == "Move")
				PictureBoxes.Locations[Array.IndexOf(PictureBoxes.Tags, (int)P.Tag)] = P.Location;
		}

		private Point OutputEnd(PictureBox P)
		{
			return new Point(P.Left + 50, P.Top + 30);
		}

		private Point InputEnd(int Index)
		{
			// A NOT or output gate has one input at mid height; the others take their first path on
			// the top input and the next on the bottom one.
			PictureBox P = Paths[Index].Output;
			int Type = LG.GetGateType((int)P.Tag), Earlier = 0;
			// Earlier counts the earlier paths into the same gate, so the second wire into an AND
			// ends at P.Top + 36.
			for (int i = 0; i < Index; i++)
				if (Paths[i].Output == P)
					Earlier++;
			if (Type == (int)gate.Not || Type == (int)gate.OutputWire)
				return new Point(P.Left + 10, P.Top + 30);
			return new Point(P.Left + 10, P.Top + ((Earlier == 0) ? 23 : 36));
		}

		private void Canvas_Paint(object sender, PaintEventArgs e)
		{
			for (int i = 0; i < Paths.Length; i++)
			{
				// An unfinished path is drawn only up to its last junction.
				Point Last = OutputEnd(Paths[i].Input);
				if (Paths[i].Path != null)
					foreach (Point Junction in Paths[i].Path)
					{
						e.Graphics.DrawLine(Pens.White, Last, Junction);
						Last = Junction;
					}
				if (Paths[i].Output != null)
					e.Graphics.DrawLine(Pens.White, Last, InputEnd(i));
			}
		}

		private void CalculateButton_Click(object sender, EventArgs e)
		{
			// Outputs are numbered O1, O2 and so on in the order LG lists them.
			int[] Outputs = LG.ListOfOutputWiresTags();
			Results.Text = "";
			for (int i = 0; i < Outputs.Length; i++)
			{
				string Minimized = LG.MinimalFunction(Outputs[i]), Canonical = LG.CanonicalFunction(Outputs[i]);
				// Form2's rule for the constants: both empty is 0, an empty minimized function alone is 1.
				if (Minimized == "")
					Minimized = (Canonical == "") ? "0" : "1";
				if (Canonical == "")
					Canonical = "0";
				Results.Text += "O" + (i + 1) + ": F = " + Minimized + "    Canonical: F = " + Canonical + Environment.NewLine;
			}
		}

		private void FunctionCalculatorButton_Click(object sender, EventArgs e)
		{
			new Form2().Show();
		}

		private void SaveButton_Click(object sender, EventArgs e)
		{
			SaveFileDialog Dialog = new SaveFileDialog();
			if (Dialog.ShowDialog() == DialogResult.OK)
				SaveCircuit(Dialog.FileName);
		}

		private void OpenButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog Dialog = new OpenFileDialog();
			if (Dialog.ShowDialog() == DialogResult.OK)
				OpenCircuit(Dialog.FileName);
		}

		/// <summary>
		/// One line per gate, "Gate tag type x y", in tag order so that Open gives the gates the same
		/// order, then one line per finished path, "Path input output" and its junctions' x y.
		/// </summary>
		public void SaveCircuit(string FileName)
		{
			List<string> Lines = new List<string>();
			// Working on clones lets Array.Sort order the tags and carry the locations along while
			// the save list keeps its own order.
			int[] Tags = (int[])PictureBoxes.Tags.Clone();
			Point[] Locations = (Point[])PictureBoxes.Locations.Clone();
			Array.Sort(Tags, Locations);
			for (int i = 0; i < Tags.Length; i++)
				Lines.Add("Gate " + Tags[i] + " " + LG.GetGateType(Tags[i]) + " " + Locations[i].X + " " + Locations[i].Y);
			foreach (GatePath Path in Paths)
			{
				if (Path.Output == null)
					continue;
				string Line = "Path " + Path.Input.Tag + " " + Path.Output.Tag;
				if (Path.Path != null)
					foreach (Point Junction in Path.Path)
						Line += " " + Junction.X + " " + Junction.Y;
				Lines.Add(Line);
			}
			File.WriteAllLines(FileName, Lines);
		}

		public void OpenCircuit(string FileName)
		{
			// Everything is rebuilt; the saved tags serve only as keys into Gates, which maps them
			// to the new boxes.
			Canvas.Controls.Clear();
			LG = new LogicGates();
			PictureBoxes = new PictureBoxesForSave();
			Paths = new GatePath[0];
			Dictionary<int, PictureBox> Gates = new Dictionary<int, PictureBox>();
			foreach (string Line in File.ReadAllLines(FileName))
			{
				// "Gate " and "Path " are both five characters, so the rest of the line is
				// integers separated by spaces, e.g. "Path 1 2 70 100" gives 1, 2, 70, 100.
				int[] Values = Array.ConvertAll(Line.Substring(5).Split(' '), int.Parse);
				if (Line.StartsWith("Gate"))
					Gates[Values[0]] = AddGate(LG.CreateNewGate(Values[1]), new Point(Values[2], Values[3]));
				else
				{
					// Both ends must be on earlier Gate lines, as SaveCircuit writes them; the
					// remaining values are junction x, y pairs.
					GatePath Path = new GatePath { Input = Gates[Values[0]], Output = Gates[Values[1]] };
					for (int i = 2; i < Values.Length; i += 2)
						Path += new Point(Values[i], Values[i + 1]);
					Paths = GatePath.AddNewPath(Paths);
					Paths[Paths.Length - 1] = Path;
					LG.SetInput((int)Path.Output.Tag, (int)Path.Input.Tag);
				}
			}
			Canvas.Invalidate(true);
		}
	}
}
