/*
 * Tests of the About form, opened each time through the About menu of a program that RunningTimer
 * starts on its own thread. They check that the form opens again after it was closed, that its one
 * button runs a program named iexplore.exe found on PATH, and that resizing the form puts the main
 * form's bar back in its place.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

public class AboutTests {
    [Fact]
    public void AboutOpensAgainAfterItWasClosed() {
        using (RunningTimer timer = new RunningTimer()) {
            timer.Menu("About");
            CEnhancedForm about = RunningTimer.Form("__main_aboutprog");
            Assert.True(timer.On(() => about.Visible));
            Assert.Equal(6, timer.On(() => about.Controls.Count));
            // The form is not the main form and the program is not quitting, so its closing
            // handler cancels the close and only hides it.
            timer.Do(() => about.Close());
            Assert.False(timer.On(() => about.Visible));
            // The second About must show the same hidden form again.
            timer.Menu("About");
            Assert.True(timer.On(() => about.Visible));
        }
    }

    [Fact]
    public void WebAddressButtonStartsTheBrowserWithTheAddress() {
        // A browser of the test's own on PATH, that writes down what it was asked to open.
        string folder = Path.Combine(Path.GetTempPath(), "eggtimer-browser");
        Directory.CreateDirectory(folder);
        string asked = Path.Combine(folder, "asked");
        // An answer left by an earlier run would pass the test without the button doing anything.
        File.Delete(asked);
        File.WriteAllText(Path.Combine(folder, "iexplore.exe"), "#!/bin/sh\necho \"$@\" > '" + asked + "'\n");
        Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
        System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "iexplore.exe")).WaitForExit();
        using (RunningTimer timer = new RunningTimer()) {
            timer.Menu("About");
            CEnhancedForm about = RunningTimer.Form("__main_aboutprog");
            timer.Do(() => about.Controls.OfType<CEnhancedButton>().Single().PerformClick());
            // Waits for text, not only the file, since the script may have made the file before
            // writing to it.
            Assert.True(RunningTimer.WaitFor(() => File.Exists(asked) && File.ReadAllText(asked) != "", 5000), "the browser did not start");
            Assert.Equal("http://www.coenbralanor.example\n", File.ReadAllText(asked));
        }
    }

    [Fact]
    public void ResizingTheAboutFormPutsTheBottomBarBack() {
        using (RunningTimer timer = new RunningTimer()) {
            Label bar = timer.Label("__main_labelbalk");
            timer.Do(() => bar.Top = 0);
            timer.Menu("About");
            CEnhancedForm about = RunningTimer.Form("__main_aboutprog");
            timer.Do(() => about.Height -= 10);
            Assert.Equal(Screen.PrimaryScreen.Bounds.Height - 72, timer.On(() => bar.Top));
        }
    }
}
