/*
 * Main window of a launcher that switches Farming Simulator 2015 between up to five named
 * mod-folder profiles and starts the game. At construction it reads three XML files under My
 * Games/FarmingSimulator2015 in the user's Documents folder. LS15Profiles.xml holds profile1 to
 * profile5, each with a name and a path. gameSettings.xml holds modsDirectoryOverride.
 * LS15ManagerConfig.xml holds the launcher's own settings. The form shows the profile whose path
 * equals the override and restores its settings into the controls. A 250 ms timer repeats the
 * profile match and watches whether the additional program is running. Every settings change
 * rewrites the whole LS15ManagerConfig.xml from the current control values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;




namespace LS15Modordner_Verwalter
{
	public class LS15Verwalter : System.Windows.Forms.Form //hierdurch wird ein Formular von Windows-Forms erstellt
	{
		/// <summary>
		/// Designer container that Dispose releases when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1; //die folgenden Gui-Teile werden definiert (Deklarierung der Objekte)
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		/// <summary>
		/// Its items are exactly "Deutsch" and "English"; the code compares Text against these
		/// strings to pick a language and stores Text as the language value.
		/// </summary>
		private System.Windows.Forms.ComboBox Sprachenauswahl;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Installation folder; startLS_Click appends "/FarmingSimulator2015.exe" to it, and any
		/// edit rewrites the config file.
		/// </summary>
		private System.Windows.Forms.TextBox PfadLS15;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button Pfadauswahl;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Shows the name of the profile whose path equals the game's mod folder override, or "-"
        /// when none matches.
        /// </summary>
        private Label selectedProfile;
        private Label label4;
        private Button startLS;
        private Label Copyright;
        /// <summary>
        /// Whether startLS_Click also launches PfadZusatz; timer_Tick unticks and locks it while
        /// that program is running.
        /// </summary>
        private CheckBox zusatz;
        private Button button4;
        /// <summary>
        /// Full path of the additional program; timer_Tick derives the process name to watch from
        /// it.
        /// </summary>
        private TextBox PfadZusatz;
        private Label label6;
        private OpenFileDialog openFileDialog1;
        private Label version;
        private CheckBox exitLaunch;
        /// <summary>
        /// Status line for the additional program; it is empty while that program is not running.
        /// </summary>
        private Label label5;
		
		public LS15Verwalter() //dieser Teil des Codes wird ausgeführt, bevor irgendetwas mit dem Programm gemacht wird. Dabei wird die Funktion InitializeComponent() ausgeführt und die Klasse geladen.
		{
			// Must come first, because everything below writes into controls created there. From
			// then on, setting a control value fires its wired handler, and that handler may save
			// the config file.
			InitializeComponent();
            
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15Profiles.xml"; //lade Profile LS15
            // A null resolver means no external DTD or entity is fetched. If the file is missing,
            // the document stays empty and every SelectSingleNode below returns null.
            XmlDocument ls15profile = new XmlDocument { XmlResolver = null };
            if (File.Exists(path)) {
            ls15profile.Load(path);
            }
            // Profiles are fixed element names profile1 to profile5, not a list; the matching
            // below reads their path and name attributes.
            XmlNode findProfile1 = ls15profile.SelectSingleNode("/profiles/profile1");
            XmlNode findProfile2 = ls15profile.SelectSingleNode("/profiles/profile2");
            XmlNode findProfile3 = ls15profile.SelectSingleNode("/profiles/profile3");
            XmlNode findProfile4 = ls15profile.SelectSingleNode("/profiles/profile4");
            XmlNode findProfile5 = ls15profile.SelectSingleNode("/profiles/profile5");

            string settingsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/gameSettings.xml"; //lade Spieleinstellungen LS15
            XmlDocument ls15settings = new XmlDocument { XmlResolver = null };
            // The game writes its folder and gameSettings.xml on its first start. Until then no
            // override is found and the label shows "-"; the folder is made here because every
            // save below needs it. timer_Tick and selectedProfile_Click check the file the same way.
            Directory.CreateDirectory(Path.GetDirectoryName(settingsPath));
            if (File.Exists(settingsPath))
            {
                ls15settings.Load(settingsPath);
            }
            // The [@directory] predicate yields null when the attribute is absent. So whenever the
            // node is non-null, its directory attribute exists for the comparisons below.
            XmlNode findlsOverride = ls15settings.SelectSingleNode("/gameSettings/modsDirectoryOverride[@directory]");

            // The checks run in order without else, so when several profiles share the override
            // path the highest numbered match is shown. With no match the label shows "-" (the
            // timer and a click set it back to "-" first).
            if ((findlsOverride != null) && (findProfile1 != null) && findlsOverride.Attributes["directory"].Value == findProfile1.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile1.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile2 != null) && findlsOverride.Attributes["directory"].Value == findProfile2.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile2.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile3 != null) && findlsOverride.Attributes["directory"].Value == findProfile3.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile3.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile4 != null) && findlsOverride.Attributes["directory"].Value == findProfile4.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile4.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile5 != null) && findlsOverride.Attributes["directory"].Value == findProfile5.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile5.Attributes["name"].Value;
            }


            string configPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15ManagerConfig.xml";
            XmlDocument ls15managerconfig = new XmlDocument { XmlResolver = null };
            if (File.Exists(configPath))
            {
                ls15managerconfig.Load(configPath);
            }
            // As with [@directory] above, the predicate ensures the attribute exists whenever the
            // node is found.
            XmlNode findValue = ls15managerconfig.SelectSingleNode("/config/installation[@path]");
            if (findValue != null)
            {
                // This fires PfadLS15_TextChanged, which overwrites LS15ManagerConfig.xml while
                // the other controls still hold defaults. The lines below read from the in-memory
                // document loaded above, so no value is lost.
                PfadLS15.Text = findValue.Attributes["path"].Value;
            }

            XmlNode findLanguage = ls15managerconfig.SelectSingleNode("/config/language[@value]");
            if (findLanguage != null)
            {
                // FindStringExact returns -1 for a value matching neither item, which leaves
                // nothing selected and the German designer texts in place. A real match fires
                // Sprachenauswahl_SelectedIndexChanged, which relabels the form.
                Sprachenauswahl.SelectedIndex = Sprachenauswahl.FindStringExact(findLanguage.Attributes["value"].Value);
            }

            XmlNode findAdditionalProgram = ls15managerconfig.SelectSingleNode("/config/additionalProgram[@path]");
            if (findAdditionalProgram != null)
            {
                // Setting the text fires PfadZusatz_TextChanged, which ticks zusatz only if the
                // file exists. The check below ticks it for any non-empty path.
                PfadZusatz.Text = findAdditionalProgram.Attributes["path"].Value;
                if (findAdditionalProgram.Attributes["path"].Value != "")
                {
                    zusatz.Checked = true;
                }
            }

            XmlNode findExit = ls15managerconfig.SelectSingleNode("/config/exitOnLaunch[@value]");
            if (findExit != null)
            {
                // XAttribute writes a bool as lowercase "true" or "false", so this string compare
                // matches what the save blocks store.
                if (findExit.Attributes["value"].Value == "true")
                {
                    exitLaunch.Checked = true;

                }
                else
                {
                    exitLaunch.Checked = false;
                }
            }
		}


        /// <summary>
        /// Runs after the constructor, so the timer starts only once the controls are filled.
        /// </summary>
        private void LS15Verwalter_Load(object sender, EventArgs e)
        {
            // This is the Windows Forms timer, which ticks on the UI thread and may therefore
            // change controls directly.
            Timer timer = new Timer();
            // At 250 ms, both XML files and the process list are read four times a second.
            timer.Interval = 250;
            timer.Tick += new EventHandler(timer_Tick);

            timer.Start();
        }

        /// <summary>
        /// Repeats the constructor's profile match, so changes from the profile dialogs or from the
        /// game show within a quarter second. It then checks whether the additional program is
        /// running.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15Profiles.xml"; //timer
            XmlDocument ls15profile = new XmlDocument { XmlResolver = null };
            if (File.Exists(path))
            {
                ls15profile.Load(path);
            }
            XmlNode findProfile1 = ls15profile.SelectSingleNode("/profiles/profile1");
            XmlNode findProfile2 = ls15profile.SelectSingleNode("/profiles/profile2");
            XmlNode findProfile3 = ls15profile.SelectSingleNode("/profiles/profile3");
            XmlNode findProfile4 = ls15profile.SelectSingleNode("/profiles/profile4");
            XmlNode findProfile5 = ls15profile.SelectSingleNode("/profiles/profile5");

            string settingsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/gameSettings.xml"; //lade Spieleinstellungen LS15
            XmlDocument ls15settings = new XmlDocument { XmlResolver = null };
            if (File.Exists(settingsPath))
            {
                // An early return happens before the label is reset, so selectedProfile keeps the
                // last value shown.
                try
                {
                    ls15settings.Load(settingsPath);
                }
                catch (IOException)
                {
                    return; // the game is rewriting the file just now; the next tick reads it again
                }
                catch (XmlException)
                {
                    return;
                }
            }
            XmlNode findlsOverride = ls15settings.SelectSingleNode("/gameSettings/modsDirectoryOverride[@directory]");

            // Resetting first sends a label whose profile no longer matches back to "-".
            selectedProfile.Text = "-";
            if ((findlsOverride != null) && (findProfile1 != null) && findlsOverride.Attributes["directory"].Value == findProfile1.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile1.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile2 != null) && findlsOverride.Attributes["directory"].Value == findProfile2.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile2.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile3 != null) && findlsOverride.Attributes["directory"].Value == findProfile3.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile3.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile4 != null) && findlsOverride.Attributes["directory"].Value == findProfile4.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile4.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile5 != null) && findlsOverride.Attributes["directory"].Value == findProfile5.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile5.Attributes["name"].Value;
            }

            // Takes the file name without its extension as the process name. Example:
            // "C:\Tools\Helper.exe" becomes "C:/Tools/Helper.exe", the last slash is 8 and the dot
            // is 15, so Substring(9, 6) gives "Helper".
            string link = PfadZusatz.Text;
            link = link.Replace("\\", "/");
            int positionSlash = link.LastIndexOf("/");
            int positionPunkt = link.LastIndexOf(".");
            // If no dot follows the last slash, the name runs to the end. Example:
            // "C:/my.dir/tool" has its dot at 5 and its slash at 9, so "tool" is taken.
            if (positionPunkt <= positionSlash)
            {
                positionPunkt = link.Length;
            }
            string processName = link.Substring(positionSlash + 1, positionPunkt - positionSlash - 1);

            // GetProcessesByName expects a name without ".exe", which is why the extension was cut
            // off.
            Process[] processes = Process.GetProcessesByName(processName);      //zusatzprogramm

            if (processes.Length == 0)
            {
                label5.Text = "";
                // When the program has ended, AutoCheck is restored so the user can tick the box
                // again. The box is not re-ticked automatically.
                if (zusatz.AutoCheck == false)
                {
                    zusatz.AutoCheck = true;
                }
            }
            else
            {
                // Unticking and disabling AutoCheck stops startLS_Click from starting a second
                // instance while one is already running.
                zusatz.Checked = false;
                zusatz.AutoCheck = false;
                // Only the two known languages get a message; with no language selected, label5
                // keeps its previous text.
                if (Sprachenauswahl.Text == "Deutsch")
                {
                    label5.Text = "Anwendung läuft bereits!";
                }
                if (Sprachenauswahl.Text == "English")
                {
                    label5.Text = "Process already started!";
                }
            }
        }

		/// <summary>
		/// Relabels every visible text for the chosen language and saves the config file. Any other
		/// Text value changes nothing and saves nothing.
		/// </summary>
		private void Sprachenauswahl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (Sprachenauswahl.Text == "Deutsch")
            {
                label1.Text = "Landwirtschafts-Simulator 15" + Environment.NewLine + "Modordner-Verwalter";
                label2.Text = "Sprache:";
                label3.Text = "Pfad zum LS15-Installationsverzeichnis:";
                label4.Text = "Ausgewähltes Profil: ";
                label6.Text = "Zusätzliches Programm:";
                startLS.Text = "Landwirtschafts-Simulator" + Environment.NewLine + "starten!";
                button1.Text = "Neues Profil erstellen";
                button2.Text = "bestehendes Profil löschen";
                button3.Text = "Profil auswählen";
                zusatz.Text = "zusätzliches Programm starten";
                exitLaunch.Text = "Beenden, wenn Spiel startet";
                // The indices follow the order in which InitializeComponent adds the pages: page 0
                // is the profile page and page 1 the settings page.
                tabControl1.TabPages[0].Text = "Modordner-Auswahl";
                tabControl1.TabPages[1].Text = "Einstellungen";
       
                
                string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15ManagerConfig.xml";

                // Every save in this form writes the same four elements from the current controls.
                // The readers use XPath, so element order does not matter, and Save replaces the
                // whole file.
                XElement LS15Manager =
                new XElement("config",
                new XElement("installation",
                    new XAttribute("path", PfadLS15.Text)),
                new XElement("additionalProgram",
                    new XAttribute("path", PfadZusatz.Text)),
                new XElement("exitOnLaunch",
                    new XAttribute("value", exitLaunch.Checked)),
                new XElement("language",
                    new XAttribute("value", Sprachenauswahl.Text))

                );
                LS15Manager.Save(path);
            }

            if (Sprachenauswahl.Text == "English")
            {
                label1.Text = "Farming-Simulator 15" + Environment.NewLine + "Modfolder-Manager";
                label2.Text = "Language: ";
                label3.Text = "Path to the FS15-installation directory";
                label4.Text = "Selected Profile: ";
                label6.Text = "additional Program:";
                startLS.Text = "Start Farming-Simulator";
                button1.Text = "create new Profile";
                button2.Text = "delete a profile";
                button3.Text = "select a profile";
                zusatz.Text = "start additional program";
                exitLaunch.Text = "Exit when game starts";
                tabControl1.TabPages[0].Text = "Modfolder-Selection";
                tabControl1.TabPages[1].Text = "Settings";
               

                string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15ManagerConfig.xml";

                XElement LS15Manager =
                new XElement("config",
                new XElement("installation",
                    new XAttribute("path", PfadLS15.Text)),
                new XElement("additionalProgram",
                    new XAttribute("path", PfadZusatz.Text)),
                new XElement("exitOnLaunch",
                    new XAttribute("value", exitLaunch.Checked)),
                new XElement("language",
                    new XAttribute("value", Sprachenauswahl.Text))
                );
                LS15Manager.Save(path);
            }
		}


		/// <summary>
		/// Setting PfadLS15.Text already saves through PfadLS15_TextChanged. The save here still
		/// runs when the same folder is picked again, because then no TextChanged event is raised.
		/// </summary>
		private void Pfadauswahl_Click(object sender, System.EventArgs e)
		{
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				PfadLS15.Text = folderBrowserDialog1.SelectedPath; //Hier Abspeicherung des Pfads in Datei
                string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15ManagerConfig.xml";

                XElement LS15Manager =
                new XElement("config",
                new XElement("installation",
                    new XAttribute("path", PfadLS15.Text)),
                new XElement("additionalProgram",
                    new XAttribute("path", PfadZusatz.Text)),
                new XElement("exitOnLaunch",
                    new XAttribute("value", exitLaunch.Checked)),
                new XElement("language",
                    new XAttribute("value", Sprachenauswahl.Text))
                );
                LS15Manager.Save(path);
			}
		}

        /// <summary>
        /// ShowDialog blocks until the dialog closes. Modally shown forms are not disposed on
        /// close, so Dispose is called here. Profile changes reach the label on the next timer
        /// tick.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Profil_erstellen form2 = new Profil_erstellen();
            form2.ShowDialog(this);
            form2.Dispose();
        }






        /// <summary>
        /// Opens Form3 modally and disposes it afterwards, in the same way as button1_Click.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Form3 form3 = new Form3();
            form3.ShowDialog(this);
            form3.Dispose();
        }

        /// <summary>
        /// Opens Form4 modally and disposes it afterwards; the timer then shows the result in
        /// selectedProfile.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Form4 form4 = new Form4();
            form4.ShowDialog(this);
            form4.Dispose();
        }


        /// <summary>
        /// Clicking the label runs the same match as timer_Tick at once instead of waiting for the
        /// next tick.
        /// </summary>
        private void selectedProfile_Click(object sender, EventArgs e)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15Profiles.xml"; //lade Profile LS15
            XmlDocument ls15profile = new XmlDocument { XmlResolver = null };
            if (File.Exists(path))
            {
                ls15profile.Load(path);
            }
            XmlNode findProfile1 = ls15profile.SelectSingleNode("/profiles/profile1");
            XmlNode findProfile2 = ls15profile.SelectSingleNode("/profiles/profile2");
            XmlNode findProfile3 = ls15profile.SelectSingleNode("/profiles/profile3");
            XmlNode findProfile4 = ls15profile.SelectSingleNode("/profiles/profile4");
            XmlNode findProfile5 = ls15profile.SelectSingleNode("/profiles/profile5");

            string settingsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/gameSettings.xml"; //lade Spieleinstellungen LS15
            XmlDocument ls15settings = new XmlDocument { XmlResolver = null };
            if (File.Exists(settingsPath))
            {
                ls15settings.Load(settingsPath);
            }
            XmlNode findlsOverride = ls15settings.SelectSingleNode("/gameSettings/modsDirectoryOverride[@directory]");

            selectedProfile.Text = "-";
            if ((findlsOverride != null) && (findProfile1 != null) && findlsOverride.Attributes["directory"].Value == findProfile1.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile1.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile2 != null) && findlsOverride.Attributes["directory"].Value == findProfile2.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile2.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile3 != null) && findlsOverride.Attributes["directory"].Value == findProfile3.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile3.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile4 != null) && findlsOverride.Attributes["directory"].Value == findProfile4.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile4.Attributes["name"].Value;
            }
            if ((findlsOverride != null) && (findProfile5 != null) && findlsOverride.Attributes["directory"].Value == findProfile5.Attributes["path"].Value)
            {
                selectedProfile.Text = findProfile5.Attributes["name"].Value;
            }
        }

        /// <summary>
        /// Each step is independent. A missing game executable starts nothing and shows no message,
        /// yet the additional program may still start and the form may still close.
        /// </summary>
        private void startLS_Click(object sender, EventArgs e)
        {
            if (File.Exists(PfadLS15.Text + "/FarmingSimulator2015.exe"))
            {
                // Windows accepts the mixed forward and back slashes in this joined path.
                Process.Start(PfadLS15.Text + "/FarmingSimulator2015.exe");
            }
            // While the program is already running, timer_Tick keeps zusatz unticked, so this
            // branch is skipped.
            if (zusatz.Checked == true && File.Exists(PfadZusatz.Text))
            {
                Process.Start(PfadZusatz.Text);
            }
            else if (zusatz.Checked == true && !File.Exists(PfadZusatz.Text))
            {
                // The message is always shown in both languages, whichever one is selected.
                MessageBox.Show("Fehlerhafter Programmpfad (Zusatzprogramm)!" + Environment.NewLine + "Corrupt Program Path (additional program)!");
            }
            if (exitLaunch.Checked == true)
            {
                // Closing the main form ends the launcher; the started processes keep running on
                // their own.
                this.Close();
            }
        }

        private void zusatz_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void folderBrowserDialog2_HelpRequest(object sender, EventArgs e)
        {

        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // InitialDirectory is not set in InitializeComponent, so the full path comes from
                // FileName. Setting the text also fires PfadZusatz_TextChanged, which saves and
                // ticks the box.
                PfadZusatz.Text = openFileDialog1.InitialDirectory + openFileDialog1.FileName; //Hier Abspeicherung des Pfads in Datei
                string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15ManagerConfig.xml";

                XElement LS15Manager =
                new XElement("config",
                new XElement("installation",
                    new XAttribute("path", PfadLS15.Text)),
                new XElement("additionalProgram",
                    new XAttribute("path", PfadZusatz.Text)),
                new XElement("exitOnLaunch",
                    new XAttribute("value", exitLaunch.Checked)),
                new XElement("language",
                    new XAttribute("value", Sprachenauswahl.Text))
                );
                LS15Manager.Save(path);
                if (File.Exists(PfadZusatz.Text))
                {
                    zusatz.Checked = true;
                }
            } 
        }

        /// <summary>
        /// Fires on every keystroke, so typing a path rewrites the config file once per character.
        /// </summary>
        private void PfadLS15_TextChanged(object sender, EventArgs e)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15ManagerConfig.xml";

            XElement LS15Manager =
            new XElement("config",
            new XElement("installation",
                new XAttribute("path", PfadLS15.Text)),
            new XElement("additionalProgram",
                new XAttribute("path", PfadZusatz.Text)),
            new XElement("exitOnLaunch",
                new XAttribute("value", exitLaunch.Checked)),
            new XElement("language",
                new XAttribute("value", Sprachenauswahl.Text))
            );
            LS15Manager.Save(path);
        }

        private void PfadZusatz_TextChanged(object sender, EventArgs e)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15ManagerConfig.xml";

            XElement LS15Manager =
            new XElement("config",
            new XElement("installation",
                new XAttribute("path", PfadLS15.Text)),
            new XElement("additionalProgram",
                new XAttribute("path", PfadZusatz.Text)),
            new XElement("exitOnLaunch",
                new XAttribute("value", exitLaunch.Checked)),
            new XElement("language",
                new XAttribute("value", Sprachenauswahl.Text))
            );
            LS15Manager.Save(path);
            // A valid path ticks the box, but an invalid path never unticks it; startLS_Click
            // reports a bad path at launch.
            if (File.Exists(PfadZusatz.Text))
            {
                zusatz.Checked = true;
            }
        }

        /// <summary>
        /// Form5 opens only while "Deutsch" is selected; with English selected a click does
        /// nothing.
        /// </summary>
        private void version_Click(object sender, EventArgs e)
        {
            if (Sprachenauswahl.Text == "Deutsch")
            {
                Form5 form5 = new Form5();
                form5.ShowDialog(this);
                form5.Dispose();
            } 
        }

        /// <summary>
        /// Toggling the box saves at once, so the constructor restores the value on the next start.
        /// </summary>
        private void exitLaunch_CheckedChanged(object sender, EventArgs e)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/LS15ManagerConfig.xml";

            XElement LS15Manager =
            new XElement("config",
            new XElement("installation",
                new XAttribute("path", PfadLS15.Text)),
            new XElement("additionalProgram",
                new XAttribute("path", PfadZusatz.Text)),
            new XElement("exitOnLaunch",
                new XAttribute("value", exitLaunch.Checked)),
            new XElement("language",
                new XAttribute("value", Sprachenauswahl.Text))
            );
            LS15Manager.Save(path);
        }

        /// <summary>
        /// Releases the designer container before the base form frees its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires all controls, giving them German default texts until the
        /// language handler relabels them. PfadLS15 gets its default text before its TextChanged
        /// handler is attached, so that default does not trigger a save.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LS15Verwalter));
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.zusatz = new System.Windows.Forms.CheckBox();
            this.selectedProfile = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.exitLaunch = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.PfadZusatz = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Pfadauswahl = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.PfadLS15 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Sprachenauswahl = new System.Windows.Forms.ComboBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.startLS = new System.Windows.Forms.Button();
            this.Copyright = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.version = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Unicode MS", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(348, 66);
            this.label1.TabIndex = 0;
            this.label1.Text = "Landwirtschafts-Simulator 15\r\nModordner-Verwalter";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(13, 79);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(347, 345);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.zusatz);
            this.tabPage1.Controls.Add(this.selectedProfile);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(339, 319);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Modordner-Auswahl";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // zusatz
            // 
            this.zusatz.AutoSize = true;
            this.zusatz.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zusatz.Location = new System.Drawing.Point(10, 287);
            this.zusatz.Name = "zusatz";
            this.zusatz.Size = new System.Drawing.Size(208, 20);
            this.zusatz.TabIndex = 6;
            this.zusatz.Text = "zusätzliches Programm starten";
            this.zusatz.UseVisualStyleBackColor = true;
            this.zusatz.CheckedChanged += new System.EventHandler(this.zusatz_CheckedChanged);
            // 
            // selectedProfile
            // 
            this.selectedProfile.AutoSize = true;
            this.selectedProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectedProfile.Location = new System.Drawing.Point(183, 126);
            this.selectedProfile.Name = "selectedProfile";
            this.selectedProfile.Size = new System.Drawing.Size(12, 16);
            this.selectedProfile.TabIndex = 4;
            this.selectedProfile.Text = "-";
            this.selectedProfile.Click += new System.EventHandler(this.selectedProfile_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(167, 19);
            this.label4.TabIndex = 3;
            this.label4.Text = "Ausgewähltes Profil:";
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(6, 88);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(326, 29);
            this.button3.TabIndex = 2;
            this.button3.Text = "Profil auswählen";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(7, 42);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(326, 29);
            this.button2.TabIndex = 1;
            this.button2.Text = "bestehendes Profil löschen";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(7, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(326, 29);
            this.button1.TabIndex = 0;
            this.button1.Text = "Neues Profil erstellen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.exitLaunch);
            this.tabPage2.Controls.Add(this.button4);
            this.tabPage2.Controls.Add(this.PfadZusatz);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.Pfadauswahl);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.PfadLS15);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.Sprachenauswahl);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(339, 319);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Einstellungen";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // exitLaunch
            // 
            this.exitLaunch.AutoSize = true;
            this.exitLaunch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exitLaunch.Location = new System.Drawing.Point(23, 293);
            this.exitLaunch.Name = "exitLaunch";
            this.exitLaunch.Size = new System.Drawing.Size(192, 20);
            this.exitLaunch.TabIndex = 8;
            this.exitLaunch.Text = "Beenden, wenn Spiel startet";
            this.exitLaunch.UseVisualStyleBackColor = true;
            this.exitLaunch.CheckedChanged += new System.EventHandler(this.exitLaunch_CheckedChanged);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(301, 142);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(32, 20);
            this.button4.TabIndex = 7;
            this.button4.Text = "...";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // PfadZusatz
            // 
            this.PfadZusatz.Location = new System.Drawing.Point(6, 142);
            this.PfadZusatz.Name = "PfadZusatz";
            this.PfadZusatz.Size = new System.Drawing.Size(288, 20);
            this.PfadZusatz.TabIndex = 6;
            this.PfadZusatz.TextChanged += new System.EventHandler(this.PfadZusatz_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(151, 16);
            this.label6.TabIndex = 5;
            this.label6.Text = "Zusätzliches Programm:";
            // 
            // Pfadauswahl
            // 
            this.Pfadauswahl.Location = new System.Drawing.Point(301, 79);
            this.Pfadauswahl.Name = "Pfadauswahl";
            this.Pfadauswahl.Size = new System.Drawing.Size(32, 20);
            this.Pfadauswahl.TabIndex = 4;
            this.Pfadauswahl.Text = "...";
            this.Pfadauswahl.UseVisualStyleBackColor = true;
            this.Pfadauswahl.Click += new System.EventHandler(this.Pfadauswahl_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(240, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Pfad zum LS15-Installationsverzeichnis:";
            // 
            // PfadLS15
            // 
            this.PfadLS15.Location = new System.Drawing.Point(6, 79);
            this.PfadLS15.Name = "PfadLS15";
            this.PfadLS15.Size = new System.Drawing.Size(288, 20);
            this.PfadLS15.TabIndex = 2;
            this.PfadLS15.Text = "C:/Program Files (x86)/Landwirtschafts Simulator 2015";
            this.PfadLS15.TextChanged += new System.EventHandler(this.PfadLS15_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Rounded MT Bold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Sprache:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // Sprachenauswahl
            // 
            this.Sprachenauswahl.FormattingEnabled = true;
            this.Sprachenauswahl.Items.AddRange(new object[] {
            "Deutsch",
            "English"});
            this.Sprachenauswahl.Location = new System.Drawing.Point(195, 16);
            this.Sprachenauswahl.Name = "Sprachenauswahl";
            this.Sprachenauswahl.Size = new System.Drawing.Size(121, 21);
            this.Sprachenauswahl.TabIndex = 0;
            this.Sprachenauswahl.SelectedIndexChanged += new System.EventHandler(this.Sprachenauswahl_SelectedIndexChanged);
            // 
            // startLS
            // 
            this.startLS.Font = new System.Drawing.Font("Arial Unicode MS", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startLS.Location = new System.Drawing.Point(12, 430);
            this.startLS.Name = "startLS";
            this.startLS.Size = new System.Drawing.Size(343, 74);
            this.startLS.TabIndex = 2;
            this.startLS.Text = "Landwirtschafts-Simulator \r\nstarten!";
            this.startLS.UseVisualStyleBackColor = true;
            this.startLS.Click += new System.EventHandler(this.startLS_Click);
            // 
            // Copyright
            // 
            this.Copyright.AutoSize = true;
            this.Copyright.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Copyright.Location = new System.Drawing.Point(229, 516);
            this.Copyright.Name = "Copyright";
            this.Copyright.Size = new System.Drawing.Size(147, 14);
            this.Copyright.TabIndex = 3;
            this.Copyright.Text = "Copyright © PrivaVia, 2015";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // version
            // 
            this.version.AutoSize = true;
            this.version.Location = new System.Drawing.Point(0, 516);
            this.version.Name = "version";
            this.version.Size = new System.Drawing.Size(69, 13);
            this.version.TabIndex = 4;
            this.version.Text = "Version 1.2.1";
            this.version.Click += new System.EventHandler(this.version_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(195, 301);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = " .";
            // 
            // LS15Verwalter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 529);
            this.Controls.Add(this.version);
            this.Controls.Add(this.Copyright);
            this.Controls.Add(this.startLS);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LS15Verwalter";
            this.Text = "LS15 Modordner-Verwalter";
            this.Load += new System.EventHandler(this.LS15Verwalter_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
