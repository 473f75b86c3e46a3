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
        form.Controls.Add(new MMR_Configuration_Control(args.Take(args.Length - 1).ToArray(), args.Last()) { Dock = DockStyle.Fill });
        Application.Run(form);
    }
}
