using MineTec.UpdateBLL.Manager;
using MineTec.UpdateBLL.Model;
using Xunit;

namespace MineTec.Tests.Shell
{
    /// <summary>
    /// The update check: the manifest that the main service's GetVersion answers (the stand-in's seeded one), compared
    /// with the files beside the program (the tests' output folder).
    /// </summary>
    [Collection("ShellBllGlobal")]
    public class UpdateManagerTests
    {
        [Fact]
        public void ManifestFromTheMainServiceReportsWhichFilesNeedAnUpdate()
        {
            StandIn.Start();

            UpdateInfo manifest = UpdateManager.Instance.RequestUpdateManifest();

            Assert.Equal("1.0.0.1", manifest.MainVersion);
            // The newer program file needs an update; the library at the local version doesn't.
            Assert.Equal(new[] { "MineTec.CommunicationModule.exe" },
                UpdateManager.Instance.AnalyzeUpdateFiles(manifest).Files.ConvertAll(f => f.Filename));
        }
    }
}
