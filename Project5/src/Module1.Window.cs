/*
 * Holds the window's option fields and keeps four of them in settings.txt under Documents\dorviVan
 * as key=value lines; loadSettings and saveSettings use the same four keys. communityFolder reads
 * an installed-packages path from a given settings file.
 */
using System;
using System.IO;

/// <summary>
/// The window's state and its files in the documents folder: path.txt, path2024.txt (read by the
/// uninstall step) and settings.txt.
/// </summary>
internal partial class Module1
{
	internal static bool steamFound;

	internal static bool storeFound;

	internal static sbyte detectedVersions;

	internal static int autoStarted;

	internal static int autoStart;

	internal static int efisTabActive;

	internal static int minimized;

	internal static int agj;

	internal static int aof;

	internal static int age;

	internal static int aix;

	internal static int fcuOption;

	internal static int efisOption;

	internal static string addonFolder = "dorviVan_WASM_V2.0.7";

	internal static string docFolder()
	{
		return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "dorviVan");
	}

	/// <summary>
	/// The Community folder under a settings file's InstalledPackagesPath, or null.
	/// </summary>
	internal static string communityFolder(string userCfg)
	{
		bool flag = File.Exists(userCfg);
		if (flag)
		{
			foreach (string text in File.ReadAllLines(userCfg))
			{
				bool flag2 = text.StartsWith("InstalledPackagesPath");
				if (flag2)
				{
					// Takes the first matching line and removes the key, the spaces and the
					// quotes: InstalledPackagesPath "D:\Sim" gives D:\Sim\Community.
					return text.Substring("InstalledPackagesPath".Length).Trim().Trim('"') + "\\Community";
				}
			}
		}
		return null;
	}

	internal static void loadSettings()
	{
		string path = Path.Combine(Module1.docFolder(), "settings.txt");
		bool flag = File.Exists(path);
		if (flag)
		{
			foreach (string text in File.ReadAllLines(path))
			{
				string[] array = text.Split('=');
				int num = 0;
				// Skips lines without exactly one '=', lines whose value is not an integer, and
				// unknown keys; a missing file leaves every field unchanged.
				bool flag2 = array.Length == 2 && int.TryParse(array[1], out num);
				if (flag2)
				{
					switch (array[0])
					{
					case "arp":
						Module1.fcuOption = num;
						break;
					case "aci":
						Module1.efisOption = num;
						break;
					case "atb":
						Module1.baroSide = num;
						break;
					case "apl":
						Module1.autoStart = num;
						break;
					}
				}
			}
		}
	}

	internal static void saveSettings()
	{
		// Creates the folder first, then rewrites the whole file with the four keys that
		// loadSettings reads.
		Directory.CreateDirectory(Module1.docFolder());
		File.WriteAllText(Path.Combine(Module1.docFolder(), "settings.txt"), string.Concat(new string[]
		{
			"arp=", Module1.fcuOption.ToString(), "\naci=", Module1.efisOption.ToString(), "\natb=", Module1.baroSide.ToString(), "\napl=", Module1.autoStart.ToString(), "\n"
		}));
	}
}
