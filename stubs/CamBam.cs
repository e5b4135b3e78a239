// Stand-in for the CAD/CAM host. Main takes the drawing, its G-code file and the plug-in DLL.
using CamBam.CAD;
using CamBam.UI;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace CamBam.CAD
{
    public class CADFile
    {
        public string Filename;
        public MachiningOptions MachiningOptions = new MachiningOptions();
    }

    public class MachiningOptions
    {
        public string OutFile;
    }
}

namespace CamBam.UI
{
    public class CamBamUI
    {
        public Menus Menus = new Menus();
        public CADView ActiveView = new CADView();
    }

    public class Menus
    {
        public ToolStripMenuItem mnuTools = new ToolStripMenuItem("Tools");
    }

    public class CADView
    {
        public CADFile CADFile = new CADFile();
    }
}

namespace CamBam
{
    public class FileUtils
    {
        public static string GetFullPath(CADFile file, string path)
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file.Filename), path));
        }
    }

    public class ThisApplication
    {
        public static void AddLogMessage(string message)
        {
            Console.WriteLine(message);
        }

        public static void Main(string[] args)
        {
            CamBamUI ui = new CamBamUI();
            ui.ActiveView.CADFile.Filename = args[0];
            ui.ActiveView.CADFile.MachiningOptions.OutFile = args[1];
            foreach (Type type in Assembly.LoadFrom(args[2]).GetExportedTypes())
            {
                MethodInfo init = type.GetMethod("InitPlugin");
                if (init != null)
                {
                    init.Invoke(null, new object[] { ui });
                }
            }
            Application.Run(new Form { Controls = { new MenuStrip { Items = { ui.Menus.mnuTools } } } });
        }
    }
}
