/*
 * Lets the user remove one profile entry from LS15Profiles.xml in the game's Documents folder. The
 * constructor has ProfileLaden load the file into this form's own XmlDocument and fill the profile
 * list and the combo box in the same order, so the combo box's SelectedIndex indexes straight into
 * the list. On click, the chosen node is removed from that same loaded document and the whole
 * document is saved back to the file it came from.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace LS15Modordner_Verwalter
{
	public class Form3 : System.Windows.Forms.Form //Dialog "bestehendes Profil löschen"
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Profilauswahl;
		private System.Windows.Forms.Button loeschen;
		/// <summary>
		/// Built from the Documents folder with forward slashes; Form4 and Profil_erstellen build
		/// the same path themselves, so all three must stay in step.
		/// </summary>
		private string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15Profiles.xml";
		private XmlDocument ls15profile = new XmlDocument { XmlResolver = null };
		/// <summary>
		/// Filled only by ProfileLaden; entry i belongs to combo item i.
		/// </summary>
		private List<XmlNode> profile = new List<XmlNode>(); //die Profile in der Reihenfolge der Auswahlliste

		public Form3()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because Profilauswahl is created there.
			ProfileLaden(ls15profile, path, profile, Profilauswahl);
		}

		/// <summary>
		/// Lists the profiles profile1 to profile5 of LS15Profiles.xml; also used by Form4.
		/// </summary>
		internal static void ProfileLaden(XmlDocument ls15profile, string path, List<XmlNode> profile, ComboBox auswahl)
		{
			// With no file the document stays empty, every slot lookup below returns null and the
			// list stays empty.
			if (System.IO.File.Exists(path))
			{
				ls15profile.Load(path);
			}
			// Slots are read by number, not by document order: a file holding profile3 and
			// profile1 yields the list [profile1, profile3], and combo index 1 then picks
			// profile3.
			for (int i = 1; i <= 5; i++)
			{
				XmlNode findProfile = ls15profile.SelectSingleNode("/profiles/profile" + i);
				if (findProfile != null)
				{
					profile.Add(findProfile);
					auswahl.Items.Add(findProfile.Attributes["name"].Value);
				}
			}
		}

		private void loeschen_Click(object sender, EventArgs e)
		{
			// The DropDownList combo box reports -1 until an item is chosen.
			if (Profilauswahl.SelectedIndex < 0)
			{
				MessageBox.Show("Bitte ein Profil auswählen!" + Environment.NewLine + "Please select a profile!");
				return;
			}
			XmlNode profil = profile[Profilauswahl.SelectedIndex];
			// The other entries keep their slot names, so deleting profile2 of three leaves a gap
			// that Profil_erstellen fills next.
			profil.ParentNode.RemoveChild(profil); //der Modordner selbst bleibt erhalten
			ls15profile.Save(path);
			this.Close();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.Profilauswahl = new System.Windows.Forms.ComboBox();
			this.loeschen = new System.Windows.Forms.Button();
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
			// loeschen
			// 
			this.loeschen.Location = new System.Drawing.Point(15, 70);
			this.loeschen.Name = "loeschen";
			this.loeschen.Size = new System.Drawing.Size(318, 29);
			this.loeschen.TabIndex = 1;
			this.loeschen.Text = "Profil löschen / Delete profile";
			this.loeschen.UseVisualStyleBackColor = true;
			this.loeschen.Click += new System.EventHandler(this.loeschen_Click);
			// 
			// Form3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(345, 111);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Profilauswahl);
			this.Controls.Add(this.loeschen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Form3";
			this.Text = "Profil löschen / Delete profile";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
