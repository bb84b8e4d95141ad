using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LS15Modordner_Verwalter.Tests
{
	/// <summary>
	/// Each test runs in a new temporary working directory and finds the program's folder in the
	/// Documents folder ($HOME under Mono, which .ci/run points at a temporary folder) holding only
	/// the game's plain gameSettings.xml.
	/// </summary>
	public abstract class Helfer : IDisposable
	{
		private readonly string vorher = Environment.CurrentDirectory;
		protected readonly string Temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		protected readonly string Ordner = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015";

		protected Helfer()
		{
			Assert.StartsWith(Path.GetTempPath(), Ordner); //nie die echten Profile leeren
			if (Directory.Exists(Ordner))
			{
				Directory.Delete(Ordner, true);
			}
			Directory.CreateDirectory(Ordner);
			Directory.CreateDirectory(Temp);
			Environment.CurrentDirectory = Temp;
			File.WriteAllText(Ordner + "/gameSettings.xml", "<gameSettings><player name=\"Bauer\"/><modsDirectoryOverride active=\"false\" directory=\"\"/></gameSettings>");
		}

		public void Dispose()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			{
				f.Dispose();
			}
			Environment.CurrentDirectory = vorher;
			Directory.Delete(Temp, true);
		}

		protected void Profile(params string[] profile)
		{
			File.WriteAllText(Ordner + "/LS15Profiles.xml", "<profiles>" + string.Concat(profile) + "</profiles>");
		}

		protected static T Feld<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>A click as the user's: runs the handlers the form wired to the control.</summary>
		protected static void Klick(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		protected static void Warte(Func<bool> bedingung)
		{
			Stopwatch uhr = Stopwatch.StartNew();
			while (!bedingung() && uhr.ElapsedMilliseconds < 15000)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Assert.True(bedingung());
		}

		/// <summary>
		/// Runs oeffnen, which may show a modal window, and hands that window to bedienen, which
		/// must close it. Returns whether a window was shown.
		/// </summary>
		protected static bool MitDialog(Action oeffnen, Action<Form> bedienen)
		{
			List<Form> offen = Application.OpenForms.Cast<Form>().ToList();
			Exception fehler = null;
			bool gezeigt = false;
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !offen.Contains(f));
				if (dialog == null) return;
				timer.Stop();
				gezeigt = true;
				try { bedienen(dialog); }
				catch (Exception ex) { fehler = ex; dialog.Close(); }
			};
			timer.Start();
			oeffnen();
			timer.Dispose();
			if (fehler != null) throw new Exception("im Dialog", fehler);
			return gezeigt;
		}
	}
}
