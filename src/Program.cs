/*
 * Starts the application with the main form and defines small helper types. GatePath holds a
 * wire's two end picture boxes and its corner points, and grows by copying into new arrays.
 * PictureBoxesForSave keeps gate tags and locations in two parallel arrays and builds gate picture
 * boxes with their mouse and paint handlers. PrimeImplicantsList is a singly linked node holding a
 * copied implicant array and a mark flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace TheLogicSimulator
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainProgramForm());
		}
	}

	public struct GatePath
	{
		// Different elements in the struct
		// ---------------------------------------------
		public PictureBox Input;
		public PictureBox Output;
		public Point[] Path;

		// Init One
		// :::::::::::::::::::::::::::::::::::::::::::::
		public GatePath(Point NewJunction)
		{
			Path = new Point[1];
			Path[0] = NewJunction;
			Input = null;
			Output = null;
		}

		// Overloaded Operator
		// ---------------------------------------------
		public static GatePath operator +(GatePath OldPath, Point NewJunction)
		{
			// Returns a copy with NewJunction appended in a new array, so the caller must assign
			// the result, as in path = path + point. A path with no points yet becomes a one-point
			// path that keeps its Input and Output.
			if (OldPath.Path == null)
			{
				return new GatePath(NewJunction) { Output = OldPath.Output, Input = OldPath.Input };
			}

			int i;
			Point[] TempList = new Point[(OldPath.Path.Length + 1)];
			for (i = 0; i < OldPath.Path.Length; i++)
				TempList[i] = OldPath.Path[i];
			TempList[TempList.Length - 1] = NewJunction;
			OldPath.Path = TempList;
			return OldPath;
		}

		/// <summary>
		/// The caller must use the returned array. The new last slot holds a default GatePath with a
		/// null Path.
		/// </summary>
		public static GatePath[] AddNewPath(GatePath[] GatePathList)
		{
			int i;
			GatePath[] TempList;

			// If Path is null
			// -----------------------------------------
			if (GatePathList == null)
				TempList = new GatePath[1];
			else
			{
				TempList = new GatePath[GatePathList.Length + 1];

				for (i = 0; i < GatePathList.Length; i++)
					TempList[i] = GatePathList[i];
			}

			return TempList;
		}

		/// <summary>
		/// Copies every entry except the one at Idx into an array one shorter; e.g. three paths
		/// with Idx 1 leave the first and third.
		/// </summary>
		public static GatePath[] RemovePath(GatePath[] GatePathList, int Idx)
		{
			int i;
			GatePath[] TempList = new GatePath[GatePathList.Length - 1];

			for (i = 0; i < Idx; i++)
				TempList[i] = GatePathList[i];

			for (i = Idx + 1; i < GatePathList.Length; i++)
				TempList[i - 1] = GatePathList[i];

			return TempList;
		}
	}

	/// <summary>
	/// Tags[i] and Locations[i] describe the same gate, and both methods replace the two arrays
	/// together to keep that pairing.
	/// </summary>
	public class PictureBoxesForSave
	{
		public int[] Tags = new int[0];
		public Point[] Locations = new Point[0];

		public void AddPictureBox(int PTag, Point Loc)
		{
			int[] TempList = new int[Tags.Length + 1];
			Point[] TempPoint = new Point[Locations.Length + 1];
			for (int i = 0; i < Tags.Length; i++)
			{
				TempList[i] = Tags[i];
				TempPoint[i] = Locations[i];
			}
			TempList[Tags.Length] = PTag;
			TempPoint[Locations.Length] = Loc;

			Tags = TempList;
			Locations = TempPoint;
		}

		/// <summary>
		/// Removes only the first entry whose tag matches and shifts the later entries down by one;
		/// e.g. tags 4, 7, 9 with PTag 7 leave 4, 9.
		/// </summary>
		public void RemovePictureBox(int PTag)
		{
			int i = 0;
			int[] TempList = new int[Tags.Length - 1];
			Point[] TempPoint = new Point[Locations.Length - 1];

			while (Tags[i] != PTag)
			{
				TempList[i] = Tags[i];
				TempPoint[i] = Locations[i];
				i++;
			}
			while (i < (Tags.Length - 1))
			{
				TempList[i] = Tags[i + 1];
				TempPoint[i] = Locations[i + 1];
				i++;
			}

			Tags = TempList;
			Locations = TempPoint;
		}

		/// <summary>
		/// Builds a 60 by 61 gate box without attaching it, so the caller must add it to a
		/// container. Tag carries the gate number, and the name "Gate" plus that number is distinct
		/// whenever the tags are.
		/// </summary>
		public PictureBox AddPictureBoxToTheForm(int PTag, Point Loc, PaintEventHandler P_Paint, MouseEventHandler DragObject_MouseDown, MouseEventHandler DragObject_MouseUp, MouseEventHandler DragObject_MouseMove, LogicGates LG)
		{
			PictureBox P = new PictureBox();
			P.BackColor = System.Drawing.Color.Transparent;
			P.Location = Loc;
			P.Size = new Size(60, 61);

			P.Paint += P_Paint;
			P.Enabled = true;
			P.Visible = true;
			P.Tag = PTag;

			// Only input and output wires get the small name label, placed on the left edge at y 25.
			if (LG.GetGateType(PTag) == (int)gate.Wire || LG.GetGateType(PTag) == (int)gate.OutputWire)
			{
				Label LabelGateName = new Label();
				LabelGateName.Location = new Point(1, 25);
				LabelGateName.Text = " ";
				LabelGateName.Size = new Size(20, 12);
				LabelGateName.BackColor = System.Drawing.Color.DarkSlateGray;
				LabelGateName.ForeColor = System.Drawing.Color.White;
				LabelGateName.Visible = true;
				LabelGateName.Enabled = true;
				P.Controls.Add(LabelGateName);
			}

			P.MouseDown += DragObject_MouseDown;
			P.MouseUp += DragObject_MouseUp;
			P.MouseMove += DragObject_MouseMove;

			P.Name = "Gate" + Convert.ToString(P.Tag);

			return P;
		}

	}

	/// <summary>
	/// A node of a singly linked list: Next is null at the tail, and Marked starts false.
	/// </summary>
	public class PrimeImplicantsList
	{
		public int[] PI;
		public bool Marked;
		public PrimeImplicantsList Next;

		public PrimeImplicantsList()
		{
			Next = null;
			Marked = false;
		}

		public PrimeImplicantsList(int[] PI)
		{
			// Copies the values, so later changes to the caller's array do not reach the node.
			this.PI = new int[PI.Length];
			for (int i = 0; i < PI.Length; i++)
				this.PI[i] = PI[i];
			Next = null;
			Marked = false;
		}
	}
}
