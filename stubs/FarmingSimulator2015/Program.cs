// Stand-in for the game FarmingSimulator2015.exe, a host program that is not rebuilt here.
// Started, it reads gameSettings.xml from the folder the manager uses (My Games/FarmingSimulator2015
// in the Documents folder, which is $HOME under Mono), takes the mods folder the game would load,
// appends that folder and the names of the .zip files in it to log.txt beside gameSettings.xml,
// and exits.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

static class Program
{
	static void Main()
	{
		string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/My Games/FarmingSimulator2015/";
		XElement modsOverride = XDocument.Load(folder + "gameSettings.xml").Root.Element("modsDirectoryOverride");
		string mods = folder + "mods";
		if (modsOverride != null && (string)modsOverride.Attribute("active") == "true")
		{
			mods = (string)modsOverride.Attribute("directory");
		}
		string[] zips = Directory.Exists(mods) ? Directory.GetFiles(mods, "*.zip").Select(Path.GetFileName).OrderBy(n => n).ToArray() : new string[0];
		File.AppendAllText(folder + "log.txt", "mods: " + mods + Environment.NewLine
			+ string.Concat(zips.Select(z => "  " + z + Environment.NewLine)));
	}
}
