using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program as Main starts it, on an STA thread of its own; every action runs on that thread.
/// </summary>
class RunningTimer : IDisposable {
    public readonly Thread thread;
    public CEnhancedForm main;

    public RunningTimer() {
        thread = new Thread(() => new b4p(new string[0]));
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        Assert.True(WaitFor(() => (main = Form("__main_form1")) != null && main.Visible, 10000), "the main window did not show");
    }

    public static bool WaitFor(Func<bool> done, int milliseconds) {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done()) {
            if (watch.ElapsedMilliseconds > milliseconds)
                return false;
            Thread.Sleep(50);
        }
        return true;
    }

    public static CEnhancedForm Form(string name) {
        try {
            return Application.OpenForms.OfType<CEnhancedForm>().FirstOrDefault(f => f.name == name);
        } catch (InvalidOperationException) {
            return null;
        }
    }

    /// <summary>Runs f on the program's thread; an error box left open there fails the test.</summary>
    public T On<T>(Func<T> f) {
        if (!main.InvokeRequired)
            return f();
        IAsyncResult done = main.BeginInvoke(f);
        Assert.True(done.AsyncWaitHandle.WaitOne(10000), "the program did not answer");
        return (T) main.EndInvoke(done);
    }

    public void Do(Action action) {
        On(() => { action(); return 0; });
    }

    public CEnhancedLabel Label(string name) {
        return On(() => main.Controls.OfType<CEnhancedLabel>().Single(l => l.name == name));
    }

    /// <summary>The five digit labels, as "mmm:ss".</summary>
    public string Time {
        get {
            return On(() => Label("__main_uur1").Text + Label("__main_uur2").Text + Label("__main_uur3").Text
                + ":" + Label("__main_sec1").Text + Label("__main_sec2").Text);
        }
    }

    public string Hint {
        get { return On(() => Label("__main_comment").Text); }
    }

    public void Click(params string[] buttons) {
        foreach (string button in buttons)
            Do(() => main.Controls.OfType<CEnhancedButton>().Single(b => b.name == "__main_" + button).PerformClick());
    }

    /// <summary>Clicks the menu item at the end of the path of menu texts.</summary>
    public void Menu(params string[] path) {
        Do(() => {
            Menu items = main.Menu;
            MenuItem item = null;
            foreach (string text in path) {
                item = items.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
                items = item;
            }
            item.PerformClick();
        });
    }

    public bool Ended(int milliseconds) {
        return thread.Join(milliseconds);
    }

    /// <summary>Closes the program; a test that fails with an error box open leaves it.</summary>
    public void Dispose() {
        if (thread.IsAlive && !main.IsDisposed)
            main.BeginInvoke(new Action(main.Close));
        thread.Join(10000);
    }
}
