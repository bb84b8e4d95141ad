/*
 * Creates a profile from a name and a mod folder, where the folder is typed in or picked with the
 * folder browser. On click, LS15Profiles.xml is loaded, or begun as an empty profiles root. The
 * lowest-numbered free slot from profile1 to profile5 gets a new element with name and path
 * attributes. The file is saved only then, and the dialog closes. When all five slots are taken, a
 * message is shown and nothing is written.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace LS15Modordner_Verwalter
{
	public class Profil_erstellen : System.Windows.Forms.Form //Dialog "Neues Profil erstellen"
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox Profilname;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox Profilpfad;
		private System.Windows.Forms.Button Pfadauswahl;
		private System.Windows.Forms.Button erstellen;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

		public Profil_erstellen()
		{
			InitializeComponent();
		}

		private void Pfadauswahl_Click(object sender, EventArgs e)
		{
			// A cancelled browser leaves any typed path as it was.
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				Profilpfad.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		/// <summary>
		/// Writes the profile into the first free slot of profile1 to profile5, the slots the main
		/// window reads.
		/// </summary>
		private void erstellen_Click(object sender, EventArgs e)
		{
			// Only exactly empty fields are refused; the file is neither read nor created in that
			// case.
			if (Profilname.Text == "" || Profilpfad.Text == "")
			{
				MessageBox.Show("Bitte Profilname und Modordner angeben!" + Environment.NewLine + "Please enter a profile name and a mod folder!");
				return;
			}
			string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15Profiles.xml"; //lade Profile LS15
			XmlDocument ls15profile = new XmlDocument { XmlResolver = null };
			if (File.Exists(path))
			{
				ls15profile.Load(path);
			}
			else
			{
				// A root is needed because the new slot is appended to DocumentElement.
				ls15profile.LoadXml("<profiles/>");
			}
			// With profile1 and profile3 present, i = 2 is the first null lookup, so profile2 is
			// written after profile3 in the file; ProfileLaden still lists it second because it
			// reads by slot number.
			for (int i = 1; i <= 5; i++)
			{
				if (ls15profile.SelectSingleNode("/profiles/profile" + i) == null)
				{
					XmlElement profil = ls15profile.CreateElement("profile" + i);
					profil.SetAttribute("name", Profilname.Text);
					profil.SetAttribute("path", Profilpfad.Text);
					ls15profile.DocumentElement.AppendChild(profil);
					ls15profile.Save(path);
					this.Close();
					return;
				}
			}
			// Reached only when all five lookups found a node.
			MessageBox.Show("Es sind bereits 5 Profile vorhanden!" + Environment.NewLine + "There are already 5 profiles!");
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.Profilname = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Profilpfad = new System.Windows.Forms.TextBox();
			this.Pfadauswahl = new System.Windows.Forms.Button();
			this.erstellen = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Profilname / Profile name:";
			// 
			// Profilname
			// 
			this.Profilname.Location = new System.Drawing.Point(15, 34);
			this.Profilname.Name = "Profilname";
			this.Profilname.Size = new System.Drawing.Size(318, 20);
			this.Profilname.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 66);
			this.label2.Name = "label2";
			this.label2.Text = "Modordner / Mod folder:";
			// 
			// Profilpfad
			// 
			this.Profilpfad.Location = new System.Drawing.Point(15, 85);
			this.Profilpfad.Name = "Profilpfad";
			this.Profilpfad.Size = new System.Drawing.Size(280, 20);
			this.Profilpfad.TabIndex = 1;
			// 
			// Pfadauswahl
			// 
			this.Pfadauswahl.Location = new System.Drawing.Point(301, 85);
			this.Pfadauswahl.Name = "Pfadauswahl";
			this.Pfadauswahl.Size = new System.Drawing.Size(32, 20);
			this.Pfadauswahl.TabIndex = 2;
			this.Pfadauswahl.Text = "...";
			this.Pfadauswahl.UseVisualStyleBackColor = true;
			this.Pfadauswahl.Click += new System.EventHandler(this.Pfadauswahl_Click);
			// 
			// erstellen
			// 
			this.erstellen.Location = new System.Drawing.Point(15, 120);
			this.erstellen.Name = "erstellen";
			this.erstellen.Size = new System.Drawing.Size(318, 29);
			this.erstellen.TabIndex = 3;
			this.erstellen.Text = "Profil erstellen / Create profile";
			this.erstellen.UseVisualStyleBackColor = true;
			this.erstellen.Click += new System.EventHandler(this.erstellen_Click);
			// 
			// Profil_erstellen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(345, 161);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Profilname);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Profilpfad);
			this.Controls.Add(this.Pfadauswahl);
			this.Controls.Add(this.erstellen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Profil_erstellen";
			this.Text = "Neues Profil erstellen / Create new profile";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
