/*
 * Runs the uninstall step of RemoveFiles through UninstallHost.Program.Run in a fresh temp folder
 * per test, with the doc and path parameters set to that folder's two subfolders. Each test lays
 * out Community folders, saves their paths in path.txt or path2024.txt under either dorviVan
 * folder, and checks which add-on folders are removed and which stay.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
	// RemoveFiles through the UninstallHost stand-in (MONO_IOMAP=all for its backslash paths).
	public class RemoveFilesTests : IDisposable
	{
		/// <summary>
		/// Each instance gets a new GUID, and xUnit makes one instance per test, so tests share no
		/// files.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), "RemoveFilesTests-" + Guid.NewGuid().ToString("N"));

		public RemoveFilesTests()
		{
			Directory.CreateDirectory(Path.Combine(root, "doc", "dorviVan"));
			Directory.CreateDirectory(Path.Combine(root, "path", "dorviVan"));
		}

		public void Dispose()
		{
			Directory.Delete(root, true);
		}

		private string Make(string relative)
		{
			return Directory.CreateDirectory(Path.Combine(root, relative)).FullName;
		}

		private void Save(string relativeFile, string folder)
		{
			// The path is saved with a trailing newline, which the uninstall step has to cope
			// with.
			File.WriteAllText(Path.Combine(root, relativeFile), folder + Environment.NewLine);
		}

		private void RunUninstall()
		{
			UninstallHost.Program.Run(Path.Combine(root, "doc"), Path.Combine(root, "path"));
		}

		[Fact]
		public void Removes_listed_versions_from_saved_folder_and_keeps_others()
		{
			string community = Make("Community");
			// Every dorviVan_WASM_V folder goes, with or without files in it and whatever its
			// version; other-addon stays.
			File.WriteAllText(Path.Combine(Make("Community/dorviVan_WASM_V2.0.7"), "layout.json"), "{}");
			Make("Community/dorviVan_WASM_V1.0.9");
			Make("Community/dorviVan_WASM_V1.0");
			Make("Community/other-addon");
			Save("doc/dorviVan/path.txt", community);

			RunUninstall();

			Assert.False(Directory.Exists(Path.Combine(community, "dorviVan_WASM_V2.0.7")));
			Assert.False(Directory.Exists(Path.Combine(community, "dorviVan_WASM_V1.0.9")));
			Assert.False(Directory.Exists(Path.Combine(community, "dorviVan_WASM_V1.0")));
			Assert.True(Directory.Exists(Path.Combine(community, "other-addon")));
		}

		[Fact]
		public void Store_install_also_removes_lowercase_copies_under_LocalState()
		{
			string community = Make("LocalCache/Packages/Community");
			Make("LocalCache/Packages/Community/dorviVan_WASM_V2.0.1");
			string packages = Make("LocalState/packages");
			File.WriteAllText(Path.Combine(Make("LocalState/packages/dorvivan_wasm_v2.0.7"), "layout.json"), "{}");
			Make("LocalState/packages/dorvivan_wasm_v1.0");
			Make("LocalState/packages/other-addon");
			// Saved with backslashes, which resolve under MONO_IOMAP=all; from this layout the
			// step also removes the lowercase folders under the LocalState/packages folder beside
			// it.
			Save("doc/dorviVan/path.txt", root + "\\LocalCache\\Packages\\Community");

			RunUninstall();

			Assert.False(Directory.Exists(Path.Combine(community, "dorviVan_WASM_V2.0.1")));
			Assert.False(Directory.Exists(Path.Combine(packages, "dorvivan_wasm_v2.0.7")));
			Assert.False(Directory.Exists(Path.Combine(packages, "dorvivan_wasm_v1.0")));
			Assert.True(Directory.Exists(Path.Combine(packages, "other-addon")));
		}

		[Fact]
		public void Files_for_2024_and_under_path_parameter_get_the_same_cleanup()
		{
			// One folder per path file: the 2024 file under doc, and both files under path.
			string[] savedFiles = { "doc/dorviVan/path2024.txt", "path/dorviVan/path.txt", "path/dorviVan/path2024.txt" };
			string[] communities = new string[savedFiles.Length];
			for (int i = 0; i < savedFiles.Length; i++)
			{
				communities[i] = Make("Community" + i);
				Make("Community" + i + "/dorviVan_WASM_V2.0.3");
				Make("Community" + i + "/other-addon");
				Save(savedFiles[i], communities[i]);
			}

			RunUninstall();

			foreach (string community in communities)
			{
				Assert.False(Directory.Exists(Path.Combine(community, "dorviVan_WASM_V2.0.3")), community);
				Assert.True(Directory.Exists(Path.Combine(community, "other-addon")), community);
			}
		}

		[Fact]
		public void Without_saved_path_files_nothing_is_removed()
		{
			string addon = Make("Community/dorviVan_WASM_V2.0.7");

			// With no path files, the step must not throw and must leave the add-on folder alone.
			Exception error = Record.Exception(() => RunUninstall());

			Assert.Null(error);
			Assert.True(Directory.Exists(addon));
		}
	}
}
