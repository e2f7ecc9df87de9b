/*
 * Snaps mouse positions to the drawing grid and paints each gate symbol in white onto the Graphics
 * of a paint event. GridIt rounds a point to the nearest grid corner, or, in its extra mode, also
 * locks it to a horizontal or vertical line from the previous point. Every Draw method lays out
 * its shape from a TopLeft corner placed 3*Size/4 left of and Size/2 above Center, so the output
 * stub ends near Center.X + Size/2. The input and output wire methods also set a Label's text by
 * counting earlier gates of the same kind in the LogicGates collection, so labels follow gate
 * index order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TheLogicSimulator {
    static class DrawingCalculations {
        /// <summary>
        /// Rounds each coordinate to a multiple of GridSize, which must be nonzero or the divisions
        /// throw. With ExtraGridding set, one axis is taken from the snapped LastPoint instead, so
        /// the result lies on the same horizontal or vertical grid line as the previous point.
        /// </summary>
        public static Point GridIt(Point Original, int GridSize, bool ExtraGridding, Point LastPoint) {
            var InitialPoint = Original;
            if(!ExtraGridding) {
                Original.X = Original.X / GridSize;
                Original.X = Original.X * GridSize;
                // Integer division truncates to the grid line below, then a large enough remainder
                // moves it up one cell. With GridSize 20, X=57 gives 40, remainder 17, 20-17=3 <
                // 10, so 60. X=50 has remainder 10, 10 < 10 fails, so exact halves stay at 40.
                if(GridSize - InitialPoint.X % GridSize < GridSize / 2)
                    Original.X += GridSize;
                Original.Y = Original.Y / GridSize;
                Original.Y = Original.Y * GridSize;
                if(GridSize - InitialPoint.Y % GridSize < GridSize / 2)
                    Original.Y += GridSize;
            }
            else {
                // The larger offset from LastPoint picks the free axis, and ties count as
                // horizontal. LastPoint (40,40) and Original (97,52) at GridSize 20 give dx 57 >=
                // dy 12, so Y stays at 40 and X snaps to 100, giving (100,40).
                if(Math.Abs(Original.X - LastPoint.X) >= Math.Abs(Original.Y - LastPoint.Y)) {
                    ExtraGridding = false;
                    // Clearing ExtraGridding makes the recursive calls use the plain rounding
                    // branch, where their LastPoint argument is ignored. This yields the snapped
                    // LastPoint as a base for both coordinates.
                    Original.X = GridIt(LastPoint, GridSize, ExtraGridding, LastPoint).X;
                    Original.Y = GridIt(LastPoint, GridSize, ExtraGridding, LastPoint).Y;
                    ExtraGridding = true;
                    // Only X is then re-snapped from the original input, while Y keeps the snapped
                    // LastPoint value, giving a horizontal segment.
                    Original.X = InitialPoint.X;
                    Original.X = Original.X / GridSize;
                    Original.X = Original.X * GridSize;
                    if(GridSize - InitialPoint.X % GridSize < GridSize / 2)
                        Original.X += GridSize;
                }
                else {
                    ExtraGridding = false;
                    Original.X = GridIt(LastPoint, GridSize, ExtraGridding, LastPoint).X;
                    Original.Y = GridIt(LastPoint, GridSize, ExtraGridding, LastPoint).Y;
                    ExtraGridding = true;
                    // Mirror of the horizontal case: X stays on the snapped LastPoint column and
                    // only Y follows the input, giving a vertical segment.
                    Original.Y = InitialPoint.Y;
                    Original.Y = Original.Y / GridSize;
                    Original.Y = Original.Y * GridSize;
                    if(GridSize - InitialPoint.Y % GridSize < GridSize / 2)
                        Original.Y += GridSize;
                }
            }
            return Original;
        }
        /// <summary>
        /// The AND body is a D shape: a flat back edge at Size/2 and a half circle reaching Size.
        /// Input stubs sit at 1/3 and 2/3 of the height, and the output runs from Size to
        /// 1.25*Size.
        /// </summary>
        public static void DrawAnd(Point Center, int Size, PaintEventArgs e) {
            Point TopLeft = new Point(Center.X - 3 * Size / 4, Center.Y - Size / 2);
            // The bounding square is Size wide, and the sweep from -90 through 180 degrees keeps
            // only its right half, so the curve spans x from Size/2 to Size.
            e.Graphics.DrawArc(new Pen(Color.White), TopLeft.X, TopLeft.Y, Size, Size, -90, 180);//arc
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size / 2, TopLeft.Y), new Point(TopLeft.X + Size / 2, TopLeft.Y + Size));//vertical line
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size / 4, TopLeft.Y + Size / 3), new Point(TopLeft.X + Size / 2, TopLeft.Y + Size / 3));//top input
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size / 4, TopLeft.Y + 2 * Size / 3), new Point(TopLeft.X + Size / 2, TopLeft.Y + 2 * Size / 3));//bottom input
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size, TopLeft.Y + Size / 2), new Point(TopLeft.X + (int)(Size * 1.25), TopLeft.Y + Size / 2));//output
        }
        public static void DrawNand(Point Center, int Size, PaintEventArgs e) {
            Point TopLeft = new Point(Center.X - 3 * Size / 4, Center.Y - Size / 2);
            e.Graphics.DrawArc(new Pen(Color.White), TopLeft.X, TopLeft.Y, Size, Size, -90, 180);//arc
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size / 2, TopLeft.Y), new Point(TopLeft.X + Size / 2, TopLeft.Y + Size));//vertical line
            // Inversion bubble of diameter Size/10, vertically centred on Size/2 because its top
            // is moved up by Size/20. It starts where the AND arc ends.
            e.Graphics.DrawEllipse(new Pen(Color.White), TopLeft.X + Size, TopLeft.Y + Size / 2 - Size / 20, Size / 10, Size / 10);
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size / 4, TopLeft.Y + Size / 3), new Point(TopLeft.X + Size / 2, TopLeft.Y + Size / 3));//top input
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size / 4, TopLeft.Y + 2 * Size / 3), new Point(TopLeft.X + Size / 2, TopLeft.Y + 2 * Size / 3));//bottom input
            // The output starts after the bubble, at Size + Size/10, so the bubble and the line do
            // not overlap.
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size + Size / 10, TopLeft.Y + Size / 2), new Point(TopLeft.X + (int)(Size * 1.25), TopLeft.Y + Size / 2));//output
        }
        public static void DrawOr(Point Center, int Size, PaintEventArgs e) {
            Point TopLeft = new Point(Center.X - 3 * Size / 4, Center.Y - Size / 2);
            // Both outer curves run from the back corners at Size/3 to the shared tip at (Size,
            // Size/2). Their control points mirror each other around the middle height.
            e.Graphics.DrawBezier(new Pen(Color.White), new Point(TopLeft.X + Size / 3, TopLeft.Y), new Point(TopLeft.X + Size / 2 + Size / 6, TopLeft.Y + Size / 12), new Point(TopLeft.X + Size / 2 + Size / 3, TopLeft.Y + Size / 3), new Point(TopLeft.X + Size, TopLeft.Y + Size / 2));//top curve
            e.Graphics.DrawBezier(new Pen(Color.White), new Point(TopLeft.X + Size / 3, TopLeft.Y + Size), new Point(TopLeft.X + Size / 2 + Size / 6, TopLeft.Y + 11 * Size / 12), new Point(TopLeft.X + Size / 2 + Size / 3, TopLeft.Y + 2 * Size / 3), new Point(TopLeft.X + Size, TopLeft.Y + Size / 2));//bottom curve
            // This concave back edge has both control points at (Size/2, Size/2), so it bows
            // forward to about 11*Size/24 at mid-height.
            e.Graphics.DrawBezier(new Pen(Color.White), new Point(TopLeft.X + Size / 3, TopLeft.Y), new Point(TopLeft.X + Size / 2, TopLeft.Y + Size / 2), new Point(TopLeft.X + Size / 2, TopLeft.Y + Size / 2), new Point(TopLeft.X + Size / 3, TopLeft.Y + Size));//middle curve
            // OR-family inputs start at TopLeft.X, further left than AND inputs, and end at
            // 5*Size/12, just behind the curved back.
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X, TopLeft.Y + Size / 3), new Point(TopLeft.X + Size / 4 + Size / 6, TopLeft.Y + Size / 3));//top input
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X, TopLeft.Y + 2 * Size / 3), new Point(TopLeft.X + Size / 4 + Size / 6, TopLeft.Y + 2 * Size / 3));//bottom input
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size, TopLeft.Y + Size / 2), new Point(TopLeft.X + (int)(Size * 1.25), TopLeft.Y + Size / 2));//output
        }
        public static void DrawNor(Point Center, int Size, PaintEventArgs e) {
            Point TopLeft = new Point(Center.X - 3 * Size / 4, Center.Y - Size / 2);
            e.Graphics.DrawBezier(new Pen(Color.White), new Point(TopLeft.X + Size / 3, TopLeft.Y), new Point(TopLeft.X + Size / 2 + Size / 6, TopLeft.Y + Size / 12), new Point(TopLeft.X + Size / 2 + Size / 3, TopLeft.Y + Size / 3), new Point(TopLeft.X + Size, TopLeft.Y + Size / 2));//top curve
            e.Graphics.DrawBezier(new Pen(Color.White), new Point(TopLeft.X + Size / 3, TopLeft.Y + Size), new Point(TopLeft.X + Size / 2 + Size / 6, TopLeft.Y + 11 * Size / 12), new Point(TopLeft.X + Size / 2 + Size / 3, TopLeft.Y + 2 * Size / 3), new Point(TopLeft.X + Size, TopLeft.Y + Size / 2));//bottom curve
            e.Graphics.DrawBezier(new Pen(Color.White), new Point(TopLeft.X + Size / 3, TopLeft.Y), new Point(TopLeft.X + Size / 2, TopLeft.Y + Size / 2), new Point(TopLeft.X + Size / 2, TopLeft.Y + Size / 2), new Point(TopLeft.X + Size / 3, TopLeft.Y + Size));//middle curve
            // Same bubble and shortened output as NAND, placed at the OR tip.
            e.Graphics.DrawEllipse(new Pen(Color.White), TopLeft.X + Size, TopLeft.Y + Size / 2 - Size / 20, Size / 10, Size / 10);
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X, TopLeft.Y + Size / 3), new Point(TopLeft.X + Size / 4 + Size / 6, TopLeft.Y + Size / 3));//top input
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X, TopLeft.Y + 2 * Size / 3), new Point(TopLeft.X + Size / 4 + Size / 6, TopLeft.Y + 2 * Size / 3));//bottom input
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size + Size / 10, TopLeft.Y + Size / 2), new Point(TopLeft.X + (int)(Size * 1.25), TopLeft.Y + Size / 2));//output
        }
        public static void DrawXor(Point Center, int Size, PaintEventArgs e) {
            Point TopLeft = new Point(Center.X - 3 * Size / 4, Center.Y - Size / 2);
            e.Graphics.DrawBezier(new Pen(Color.White), new Point(TopLeft.X + Size / 3, TopLeft.Y), new Point(TopLeft.X + Size / 2 + Size / 6, TopLeft.Y + Size / 12), new Point(TopLeft.X + Size / 2 + Size / 3, TopLeft.Y + Size / 3), new Point(TopLeft.X + Size, TopLeft.Y + Size / 2));//top curve
            e.Graphics.DrawBezier(new Pen(Color.White), new Point(TopLeft.X + Size / 3, TopLeft.Y + Size), new Point(TopLeft.X + Size / 2 + Size / 6, TopLeft.Y + 11 * Size / 12), new Point(TopLeft.X + Size / 2 + Size / 3, TopLeft.Y + 2 * Size / 3), new Point(TopLeft.X + Size, TopLeft.Y + Size / 2));//bottom curve
            e.Graphics.DrawBezier(new Pen(Color.White), new Point(TopLeft.X + Size / 3, TopLeft.Y), new Point(TopLeft.X + Size / 2, TopLeft.Y + Size / 2), new Point(TopLeft.X + Size / 2, TopLeft.Y + Size / 2), new Point(TopLeft.X + Size / 3, TopLeft.Y + Size));//middle curve
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X, TopLeft.Y + Size / 3), new Point(TopLeft.X + Size / 4 + Size / 6, TopLeft.Y + Size / 3));//top input
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X, TopLeft.Y + 2 * Size / 3), new Point(TopLeft.X + Size / 4 + Size / 6, TopLeft.Y + 2 * Size / 3));//bottom input
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size, TopLeft.Y + Size / 2), new Point(TopLeft.X + (int)(Size * 1.25), TopLeft.Y + Size / 2));//output
            // Second back curve for XOR, with its start, end and control points all shifted left
            // by Size/12 from the middle curve. This draws the parallel arc that marks exclusive
            // OR.
            e.Graphics.DrawBezier(new Pen(Color.White), new Point(TopLeft.X + Size / 4, TopLeft.Y), new Point(TopLeft.X + Size / 2 - (Size / 3) + Size / 4, TopLeft.Y + Size / 2), new Point(TopLeft.X + Size / 2 - (Size / 3) + Size / 4, TopLeft.Y + Size / 2), new Point(TopLeft.X + Size / 4, TopLeft.Y + Size));//adjuster curve
        }
        public static void DrawNot(Point Center, int Size, PaintEventArgs e) {
            Point TopLeft = new Point(Center.X - 3 * Size / 4, Center.Y - Size / 2);
            Point[] TriangleGate = new Point[3];
            // The NOT triangle runs from a back edge at x=Size/2, between heights Size/4 and
            // 3*Size/4, to the tip at x=Size.
            TriangleGate[0] = new Point(TopLeft.X + 2 * Size / 4, TopLeft.Y + Size / 4);
            TriangleGate[1] = new Point(TopLeft.X + 2 * Size / 4, TopLeft.Y + 3 * Size / 4);
            TriangleGate[2] = new Point(TopLeft.X + Size, TopLeft.Y + Size / 2);
            e.Graphics.DrawPolygon(new Pen(Color.White), TriangleGate);
            e.Graphics.DrawEllipse(new Pen(Color.White), TopLeft.X + Size, TopLeft.Y + Size / 2 - Size / 20, Size / 10, Size / 10);
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size + Size / 10, TopLeft.Y + Size / 2), new Point(TopLeft.X + (int)(Size * 1.25), TopLeft.Y + Size / 2));//output
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X, TopLeft.Y + Size / 2), new Point(TopLeft.X + 2 * Size / 4, TopLeft.Y + Size / 2));//input
        }
        /// <summary>
        /// Wire is this gate's index in LG. The label letter counts only input wires at lower
        /// indices, because the loop stops on reaching Wire.
        /// </summary>
        public static void DrawInputWire(Point Center, int Size, PaintEventArgs e, LogicGates LG, int Wire, Label L) {
            int Inputs = 0;
            char Number = 'A';
            for(int i = 0; i < LG.GetNumberOfGates() && i != Wire; i++) {
                if(LG.GetGateType(i) == (int)gate.Wire)
                    Inputs++;
            }
            // Char arithmetic shifts the letter: with inputs at indices 0 and 2, gate 3 counts 2
            // and is labelled C, while the first input is A.
            Number += (char)Inputs;
            L.Text = " " + Number;
            Point TopLeft = new Point(Center.X - 3 * Size / 4, Center.Y - Size / 2);
            Point[] TriangleGate = new Point[3];
            // This triangle starts further left (Size/4) than the NOT triangle, and it has no
            // input stub, because an input wire only feeds the circuit.
            TriangleGate[0] = new Point(TopLeft.X + Size / 4, TopLeft.Y + Size / 4);
            TriangleGate[1] = new Point(TopLeft.X + Size / 4, TopLeft.Y + 3 * Size / 4);
            TriangleGate[2] = new Point(TopLeft.X + Size, TopLeft.Y + Size / 2);
            e.Graphics.DrawPolygon(new Pen(Color.White), TriangleGate);
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size, TopLeft.Y + Size / 2), new Point(TopLeft.X + (int)(Size * 1.25), TopLeft.Y + Size / 2));//output
        }
        public static void DrawOutputWire(Point Center, int Size, PaintEventArgs e, LogicGates LG, int Wire, Label L) {
            int Outputs = 0;
            char Number = '1';
            for(int i = 0; i < LG.GetNumberOfGates() && i != Wire; i++) {
                if(LG.GetGateType(i) == (int)gate.OutputWire)
                    Outputs++;
            }
            // Same counting as input wires but over OutputWire gates, starting from the digit 1,
            // so the first output gate is labelled O1 and the third O3.
            Number += (char)Outputs;
            L.Text = "O" + Number;
            Point TopLeft = new Point(Center.X - 3 * Size / 4, Center.Y - Size / 2);
            Point[] TriangleGate = new Point[3];
            // The triangle points left: its flat side is at 5*Size/4 - 1 and its tip at Size/2,
            // with an input stub coming in from Size/4.
            TriangleGate[0] = new Point(TopLeft.X + 5 * Size / 4 - 1, TopLeft.Y + Size / 4);
            TriangleGate[1] = new Point(TopLeft.X + 5 * Size / 4 - 1, TopLeft.Y + 3 * Size / 4);
            TriangleGate[2] = new Point(TopLeft.X + Size / 2, TopLeft.Y + Size / 2);
            e.Graphics.DrawPolygon(new Pen(Color.White), TriangleGate);
            e.Graphics.DrawLine(new Pen(Color.White), new Point(TopLeft.X + Size / 4, TopLeft.Y + Size / 2), new Point(TopLeft.X + Size / 2, TopLeft.Y + Size / 2));//input
        }
    }
}
