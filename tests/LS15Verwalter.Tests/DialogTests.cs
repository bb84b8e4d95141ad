/*
 * Drives the three profile dialogs through the main window and checks the XML they leave in
 * Ordner. A test clicks a main-window button with Klick. MitDialog catches the modal window that
 * opens, and the test fills its private controls through Feld by name. button1 opens the create
 * dialog, button2 the delete dialog and button3 the select dialog, as the control names used here
 * show. Helfer gives each test a freshly emptied folder that holds only a gameSettings.xml.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace LS15Modordner_Verwalter.Tests
{
	public class DialogTests : Helfer
	{
		/// <summary>
		/// Built after Helfer's constructor has emptied the folder, so it starts with no profiles.
		/// </summary>
		private LS15Verwalter verwalter;

		public DialogTests()
		{
			verwalter = new LS15Verwalter();
		}

		private string ProfileDatei => File.ReadAllText(Ordner + "/LS15Profiles.xml");

		/// <summary>
		/// Returns whether the create dialog appeared. The inner MitDialog closes the message box
		/// that the erstellen click shows when a field is empty or all slots are taken; in that
		/// case the dialog is still open and is closed here. On success, erstellen closes the
		/// dialog itself.
		/// </summary>
		private bool Erstelle(string name, string pfad)
		{
			return MitDialog(() => Klick(Feld<Button>(verwalter, "button1")), dialog =>
			{
				Feld<TextBox>(dialog, "Profilname").Text = name;
				Feld<TextBox>(dialog, "Profilpfad").Text = pfad;
				if (MitDialog(() => Klick(Feld<Button>(dialog, "erstellen")), meldung => meldung.Close()))
				{
					dialog.Close();
				}
			});
		}

		/// <summary>
		/// Only works with the three-profile file Eins, Zwei, Drei, whose first three items it
		/// checks before choosing.
		/// </summary>
		private void Waehle(string button, int index)
		{
			Assert.True(MitDialog(() => Klick(Feld<Button>(verwalter, button)), dialog =>
			{
				ComboBox auswahl = Feld<ComboBox>(dialog, "Profilauswahl");
				Assert.Equal(new[] { "Eins", "Zwei", "Drei" }, new[] { auswahl.Items[0], auswahl.Items[1], auswahl.Items[2] });
				auswahl.SelectedIndex = index;
				Klick(Feld<Button>(dialog, button == "button2" ? "loeschen" : "auswaehlen"));
			}));
		}

		[Fact]
		public void CreatedProfilesTakeTheFirstFreeSlot()
		{
			Erstelle("Eins", "/mods/1");
			Erstelle("Zwei", "/mods/2");
			XElement profile = XElement.Load(Ordner + "/LS15Profiles.xml");
			Assert.Equal("Eins", (string)profile.Element("profile1").Attribute("name"));
			Assert.Equal("/mods/2", (string)profile.Element("profile2").Attribute("path"));

			// Freeing profile1 by hand makes it the first free slot, so Drei must land there and
			// not in profile3.
			profile.Element("profile1").Remove();
			profile.Save(Ordner + "/LS15Profiles.xml");
			Erstelle("Drei", "/mods/3");
			profile = XElement.Load(Ordner + "/LS15Profiles.xml");
			Assert.Equal("Drei", (string)profile.Element("profile1").Attribute("name"));
			Assert.Equal("Zwei", (string)profile.Element("profile2").Attribute("name"));
		}

		[Fact]
		public void CreateWritesNothingWithoutANameOrWithFiveProfiles()
		{
			// The empty name brings up the message box, and the file is never created.
			Erstelle("", "/mods/1");
			Assert.False(File.Exists(Ordner + "/LS15Profiles.xml"));

			for (int i = 1; i <= 5; i++)
			{
				Erstelle("P" + i, "/mods/" + i);
			}
			// The file is captured with all five slots filled; the sixth attempt must leave its
			// text identical.
			string voll = ProfileDatei;
			Erstelle("Sechs", "/mods/6");
			Assert.Equal(voll, ProfileDatei);
		}

		[Fact]
		public void DeletingTheSecondOfThreeProfilesKeepsTheOthersInTheirSlots()
		{
			Profile("<profile1 name=\"Eins\" path=\"/mods/1\"/>", "<profile2 name=\"Zwei\" path=\"/mods/2\"/>", "<profile3 name=\"Drei\" path=\"/mods/3\"/>");
			// Index 1 is Zwei; profile3 keeps its slot name instead of being renumbered.
			Waehle("button2", 1);
			XElement profile = XElement.Load(Ordner + "/LS15Profiles.xml");
			Assert.Null(profile.Element("profile2"));
			Assert.Equal("Eins", (string)profile.Element("profile1").Attribute("name"));
			Assert.Equal("/mods/3", (string)profile.Element("profile3").Attribute("path"));
		}

		[Fact]
		public void SelectingAProfilePointsTheGameAtItAndTheLabelShowsIt()
		{
			Profile("<profile1 name=\"Eins\" path=\"/mods/1\"/>", "<profile2 name=\"Zwei\" path=\"/mods/2\"/>", "<profile3 name=\"Drei\" path=\"/mods/3\"/>");
			verwalter.Show();
			Waehle("button3", 2);
			XElement settings = XElement.Load(Ordner + "/gameSettings.xml");
			Assert.Equal("/mods/3", (string)settings.Element("modsDirectoryOverride").Attribute("directory"));
			Assert.Equal("true", (string)settings.Element("modsDirectoryOverride").Attribute("active"));
			// The player element from Helfer's settings must survive the rewrite of the override.
			Assert.Equal("Bauer", (string)settings.Element("player").Attribute("name"));
			// Warte pumps messages for up to 15 seconds until the main window's label shows the
			// chosen profile.
			Warte(() => Feld<Label>(verwalter, "selectedProfile").Text == "Drei");
		}

		[Fact]
		public void BeforeTheGameEverRanTheWindowOpensSavesAndSelectingWritesTheGameSettings()
		{
			// Removes the whole game folder, so no gameSettings.xml exists and the select dialog
			// must create one; Profile's later write needs the folder back, which the main
			// window's start or its language change must recreate.
			Directory.Delete(Ordner, true);
			verwalter = new LS15Verwalter();
			Feld<ComboBox>(verwalter, "Sprachenauswahl").SelectedIndex = 1;
			Profile("<profile1 name=\"Eins\" path=\"/mods/1\"/>", "<profile2 name=\"Zwei\" path=\"/mods/2\"/>", "<profile3 name=\"Drei\" path=\"/mods/3\"/>");
			verwalter.Show();
			Waehle("button3", 0);
			Assert.Equal("/mods/1", (string)XElement.Load(Ordner + "/gameSettings.xml").Element("modsDirectoryOverride").Attribute("directory"));
			Warte(() => Feld<Label>(verwalter, "selectedProfile").Text == "Eins");
		}

		[Fact]
		public void ProfileDialogsChangeNothingWithNoProfileChosen()
		{
			Profile("<profile1 name=\"Eins\" path=\"/mods/1\"/>");
			// Captured so that the unchanged settings file can be compared byte for byte at the
			// end.
			string settings = File.ReadAllText(Ordner + "/gameSettings.xml");
			foreach (string[] knopf in new[] { new[] { "button2", "loeschen" }, new[] { "button3", "auswaehlen" } })
			{
				Assert.True(MitDialog(() => Klick(Feld<Button>(verwalter, knopf[0])), dialog =>
				{
					// With nothing chosen, both delete and select must show the message box, so
					// the inner MitDialog must report a window.
					Assert.True(MitDialog(() => Klick(Feld<Button>(dialog, knopf[1])), meldung => meldung.Close()));
					dialog.Close();
				}));
			}
			Assert.Contains("Eins", ProfileDatei);
			Assert.Equal(settings, File.ReadAllText(Ordner + "/gameSettings.xml"));
		}

		[Fact]
		public void VersionWindowOpensOnlyWithDeutsch()
		{
			ComboBox sprache = Feld<ComboBox>(verwalter, "Sprachenauswahl");
			Form geoeffnet = null;
			sprache.SelectedIndex = 0;
			// Index 0 opens Form5; index 1 must open no window at all.
			Assert.True(MitDialog(() => Klick(Feld<Label>(verwalter, "version")), dialog => { geoeffnet = dialog; dialog.Close(); }));
			Assert.IsType<Form5>(geoeffnet);

			sprache.SelectedIndex = 1;
			Assert.False(MitDialog(() => Klick(Feld<Label>(verwalter, "version")), dialog => dialog.Close()));
		}
	}
}
