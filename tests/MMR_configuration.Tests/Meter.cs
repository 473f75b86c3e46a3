using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MMR_configuration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A meter's two files made from the shipped schema in a temporary folder, and the control
/// opened on them in a shown form, used as a user uses it: by the controls' names.
/// </summary>
internal sealed class Meter : IDisposable
{
    public readonly string DataList;
    public readonly string InterfaceConfig;
    private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    private Form form;
    private Exception failure;

    public Meter()
    {
        Directory.CreateDirectory(folder);
        DataList = Create("dataList");
        InterfaceConfig = Create("interfaceConfig");
        Application.ThreadException += OnThreadException;
    }

    public MMR_Configuration_Control Control { get; private set; }

    private string Create(string name)
    {
        string file = Path.Combine(folder, name + ".db");
        Sql(file, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", name + ".sql")));
        return file;
    }

    private void OnThreadException(object sender, ThreadExceptionEventArgs e)
    {
        failure = failure ?? e.Exception;
    }

    /// <summary>
    /// Runs the statement with the values as @p0, @p1 and so on, and returns the first column of
    /// the first row.
    /// </summary>
    public static object Sql(string file, string sql, params object[] values)
    {
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + file))
        {
            connection.Open();
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return command.ExecuteScalar();
            }
        }
    }

    public MMR_Configuration_Control Open(string language, params string[] files)
    {
        Control = new MMR_Configuration_Control(files, language) { Dock = DockStyle.Fill };
        form = new Form { Width = 1200, Height = 700 };
        form.Controls.Add(Control);
        form.Show();
        Pump();
        return Control;
    }

    public T Find<T>(string name) where T : Control
    {
        return (T)Control.Controls.Find(name, true).Single();
    }

    public bool Has(string name)
    {
        return Control.Controls.Find(name, true).Length > 0;
    }

    public TreeView Tree
    {
        get { return Find<TreeView>("treeView"); }
    }

    /// <summary>
    /// Selects the node as a click on it does; the page it opens is then in the right panel.
    /// </summary>
    public void Select(string nodeKey)
    {
        Tree.SelectedNode = Tree.Nodes.Find(nodeKey, true).Single();
        Pump();
    }

    /// <summary>
    /// Opens the node's page while its table has no rows, where Edit and Delete must be off, and
    /// closes it again.
    /// </summary>
    public void AssertEmptyPageHasNothingToEdit(string nodeKey)
    {
        Open("EN", DataList);
        Select(nodeKey);
        Assert.False(Find<Button>("buttonEdit").Enabled);
        Assert.False(Find<Button>("buttonDelete").Enabled);
        Close();
    }

    public void Pump()
    {
        for (int i = 0; i < 5; i++)
        {
            Application.DoEvents();
        }
        Rethrow();
    }

    /// <summary>
    /// Pumps messages, so the page's timers run, until the condition holds or two seconds pass.
    /// </summary>
    public void WaitFor(Func<bool> condition)
    {
        DateTime end = DateTime.Now.AddSeconds(2);
        while (!condition() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Rethrow();
    }

    /// <summary>
    /// Once a form of type T shows, hands it to act; the click that opens the form comes next.
    /// </summary>
    public void WhenShown<T>(Action<T> act) where T : Form
    {
        WhenShown(act, f => true);
    }

    private void WhenShown<T>(Action<T> act, Func<T, bool> which) where T : Form
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            T shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && which(f));
            if (shown == null)
            {
                return;
            }
            timer.Dispose();
            try
            {
                act(shown);
                if (shown.DialogResult == DialogResult.None)
                {
                    throw new InvalidOperationException(typeof(T).Name + " was left open");
                }
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
                shown.Close();
            }
        };
        timer.Start();
    }

    /// <summary>
    /// Answers the next message box with Yes, as its Yes button does.
    /// </summary>
    public void AnswerYes()
    {
        WhenShown<Form>(box => box.DialogResult = DialogResult.Yes, f => f.GetType().Name == "MessageBoxForm");
    }

    public static T In<T>(Form dialog, string name) where T : Control
    {
        return (T)dialog.Controls.Find(name, true).Single();
    }

    private void Rethrow()
    {
        if (failure != null)
        {
            Exception ex = failure;
            failure = null;
            throw new InvalidOperationException("failed inside the message loop: " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Closing the form disposes the page, which closes its file.
    /// </summary>
    public void Close()
    {
        if (form != null)
        {
            form.Dispose();
            form = null;
            Pump();
        }
    }

    public void Dispose()
    {
        Close();
        Application.ThreadException -= OnThreadException;
        Directory.Delete(folder, true);
    }
}
