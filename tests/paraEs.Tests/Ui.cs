using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using paraset1;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the program's forms as a user would: their own handlers, dialogs answered, message boxes closed.</summary>
static class Ui
{
    /// <summary>
    /// NonPublic is needed: the handlers and controls reached here are private.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    static readonly string stubs;

    /// <summary>Makes fast-dm's stand-ins reachable from the working folder, as start.sh does.</summary>
    static Ui()
    {
        string root = Directory.GetCurrentDirectory();
        while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root);
        stubs = Path.Combine(root, "stubs");
        Run(Path.Combine(stubs, "fastdm", "link"), "");
    }

    static void Run(string file, string arguments)
    {
        // The exit code is not read, so a failed Rscript shows up later when Open finds no .dat.
        using (Process p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }))
        {
            p.WaitForExit();
        }
    }

    /// <summary>Writes trials that RWiener's rwiener draws (seed 1) as a .dat; rows is an R expression of
    /// w(n, a, t0, zr, v[, condition]) calls, rbind-ed where there are several.</summary>
    public static string Rwiener(string dat, string rows)
    {
        // set.seed(1) gives the same trials every run. w writes any condition first, then 1 for
        // the upper boundary or 0, then the time rounded to 3 decimals.
        Run("Rscript", "-e \"library(RWiener); set.seed(1); "
            + "w <- function(n, a, t0, zr, v, ...) { d <- rwiener(n, a, t0, zr, v); "
            + "cbind(..., ifelse(d$resp == 'upper', 1, 0), round(d$q, 3)) }; "
            + "write.table(" + rows + ", '" + dat + "', row.names = FALSE, col.names = FALSE, quote = FALSE)\"");
        return dat;
    }

    public static T Get<T>(object o, string name)
    {
        // There is no end check: a wrong name walks past object and throws NullReferenceException.
        // Base types are searched because GetField does not return inherited private fields.
        for (Type t = o.GetType(); ; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, Any);
            if (f != null) return (T)f.GetValue(o);
        }
    }

    public static object Call(object o, string method, params object[] args)
    {
        // With no args, a handler gets (null, EventArgs.Empty), as from a click.
        return o.GetType().GetMethod(method, Any).Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
    }

    /// <summary>Runs act, closing each message box it shows; returns their texts.</summary>
    public static List<string> Messages(Action act)
    {
        var texts = new List<string>();
        // Ticks still fire while a message box runs its modal loop, so boxes are read and closed
        // from inside act. Every box in the process is taken, which is why tests run one at a
        // time.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Copied first, since closing removes forms from OpenForms.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                texts.Add(Get<string>(box, "msgbox_text"));
                box.Close();
            }
        };
        timer.Start();
        try { act(); } finally { timer.Stop(); }
        return texts;
    }

    /// <summary>Closes every window that a test opened.</summary>
    public static void CloseAll()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
    }

    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "paraEs_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // The trailing separator lets callers append file names by plain concatenation.
        return dir + Path.DirectorySeparatorChar;
    }

    /// <summary>Opens the main window and picks a data file through ファイル選択's dialog.</summary>
    public static frmMain Open(string datPath)
    {
        if (!File.Exists(datPath)) throw new FileNotFoundException(datPath);
        var main = new frmMain();
        main.Show();
        var dialog = Get<OpenFileDialog>(main, "ofdDataFile");
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Waits until the dialog's window shows, then stops so the path is entered once.
            if (!Get<Form>(dialog, "form").Visible) return;
            timer.Stop();
            Get<ComboBox>(dialog, "fileNameComboBox").Text = datPath;
            Get<Button>(dialog, "openSaveButton").PerformClick();
        };
        timer.Start();
        Call(main, "btnLoad_Click");
        return main;
    }

    /// <summary>Sets a parameter as the user does: its state, then its value box.</summary>
    public static param Param(frmMain main, string name, string state, string value = "")
    {
        var p = Get<param>(main, "param_" + name);
        Get<ComboBox>(p, "cbState").SelectedItem = state;
        // value defaults to empty, so a call without one also clears the box.
        Get<TextBox>(p, "tbValue").Text = value;
        return p;
    }
}
