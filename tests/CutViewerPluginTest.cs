/*
 * Sets up a drawing folder holding a small G-code file, registers the plug-in, clicks its first
 * Tools menu entry and checks the log that results.
 */
using CamBam.UI;
using NUnit.Framework;
using System.IO;
using System.Threading;

namespace CutViewer
{
    [TestFixture]
    public class CutViewerPluginTest
    {
        [Test]
        public void ClickSimulatesTheDrawingsOutputFile()
        {
            string folder = Path.GetFullPath("a drawing");
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + "/part 1.nc", "G0\nM30\n");
            string log = "CutViewer Mill/CutViewer_Mill.log";
            // Removing an old log keeps the wait below from passing on a previous run's output.
            File.Delete(log);
            CamBamUI ui = new CamBamUI();
            ui.ActiveView.CADFile.Filename = folder + "/part.cb";
            // The name is relative, and the expected log line holds it resolved against the
            // drawing's folder.
            ui.ActiveView.CADFile.MachiningOptions.OutFile = "part 1.nc";
            CutViewerPlugin.InitPlugin(ui);
            ui.Menus.mnuTools.DropDownItems[0].PerformClick();
            // SpinUntil's timeout result is ignored, so a log that never appears fails at the
            // assertion instead.
            SpinWait.SpinUntil(() => File.Exists(log) && new FileInfo(log).Length > 0, 5000);
            Assert.AreEqual("1 " + folder + "/part 1.nc 2\n", File.ReadAllText(log));
        }
    }
}
