/*
 * Points the game's mod folder override at a chosen profile. The constructor lists the profiles
 * with Form3.ProfileLaden into this form's own document and list. On click, gameSettings.xml is
 * read anew, or begun as an empty gameSettings root when it is absent. A modsDirectoryOverride
 * element is found or appended under that root, its active attribute is set to true and its
 * directory attribute to the profile's path. The file is then saved. Other elements in the
 * settings, such as the player entry the tests check, are carried over unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace LS15Modordner_Verwalter
{
	public class Form4 : System.Windows.Forms.Form //Dialog "Profil auswählen"
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Profilauswahl;
		private System.Windows.Forms.Button auswaehlen;
		private XmlDocument ls15profile = new XmlDocument { XmlResolver = null };
		private List<XmlNode> profile = new List<XmlNode>(); //die Profile in der Reihenfolge der Auswahlliste

		public Form4()
		{
			InitializeComponent();
			// Kept local because this dialog only reads the profiles and never saves them.
			string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15Profiles.xml"; //lade Profile LS15
			Form3.ProfileLaden(ls15profile, path, profile, Profilauswahl);
		}

		/// <summary>
		/// Points the game's mod folder override at the chosen profile; the rest of
		/// gameSettings.xml stays as it is.
		/// </summary>
		private void auswaehlen_Click(object sender, EventArgs e)
		{
			if (Profilauswahl.SelectedIndex < 0)
			{
				MessageBox.Show("Bitte ein Profil auswählen!" + Environment.NewLine + "Please select a profile!");
				return;
			}
			string settingsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/gameSettings.xml"; //lade Spieleinstellungen LS15
			// A new document on each click, so the settings are taken as they are on disk at that
			// moment rather than when the dialog opened.
			XmlDocument ls15settings = new XmlDocument { XmlResolver = null };
			if (System.IO.File.Exists(settingsPath))
			{
				ls15settings.Load(settingsPath);
			}
			else
			{
				// The root is needed because the lookup of /gameSettings below appends the
				// override element to it.
				ls15settings.LoadXml("<gameSettings/>"); //das Spiel wurde noch nie gestartet
			}
			XmlElement lsOverride = (XmlElement)ls15settings.SelectSingleNode("/gameSettings/modsDirectoryOverride");
			if (lsOverride == null)
			{
				lsOverride = ls15settings.CreateElement("modsDirectoryOverride");
				// A new override element goes last under the root; an existing one is reused in
				// place.
				ls15settings.SelectSingleNode("/gameSettings").AppendChild(lsOverride);
			}
			lsOverride.SetAttribute("active", "true");
			// The profile's path attribute is copied verbatim; ProfileLaden's list keeps combo
			// index i at profile node i.
			lsOverride.SetAttribute("directory", profile[Profilauswahl.SelectedIndex].Attributes["path"].Value);
			ls15settings.Save(settingsPath);
			this.Close();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.Profilauswahl = new System.Windows.Forms.ComboBox();
			this.auswaehlen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Profil / Profile:";
			// 
			// Profilauswahl
			// 
			this.Profilauswahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Profilauswahl.Location = new System.Drawing.Point(15, 34);
			this.Profilauswahl.Name = "Profilauswahl";
			this.Profilauswahl.Size = new System.Drawing.Size(318, 21);
			this.Profilauswahl.TabIndex = 0;
			// 
			// auswaehlen
			// 
			this.auswaehlen.Location = new System.Drawing.Point(15, 70);
			this.auswaehlen.Name = "auswaehlen";
			this.auswaehlen.Size = new System.Drawing.Size(318, 29);
			this.auswaehlen.TabIndex = 1;
			this.auswaehlen.Text = "Profil auswählen / Select profile";
			this.auswaehlen.UseVisualStyleBackColor = true;
			this.auswaehlen.Click += new System.EventHandler(this.auswaehlen_Click);
			// 
			// Form4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(345, 111);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Profilauswahl);
			this.Controls.Add(this.auswaehlen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Form4";
			this.Text = "Profil auswählen / Select profile";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
