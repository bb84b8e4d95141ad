/*
 * Tests the main window itself. One test checks the label that names the profile the game is set
 * to. One checks that settings and language are stored in LS15ManagerConfig.xml and read back by a
 * new window. One starts the game executable placed beside the tests, and one watches the extra
 * program while it runs. Override replaces gameSettings.xml with a file that holds only an active
 * override, so the label depends on that override and on the profile file alone.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace LS15Modordner_Verwalter.Tests
{
	public class VerwalterTests : Helfer
	{
		private void Override(string directory)
		{
			File.WriteAllText(Ordner + "/gameSettings.xml", "<gameSettings><modsDirectoryOverride active=\"true\" directory=\"" + directory + "\"/></gameSettings>");
		}

		[Fact]
		public void SelectedProfileLabelFollowsTheOverrideAtStartOnClickAndByTimer()
		{
			Profile("<profile1 name=\"Eins\" path=\"/mods/1\"/>", "<profile2 name=\"Zwei\" path=\"/mods/2\"/>", "<profile3 name=\"Drei\" path=\"/mods/3\"/>");
			Override("/mods/other");
			Label label = Feld<Label>(new LS15Verwalter(), "selectedProfile");
			// No profile has the path /mods/other, so the label shows a dash.
			Assert.Equal("-", label.Text);

			Override("/mods/2");
			LS15Verwalter verwalter = new LS15Verwalter();
			label = Feld<Label>(verwalter, "selectedProfile");
			Assert.Equal("Zwei", label.Text);

			Override("/mods/3");
			// A click on the label reads the settings again at once.
			Klick(label);
			Assert.Equal("Drei", label.Text);

			Override("/mods/1");
			verwalter.Show();
			// After Show, the label catches up with the changed file without a click within
			// Warte's 15 seconds.
			Warte(() => label.Text == "Eins");

			// The empty file stands for a settings file caught mid-write; the tick is invoked
			// directly, and the label must keep Eins.
			File.WriteAllText(Ordner + "/gameSettings.xml", ""); //das Spiel schreibt die Datei gerade neu
			typeof(LS15Verwalter).GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(verwalter, new object[] { null, System.EventArgs.Empty });
			Assert.Equal("Eins", label.Text);
		}

		[Fact]
		public void LanguageAndSettingsAreSavedAndRestoredByTheNextStart()
		{
			LS15Verwalter verwalter = new LS15Verwalter();
			// No save is called in this test, so setting these controls must write the config file
			// by itself.
			Feld<TextBox>(verwalter, "PfadLS15").Text = "/spiel";
			Feld<TextBox>(verwalter, "PfadZusatz").Text = "/usr/bin/env";
			Feld<CheckBox>(verwalter, "exitLaunch").Checked = true;
			Feld<ComboBox>(verwalter, "Sprachenauswahl").SelectedIndex = 1;
			Assert.Equal("Language: ", Feld<Label>(verwalter, "label2").Text);

			XElement config = XElement.Load(Ordner + "/LS15ManagerConfig.xml");
			Assert.Equal("/spiel", (string)config.Element("installation").Attribute("path"));
			Assert.Equal("/usr/bin/env", (string)config.Element("additionalProgram").Attribute("path"));
			Assert.Equal("true", (string)config.Element("exitOnLaunch").Attribute("value"));
			Assert.Equal("English", (string)config.Element("language").Attribute("value"));

			LS15Verwalter neu = new LS15Verwalter();
			Assert.Equal("/spiel", Feld<TextBox>(neu, "PfadLS15").Text);
			Assert.Equal("/usr/bin/env", Feld<TextBox>(neu, "PfadZusatz").Text);
			// This test never ticked zusatz, yet the restored window has it ticked.
			Assert.True(Feld<CheckBox>(neu, "zusatz").Checked);
			Assert.True(Feld<CheckBox>(neu, "exitLaunch").Checked);
			Assert.Equal("English", Feld<ComboBox>(neu, "Sprachenauswahl").Text);
			Assert.Equal("Settings", Feld<TabControl>(neu, "tabControl1").TabPages[1].Text);
		}

		[Fact]
		public void StartRunsTheGameWithTheOverrideReportsAWrongExtraProgramAndExits()
		{
			Directory.CreateDirectory(Temp + "/game");
			// The game executable is copied from the folder holding the test assembly into a game
			// folder under Temp.
			File.Copy(System.AppDomain.CurrentDomain.BaseDirectory + "/FarmingSimulator2015.exe", Temp + "/game/FarmingSimulator2015.exe");
			Directory.CreateDirectory(Temp + "/mods");
			File.WriteAllText(Temp + "/mods/traktor.zip", "");
			Override(Temp + "/mods");

			LS15Verwalter verwalter = new LS15Verwalter();
			Feld<TextBox>(verwalter, "PfadLS15").Text = Temp + "/game";
			// The extra program path does not exist, so start must report it in a message box;
			// closing the box lets the start go on, and exitLaunch then disposes the window.
			Feld<TextBox>(verwalter, "PfadZusatz").Text = "/fehlt/helfer";
			Feld<CheckBox>(verwalter, "zusatz").Checked = true;
			Feld<CheckBox>(verwalter, "exitLaunch").Checked = true;
			verwalter.Show();

			Assert.True(MitDialog(() => Klick(Feld<Button>(verwalter, "startLS")), meldung => meldung.Close()));
			Assert.True(verwalter.IsDisposed);
			// The game runs as a separate process, so its log is polled until it names the zip
			// found in the override folder.
			Warte(() => File.Exists(Ordner + "/log.txt"));
			Warte(() => File.ReadAllText(Ordner + "/log.txt").Contains("traktor.zip"));
			Assert.Contains("mods: " + Temp + "/mods", File.ReadAllText(Ordner + "/log.txt"));
		}

		[Fact]
		public void RunningExtraProgramUnticksAndLocksItsCheckboxUntilItEnds()
		{
			LS15Verwalter verwalter = new LS15Verwalter();
			// Index 0 selects the German texts that the warning checks below expect.
			Feld<ComboBox>(verwalter, "Sprachenauswahl").SelectedIndex = 0;
			TextBox pfad = Feld<TextBox>(verwalter, "PfadZusatz");
			// A copy of sleep under its own name acts as the extra program; the test starts it
			// itself to see the window notice it.
			File.Copy("/usr/bin/sleep", Temp + "/zusatzhelfer");
			pfad.Text = Temp + "/zusatzhelfer";
			CheckBox zusatz = Feld<CheckBox>(verwalter, "zusatz");
			Label warnung = Feld<Label>(verwalter, "label5");
			Assert.True(zusatz.Checked);
			verwalter.Show();
			// The warning must be empty while the program is not running.
			Warte(() => warnung.Text == "");

			Process helfer = Process.Start(Temp + "/zusatzhelfer", "60");
			try
			{
				Warte(() => warnung.Text == "Anwendung läuft bereits!" && !zusatz.Checked && !zusatz.AutoCheck);
				// A Windows-style path with a dot in its folder and an .exe ending must still be
				// matched to the running zusatzhelfer, so the warning cleared by hand comes back.
				pfad.Text = @"C:\my.tools\zusatzhelfer.exe";
				warnung.Text = "";
				Warte(() => warnung.Text == "Anwendung läuft bereits!");
			}
			finally
			{
				// The sleep of 60 seconds is ended here in every case, so the final check can see
				// the program end.
				helfer.Kill();
				helfer.WaitForExit();
			}
			// Once the process has ended, the warning clears and the checkbox can be ticked again.
			Warte(() => warnung.Text == "" && zusatz.AutoCheck);
		}
	}
}
