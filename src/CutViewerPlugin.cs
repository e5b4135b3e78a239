/*
 * Adds a Tools menu item to CamBam that opens the active drawing's machining output file in
 * CutViewer Mill, logging any failure.
 */
using CamBam.CAD;
using CamBam.UI;
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace CutViewer
{
    public class CutViewerPlugin
    {
        /// <summary>
        /// Set by InitPlugin; the click handler reads the active view through it.
        /// </summary>
        private static CamBamUI _cbui;
        public static void InitPlugin(CamBamUI ui)
        {
            _cbui = ui;
            ToolStripMenuItem cvMenu = new ToolStripMenuItem();
            cvMenu.Text = "Simulate with CutViewer";
            cvMenu.Click += new EventHandler(Simulate_Click);
            ui.Menus.mnuTools.DropDownItems.Add(cvMenu);
        }

        static void Simulate_Click(object sender, EventArgs e)
        {
            try
            {
                string cbOutputFile = CamBam.FileUtils.GetFullPath(_cbui.ActiveView.CADFile, _cbui.ActiveView.CADFile.MachiningOptions.OutFile);
                // Quoted so a path with spaces stays one argument.
                string arguments = "\"" + cbOutputFile + "\"";
                string workingDir = Environment.ExpandEnvironmentVariables("%ProgramFiles%\\CutViewer Mill\\");
                // Falls back to the x86 Program Files folder; if the executable is missing there
                // too, Process.Start throws and the catch logs it.
                if (!Directory.Exists(workingDir))
                {
                    workingDir = Environment.ExpandEnvironmentVariables("%ProgramFiles(x86)%\\CutViewer Mill\\");
                }
                // Only the returned Process handle is disposed, not the running viewer.
                Process.Start(new ProcessStartInfo(workingDir + "CutViewer_Mill.exe", arguments) { WorkingDirectory = workingDir })?.Dispose();
            }
            catch (Exception ex)
            {
                CamBam.ThisApplication.AddLogMessage(ex.Message);
            }
        }
    }
}
