namespace TheLogicSimulator
{
	partial class Form2
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TabControl FunctionCalculator;
		private System.Windows.Forms.TabPage byFunction;
		private System.Windows.Forms.TabPage byTruthTable;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox InputFunction;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox CanonicalFunction;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox MinimizedFunction;
		private System.Windows.Forms.Button GenerateButton;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox CanonicalFunction2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox MinimizedFunction2;
		private System.Windows.Forms.Button GenerateButton2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel TTable;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox VarNumber;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
			this.FunctionCalculator = new System.Windows.Forms.TabControl();
			this.byFunction = new System.Windows.Forms.TabPage();
			this.button1 = new System.Windows.Forms.Button();
			this.GenerateButton = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.CanonicalFunction = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.MinimizedFunction = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.InputFunction = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.byTruthTable = new System.Windows.Forms.TabPage();
			this.button4 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.CanonicalFunction2 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.MinimizedFunction2 = new System.Windows.Forms.TextBox();
			this.GenerateButton2 = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.TTable = new System.Windows.Forms.Panel();
			this.button2 = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.VarNumber = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.FunctionCalculator.SuspendLayout();
			this.byFunction.SuspendLayout();
			this.byTruthTable.SuspendLayout();
			this.SuspendLayout();
			// 
			// FunctionCalculator
			// 
			this.FunctionCalculator.Controls.Add(this.byFunction);
			this.FunctionCalculator.Controls.Add(this.byTruthTable);
			this.FunctionCalculator.Location = new System.Drawing.Point(12, 12);
			this.FunctionCalculator.Name = "FunctionCalculator";
			this.FunctionCalculator.SelectedIndex = 0;
			this.FunctionCalculator.Size = new System.Drawing.Size(539, 423);
			this.FunctionCalculator.TabIndex = 0;
			// 
			// byFunction
			// 
			this.byFunction.Controls.Add(this.button1);
			this.byFunction.Controls.Add(this.GenerateButton);
			this.byFunction.Controls.Add(this.label5);
			this.byFunction.Controls.Add(this.label4);
			this.byFunction.Controls.Add(this.label3);
			this.byFunction.Controls.Add(this.CanonicalFunction);
			this.byFunction.Controls.Add(this.label2);
			this.byFunction.Controls.Add(this.MinimizedFunction);
			this.byFunction.Controls.Add(this.label1);
			this.byFunction.Controls.Add(this.InputFunction);
			this.byFunction.Controls.Add(this.textBox1);
			this.byFunction.Location = new System.Drawing.Point(4, 22);
			this.byFunction.Name = "byFunction";
			this.byFunction.Size = new System.Drawing.Size(531, 397);
			this.byFunction.TabIndex = 0;
			this.byFunction.Text = "By Function";
			this.byFunction.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(382, 135);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(128, 23);
			this.button1.TabIndex = 10;
			this.button1.Text = "Clear Functions";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// GenerateButton
			// 
			this.GenerateButton.Location = new System.Drawing.Point(382, 106);
			this.GenerateButton.Name = "GenerateButton";
			this.GenerateButton.Size = new System.Drawing.Size(128, 23);
			this.GenerateButton.TabIndex = 9;
			this.GenerateButton.Text = "Generate Function!";
			this.GenerateButton.UseVisualStyleBackColor = true;
			this.GenerateButton.Click += new System.EventHandler(this.GenerateButton_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(38, 219);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(98, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Canonical Function";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(38, 170);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(97, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Minimized Function";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 238);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(22, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "F =";
			// 
			// CanonicalFunction
			// 
			this.CanonicalFunction.Enabled = false;
			this.CanonicalFunction.Location = new System.Drawing.Point(41, 235);
			this.CanonicalFunction.Name = "CanonicalFunction";
			this.CanonicalFunction.Size = new System.Drawing.Size(469, 20);
			this.CanonicalFunction.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 189);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(22, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "F =";
			// 
			// MinimizedFunction
			// 
			this.MinimizedFunction.Enabled = false;
			this.MinimizedFunction.Location = new System.Drawing.Point(41, 186);
			this.MinimizedFunction.Name = "MinimizedFunction";
			this.MinimizedFunction.Size = new System.Drawing.Size(469, 20);
			this.MinimizedFunction.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 83);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(22, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "F =";
			// 
			// InputFunction
			// 
			this.InputFunction.Location = new System.Drawing.Point(41, 80);
			this.InputFunction.Name = "InputFunction";
			this.InputFunction.Size = new System.Drawing.Size(469, 20);
			this.InputFunction.TabIndex = 1;
			// 
			// textBox1
			// 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point(3, 3);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(525, 71);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = resources.GetString("textBox1.Text");
			// 
			// byTruthTable
			// 
			this.byTruthTable.AutoScroll = true;
			this.byTruthTable.Controls.Add(this.button4);
			this.byTruthTable.Controls.Add(this.label8);
			this.byTruthTable.Controls.Add(this.label9);
			this.byTruthTable.Controls.Add(this.label10);
			this.byTruthTable.Controls.Add(this.CanonicalFunction2);
			this.byTruthTable.Controls.Add(this.label11);
			this.byTruthTable.Controls.Add(this.MinimizedFunction2);
			this.byTruthTable.Controls.Add(this.GenerateButton2);
			this.byTruthTable.Controls.Add(this.label7);
			this.byTruthTable.Controls.Add(this.TTable);
			this.byTruthTable.Controls.Add(this.button2);
			this.byTruthTable.Controls.Add(this.label6);
			this.byTruthTable.Controls.Add(this.VarNumber);
			this.byTruthTable.Controls.Add(this.textBox2);
			this.byTruthTable.Location = new System.Drawing.Point(4, 22);
			this.byTruthTable.Name = "byTruthTable";
			this.byTruthTable.Size = new System.Drawing.Size(531, 397);
			this.byTruthTable.TabIndex = 1;
			this.byTruthTable.Text = "By Truth Table";
			this.byTruthTable.UseVisualStyleBackColor = true;
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(36, 159);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(128, 23);
			this.button4.TabIndex = 17;
			this.button4.Text = "Clear Functions";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(33, 334);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(98, 13);
			this.label8.TabIndex = 16;
			this.label8.Text = "Canonical Function";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(33, 285);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(97, 13);
			this.label9.TabIndex = 15;
			this.label9.Text = "Minimized Function";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 353);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(22, 13);
			this.label10.TabIndex = 14;
			this.label10.Text = "F =";
			// 
			// CanonicalFunction2
			// 
			this.CanonicalFunction2.Enabled = false;
			this.CanonicalFunction2.Location = new System.Drawing.Point(36, 350);
			this.CanonicalFunction2.Name = "CanonicalFunction2";
			this.CanonicalFunction2.Size = new System.Drawing.Size(469, 20);
			this.CanonicalFunction2.TabIndex = 13;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 304);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(22, 13);
			this.label11.TabIndex = 12;
			this.label11.Text = "F =";
			// 
			// MinimizedFunction2
			// 
			this.MinimizedFunction2.Enabled = false;
			this.MinimizedFunction2.Location = new System.Drawing.Point(36, 301);
			this.MinimizedFunction2.Name = "MinimizedFunction2";
			this.MinimizedFunction2.Size = new System.Drawing.Size(469, 20);
			this.MinimizedFunction2.TabIndex = 11;
			// 
			// GenerateButton2
			// 
			this.GenerateButton2.Location = new System.Drawing.Point(36, 130);
			this.GenerateButton2.Name = "GenerateButton2";
			this.GenerateButton2.Size = new System.Drawing.Size(128, 23);
			this.GenerateButton2.TabIndex = 10;
			this.GenerateButton2.Text = "Generate Function!";
			this.GenerateButton2.UseVisualStyleBackColor = true;
			this.GenerateButton2.Click += new System.EventHandler(this.GenerateButton2_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(194, 114);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(62, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Truth Table";
			// 
			// TTable
			// 
			this.TTable.AutoScroll = true;
			this.TTable.BackColor = System.Drawing.Color.AliceBlue;
			this.TTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TTable.Location = new System.Drawing.Point(197, 130);
			this.TTable.Name = "TTable";
			this.TTable.Size = new System.Drawing.Size(303, 155);
			this.TTable.TabIndex = 4;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(197, 81);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(110, 23);
			this.button2.TabIndex = 1;
			this.button2.Text = "Generate Table";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 86);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(105, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "Number of Variables:";
			// 
			// VarNumber
			// 
			this.VarNumber.Location = new System.Drawing.Point(114, 83);
			this.VarNumber.Name = "VarNumber";
			this.VarNumber.Size = new System.Drawing.Size(66, 20);
			this.VarNumber.TabIndex = 2;
			// 
			// textBox2
			// 
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox2.Location = new System.Drawing.Point(3, 3);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(525, 65);
			this.textBox2.TabIndex = 1;
			this.textBox2.Text = resources.GetString("textBox2.Text");
			// 
			// Form2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(563, 447);
			this.Controls.Add(this.FunctionCalculator);
			this.MaximizeBox = false;
			this.Name = "Form2";
			this.Text = "Function Calculator";
			this.FunctionCalculator.ResumeLayout(false);
			this.byFunction.ResumeLayout(false);
			this.byFunction.PerformLayout();
			this.byTruthTable.ResumeLayout(false);
			this.byTruthTable.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
