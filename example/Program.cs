using System;
using System.Linq;
using System.Windows.Forms;
using MMR_configuration;

/// <summary>
/// The library's example host: Example.exe dataList.db interfaceConfig.db EN
/// </summary>
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Form form = new Form { Text = "MMR configuration", Width = 1200, Height = 600 };
        MMR_Configuration_Control control = new MMR_Configuration_Control(args.Take(args.Length - 1).ToArray(), args.Last()) { Dock = DockStyle.Fill };
        form.Controls.Add(control);
        // The open page saves and closes its file when disposed; doing it here, while the main loop
        // still runs, keeps its Application.DoEvents from taking the loop's quit under Mono.
        form.FormClosed += (sender, e) => control.Dispose();
        Application.Run(form);
    }
}
