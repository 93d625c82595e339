/*
 * An example of the update check of MineTec.UpdateBLL, doing its caller's part and no more: it asks the main
 * service (App.config's MineTecMainDomain) for the update manifest and lists the files of the given program folder
 * that need an update. Applying an update needs the updater program, which is not in the repository.
 * Usage: mono MineTec.UpdateCheck.exe <program folder>
 */
using System;
using MineTec.ShellBLL;
using MineTec.UpdateBLL.Manager;
using MineTec.UpdateBLL.Model;

namespace MineTec.UpdateCheck
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: MineTec.UpdateCheck.exe <program folder>");
                return 2;
            }

            // UpdateManager compares the manifest with the files under the current directory, as the updater ran beside the program
            Environment.CurrentDirectory = args[0];

            UpdateInfo manifest = UpdateManager.Instance.RequestUpdateManifest();
            if (manifest == null)
            {
                Console.WriteLine("No update manifest: the main service {0} can't be reached.", ShellBllGlobal.GetMainServiceDomain());
                return 1;
            }

            UpdateInfo update = UpdateManager.Instance.AnalyzeUpdateFiles(manifest);
            Console.WriteLine("Version {0}: {1} of {2} files need an update in {3}", manifest.MainVersion, update.Files.Count, manifest.Files.Count, Environment.CurrentDirectory);
            foreach (UpdateFileInfo file in update.Files)
            {
                Console.WriteLine("  {0}{1} {2}", file.Path, file.Filename, file.Version);
            }
            return 0;
        }
    }
}
