/*
 * Tests of the main window, each on a freshly started program driven through RunningTimer. They
 * check the start layout and menus, the plus buttons and their upper bound, the quick menu items,
 * counting down with Start, Stop and Reset, and that End closes every window and ends the
 * program's thread.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Xunit;

public class MainWindowTests {
    [Fact]
    public void StartShowsZeroBoldCentredWithBarAndMenus() {
        using (RunningTimer timer = new RunningTimer()) {
            Assert.Equal("000:00", timer.Time);
            foreach (string digit in new[] { "uur1", "uur2", "uur3", "sec1", "sec2" }) {
                // Each digit label must be bold and centred at the top.
                Label label = timer.Label("__main_" + digit);
                Assert.True(timer.On(() => label.Font.Bold));
                Assert.Equal(ContentAlignment.TopCenter, timer.On(() => label.TextAlign));
            }
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Label bar = timer.Label("__main_labelbalk");
            // The bar sits 72 pixels above the bottom of the screen-sized form and spans its whole
            // width.
            Assert.Equal(screen.Height - 72, timer.On(() => bar.Top));
            Assert.Equal(screen.Width, timer.On(() => bar.Width));
            Assert.Equal(new[] { "Menu", "About" }, timer.On(() => timer.main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray()));
            Assert.Equal(new[] { "Quick food", "Quick increase", "End" }, timer.On(() => timer.main.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray()));
        }
    }

    [Fact]
    public void PlusButtonsAddTimeUpTo999Minutes59Seconds() {
        using (RunningTimer timer = new RunningTimer()) {
            // One of each gives 60 + 1 = 61 minutes and 1 second; sixteen more hours would make
            // 1021 minutes, but the display stops at 999:59.
            timer.Click("plushour", "plusminute", "plussecond");
            Assert.Equal("061:01", timer.Time);
            for (int i = 0; i < 16; i++)
                timer.Click("plushour");
            Assert.Equal("999:59", timer.Time);
        }
    }

    [Fact]
    public void QuickIncreaseAddsTenSecondsAndTenMinutes() {
        using (RunningTimer timer = new RunningTimer()) {
            // Ten seconds, then ten minutes, adds up to 010:10.
            timer.Menu("Menu", "Quick increase", "+ 10 seconds");
            timer.Menu("Menu", "Quick increase", "+ 10 minutes");
            Assert.Equal("010:10", timer.Time);
        }
    }

    [Fact]
    public void QuickFoodSetsTimeAndHint() {
        using (RunningTimer timer = new RunningTimer()) {
            // The extra second shows that each quick food replaces the time rather than adding to
            // it, as 003:00 and not 003:01.
            timer.Click("plussecond");
            foreach (string[] food in new[] {
                    new[] { "Egg - soft", "003:00", "Egg - soft:" }, new[] { "Egg - hard", "005:00", "Egg - hard:" },
                    new[] { "Rice - fast boiling", "008:00", "Rice" }, new[] { "Potatoes", "020:00", "Potatoes:" },
                    new[] { "Asparagus", "035:00", "Asparagus:" }, new[] { "Brocolli", "010:00", "Brocolli:" } }) {
                timer.Menu("Menu", "Quick food", food[0]);
                Assert.Equal(food[1], timer.Time);
                Assert.StartsWith(food[2], timer.Hint);
                Assert.EndsWith("press 'Start' when water is boiling!", timer.Hint);
            }
            // Cauliflower has no sub: it leaves the time and the hint as they were.
            timer.Menu("Menu", "Quick food", "Cauliflower");
            // 010:00 is the time of the last item before it.
            Assert.Equal("010:00", timer.Time);
            Assert.StartsWith("Brocolli:", timer.Hint);
        }
    }

    [Fact]
    public void StartCountsDownStopPausesResetClears() {
        using (RunningTimer timer = new RunningTimer()) {
            timer.Menu("Menu", "Quick food", "Egg - soft");
            timer.Click("start");
            // Two seconds counted down from 003:00.
            Assert.True(RunningTimer.WaitFor(() => timer.Time == "002:58", 5000));
            timer.Click("stop");
            string stopped = timer.Time;
            // After Stop, more than a second goes by without the time changing.
            Thread.Sleep(1500);
            Assert.Equal(stopped, timer.Time);
            timer.Click("start");
            Assert.True(RunningTimer.WaitFor(() => timer.Time != stopped, 3000));
            timer.Click("resetbut");
            Assert.Equal("000:00", timer.Time);
            Assert.Equal("", timer.Hint);
            // Reset has stopped the countdown: added time stays.
            timer.Click("plusminute");
            // Had the countdown still been running, the minute would have dropped below 001:00 by
            // now.
            Thread.Sleep(1500);
            Assert.Equal("001:00", timer.Time);
        }
    }

    [Fact]
    public void EndClosesEveryWindowAndEndsTheProgram() {
        using (RunningTimer timer = new RunningTimer()) {
            timer.Menu("About");
            Form about = RunningTimer.Form("__main_aboutprog");
            timer.Menu("Menu", "End");
            // The program's thread returning shows that the message loop has ended.
            Assert.True(timer.Ended(5000));
            Assert.True(timer.main.IsDisposed);
            // The About form was opened, so it was only hidden, yet End disposes it as well.
            Assert.True(about.IsDisposed);
        }
    }
}
