using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using HCDatabaseEditor;

// The windows share static state (the access level, Application.OpenForms): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Opens the editor's windows as the program does and works their controls.</summary>
internal static class Ui
{
    public static string SampleFile()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdf");
        SampleDatabase.Write(path);
        return path;
    }

    public static dataBaseForm OpenMain(string path)
    {
        var main = new dataBaseForm(path);
        main.Show();
        Application.DoEvents();
        return main;
    }

    public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

    /// <summary>Clicks a button, or raises Click on the custom buttons that are not Buttons.</summary>
    public static void Click(Control root, string name)
    {
        Control control = Find<Control>(root, name);
        if (control is Button button)
            button.PerformClick();
        else
            Raise(control, "OnClick");
    }

    /// <summary>Raises an event as the control does, e.g. "OnLeave".</summary>
    public static void Raise(Control control, string method) =>
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null)
            .Invoke(control, new object[] { EventArgs.Empty });

    public static void Select(DataGridView grid, int row)
    {
        grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
    }

    public static T Last<T>() => Application.OpenForms.OfType<T>().Last();

    public static void CloseAll()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            form.Dispose();
        AccessLevel.AccessNumber = 0;
    }
}

/// <summary>
/// Answers, in order, each modal window (message box, file dialog, option form) that the code
/// under test opens, on that window's own thread.
/// </summary>
internal sealed class Answers : IDisposable
{
    private readonly ConcurrentQueue<Action<Form>> answers;
    private readonly Thread watcher;
    private volatile bool stop;

    public Answers(params Action<Form>[] answers)
    {
        this.answers = new ConcurrentQueue<Action<Form>>(answers);
        watcher = new Thread(Watch) { IsBackground = true };
        watcher.Start();
    }

    private void Watch()
    {
        var seen = new System.Collections.Generic.HashSet<Form>();
        while (!stop)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form.Modal && form.Visible && seen.Add(form) && answers.TryDequeue(out Action<Form> answer))
                {
                    form.BeginInvoke(answer, form);
                }
            }
            Thread.Sleep(50);
        }
    }

    public void Dispose()
    {
        stop = true;
        watcher.Join();
        Assert.True(answers.IsEmpty, "a window that was to be answered did not open");
    }

    public static Action<Form> Press(string text) => form =>
        form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();

    /// <summary>Types a path into a file dialog and saves (or presses the dialog's other button).</summary>
    public static Action<Form> SaveAs(string path, string button = "Save") => form =>
    {
        form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        Press(button)(form);
    };

    /// <summary>Checks an option of one of the editor's option forms and presses its OK.</summary>
    public static Action<Form> Choose(string option) => form =>
    {
        Ui.Find<RadioButton>(form, option).Checked = true;
        Ui.Click(form, "btnOK");
    };
}
