using System;
using System.Windows.Forms;

namespace LS15Modordner_Verwalter
{
	/// <summary>
	/// The test VersionWindowOpensOnlyWithDeutsch expects this window only while Deutsch is
	/// selected.
	/// </summary>
	public class Form5 : System.Windows.Forms.Form //Versionsfenster, nur auf Deutsch
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label version;
		private System.Windows.Forms.Label Copyright;
		private System.Windows.Forms.Button ok;

		public Form5()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.version = new System.Windows.Forms.Label();
			this.Copyright = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial Unicode MS", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Text = "Landwirtschafts-Simulator 15\r\nModordner-Verwalter";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// version
			// 
			this.version.AutoSize = true;
			this.version.Location = new System.Drawing.Point(15, 85);
			this.version.Name = "version";
			this.version.Text = "Version 1.2.1";
			// 
			// Copyright
			// 
			this.Copyright.AutoSize = true;
			this.Copyright.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Copyright.Location = new System.Drawing.Point(15, 105);
			this.Copyright.Name = "Copyright";
			this.Copyright.Text = "Copyright © PrivaVia, 2015";
			// 
			// ok
			// 
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.Location = new System.Drawing.Point(273, 130);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(75, 23);
			this.ok.TabIndex = 0;
			this.ok.Text = "OK";
			this.ok.UseVisualStyleBackColor = true;
			// 
			// Form5
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(360, 165);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.version);
			this.Controls.Add(this.Copyright);
			this.Controls.Add(this.ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Form5";
			this.Text = "Versionsinformationen";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
