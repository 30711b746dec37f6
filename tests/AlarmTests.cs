/*
 * Tests of when the alarm sounds, counted as the non-empty eggtimer-sound.raw* files in the
 * current folder. The alarm sounds once when the countdown reaches zero and again about every five
 * seconds, once on the first tick when started at zero, and no more after added time, Stop or
 * Reset.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

/// <summary>
/// The sound device's stand-in (stubs/asound.conf, through ALSA_CONFIG_PATH) writes each sound
/// played to a file of its own, eggtimer-sound.raw*, in the current folder.
/// </summary>
public class AlarmTests {
    static int Sounded() {
        return Directory.GetFiles(".", "eggtimer-sound.raw*").Count(file => new FileInfo(file).Length > 0);
    }

    static RunningTimer StartTimer() {
        // Clears the sounds of earlier tests so that each count starts at zero.
        foreach (string file in Directory.GetFiles(".", "eggtimer-sound.raw*"))
            File.Delete(file);
        return new RunningTimer();
    }

    [Fact]
    public void AlarmSoundsWhenTheCountdownRunsOutAndEveryFiveSeconds() {
        using (RunningTimer timer = StartTimer()) {
            // Two seconds on the clock, so the countdown reaches zero well within the four seconds
            // waited.
            timer.Click("plussecond", "plussecond", "start");
            Assert.True(RunningTimer.WaitFor(() => timer.Time == "000:00", 4000));
            Assert.True(RunningTimer.WaitFor(() => Sounded() == 1, 3000), "the alarm did not sound");
            Stopwatch watch = Stopwatch.StartNew();
            Assert.True(RunningTimer.WaitFor(() => Sounded() == 2, 8000), "the alarm did not sound again");
            // Measured from when the first sound was seen, with room for the polling and the timer
            // around five seconds.
            Assert.InRange(watch.ElapsedMilliseconds, 4000, 7000);
        }
    }

    [Fact]
    public void StartAtZeroSoundsOnTheFirstTick() {
        using (RunningTimer timer = StartTimer()) {
            timer.Click("start");
            Assert.True(RunningTimer.WaitFor(() => Sounded() == 1, 3000), "the alarm did not sound");
        }
    }

    [Fact]
    public void AddedTimeStopAndResetTurnTheAlarmOff() {
        using (RunningTimer timer = StartTimer()) {
            foreach (string off in new[] { "plussecond", "stop", "resetbut" }) {
                int sounded = Sounded();
                timer.Click("resetbut", "start");
                Assert.True(RunningTimer.WaitFor(() => Sounded() == sounded + 1, 3000), "the alarm did not sound");
                timer.Click(off);
                // Longer than the five seconds between sounds, so an alarm still on would have
                // added a file.
                Thread.Sleep(6000);
                Assert.Equal(sounded + 1, Sounded());
            }
        }
    }
}
