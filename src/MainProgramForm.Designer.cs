namespace TheLogicSimulator
{
	partial class MainProgramForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ListBox Tools;
		private System.Windows.Forms.Button CalculateButton;
		private System.Windows.Forms.Button FunctionCalculatorButton;
		private System.Windows.Forms.Button SaveButton;
		private System.Windows.Forms.Button OpenButton;
		private System.Windows.Forms.Panel Canvas;
		private System.Windows.Forms.TextBox Results;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Tools = new System.Windows.Forms.ListBox();
			this.CalculateButton = new System.Windows.Forms.Button();
			this.FunctionCalculatorButton = new System.Windows.Forms.Button();
			this.SaveButton = new System.Windows.Forms.Button();
			this.OpenButton = new System.Windows.Forms.Button();
			this.Canvas = new System.Windows.Forms.Panel();
			this.Results = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// Tools
			// 
			this.Tools.Items.AddRange(new object[] {
			"Move",
			"Wire",
			"Delete",
			"Input",
			"OR",
			"AND",
			"NOT",
			"XOR",
			"NOR",
			"NAND",
			"Output"});
			this.Tools.Location = new System.Drawing.Point(12, 12);
			this.Tools.Name = "Tools";
			this.Tools.Size = new System.Drawing.Size(128, 160);
			this.Tools.TabIndex = 0;
			// 
			// CalculateButton
			// 
			this.CalculateButton.Location = new System.Drawing.Point(12, 186);
			this.CalculateButton.Name = "CalculateButton";
			this.CalculateButton.Size = new System.Drawing.Size(128, 23);
			this.CalculateButton.TabIndex = 1;
			this.CalculateButton.Text = "Calculate";
			this.CalculateButton.UseVisualStyleBackColor = true;
			this.CalculateButton.Click += new System.EventHandler(this.CalculateButton_Click);
			// 
			// FunctionCalculatorButton
			// 
			this.FunctionCalculatorButton.Location = new System.Drawing.Point(12, 215);
			this.FunctionCalculatorButton.Name = "FunctionCalculatorButton";
			this.FunctionCalculatorButton.Size = new System.Drawing.Size(128, 23);
			this.FunctionCalculatorButton.TabIndex = 2;
			this.FunctionCalculatorButton.Text = "Function Calculator";
			this.FunctionCalculatorButton.UseVisualStyleBackColor = true;
			this.FunctionCalculatorButton.Click += new System.EventHandler(this.FunctionCalculatorButton_Click);
			// 
			// SaveButton
			// 
			this.SaveButton.Location = new System.Drawing.Point(12, 244);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(128, 23);
			this.SaveButton.TabIndex = 3;
			this.SaveButton.Text = "Save";
			this.SaveButton.UseVisualStyleBackColor = true;
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// OpenButton
			// 
			this.OpenButton.Location = new System.Drawing.Point(12, 273);
			this.OpenButton.Name = "OpenButton";
			this.OpenButton.Size = new System.Drawing.Size(128, 23);
			this.OpenButton.TabIndex = 4;
			this.OpenButton.Text = "Open";
			this.OpenButton.UseVisualStyleBackColor = true;
			this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
			// 
			// Canvas
			// 
			this.Canvas.BackColor = System.Drawing.Color.DarkSlateGray;
			this.Canvas.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.Canvas.Location = new System.Drawing.Point(152, 12);
			this.Canvas.Name = "Canvas";
			this.Canvas.Size = new System.Drawing.Size(636, 440);
			this.Canvas.TabIndex = 5;
			this.Canvas.Paint += new System.Windows.Forms.PaintEventHandler(this.Canvas_Paint);
			this.Canvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Canvas_MouseDown);
			// 
			// Results
			// 
			this.Results.Location = new System.Drawing.Point(152, 460);
			this.Results.Multiline = true;
			this.Results.Name = "Results";
			this.Results.ReadOnly = true;
			this.Results.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Results.Size = new System.Drawing.Size(636, 90);
			this.Results.TabIndex = 6;
			// 
			// MainProgramForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 562);
			this.Controls.Add(this.Tools);
			this.Controls.Add(this.CalculateButton);
			this.Controls.Add(this.FunctionCalculatorButton);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.OpenButton);
			this.Controls.Add(this.Canvas);
			this.Controls.Add(this.Results);
			this.MaximizeBox = false;
			this.Name = "MainProgramForm";
			this.Text = "The Logic Simulator";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
