// A stand-in for the Windows Installer host of RemoveFiles on this machine.
// Windows Installer is missing here and Mono's installutil neither runs an uninstall nor passes
// parameters, so this program plays the host's part: it gives a new RemoveFiles the "doc" and
// "path" parameters and runs its after-uninstall step.
// Usage: MONO_IOMAP=all mono UninstallHost.exe DOC_FOLDER PATH_FOLDER
using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using remove_WASMfolder;

namespace UninstallHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono UninstallHost.exe DOC_FOLDER PATH_FOLDER");
                return 2;
            }
            Run(args[0], args[1]);
            return 0;
        }

        public static void Run(string doc, string path)
        {
            var installer = new RemoveFiles();

            // The parameters are set directly: Mono's InstallContext command-line parser keeps a
            // leading "/" in the key and lowercases the value, which would change the folders.
            installer.Context = new InstallContext();
            installer.Context.Parameters["doc"] = doc;
            installer.Context.Parameters["path"] = path;

            // A host would call installer.Uninstall(savedState), which ends in OnAfterUninstall.
            // Mono's Installer.Uninstall is an empty stub that never gets there, so the
            // after-uninstall step itself is called, with an empty saved state.
            typeof(RemoveFiles)
                .GetMethod("OnAfterUninstall", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(installer, new object[] { new Hashtable() });
        }
    }
}
