// A stand-in for the Windows Installer host of RemoveFiles on this machine. It gives a new
// RemoveFiles the "doc" and "path" parameters and runs its after-uninstall step, which Mono's
// empty Installer.Uninstall never reaches.
// Usage: MONO_IOMAP=all mono UninstallHost.exe DOC_FOLDER PATH_FOLDER
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using remove_WASMfolder;

namespace UninstallHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Run(args[0], args[1]);
        }

        public static void Run(string doc, string path)
        {
            var installer = new RemoveFiles();
            installer.Context = new InstallContext();
            installer.Context.Parameters["doc"] = doc;
            installer.Context.Parameters["path"] = path;
            typeof(RemoveFiles)
                .GetMethod("OnAfterUninstall", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(installer, new object[] { new Hashtable() });
        }
    }
}
