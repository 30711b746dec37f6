/*
 * Runs a countdown kitchen timer. The constructor builds two forms with their buttons, labels,
 * timers and a nested menu, registers every handler in a name table, then starts the message loop.
 * The remaining time lives in one shared string field, var__main_tijd, which holds whole seconds
 * written with a fixed en-US culture. The preset menu items and the +1h/+1m/+1s and +10 entries
 * change that field and then call __main_timeonscreen, which splits it into five digit labels.
 * Start enables a one-second timer that counts down; at zero it hands over to a five-second timer
 * that plays a sound until the value changes or Stop or Reset disables it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Text;
using Dbasic.EnhancedControls;
using Dbasic;
using System.Threading;
using FormLib;

namespace Dbasic {
    /// <summary>
    /// Holds both the runtime support (comparison helpers, error dialog, shutdown) and the timer
    /// program's controls and handlers. Main creates one instance, and its constructor runs the
    /// whole program.
    /// </summary>
    public class b4p {
        public EnhancedControls.CEnhancedForm mainForm;
        public EnhancedControls.CEnhancedForm shownForm;
        public EnhancedControls.CEnhancedObject CEnhancedObject;
        public System.Collections.CaseInsensitiveComparer caseNotCompare;
        public System.Collections.Comparer caseCompare;
        public CCompareNumbers numbersCompare;
        public Color transColor = Color.Violet;
        public SolidBrush foreBrush = new SolidBrush(Color.Violet);
        /// <summary>
        /// Maps each handler's name to a del0 delegate. It is filled once in initialize, where
        /// Hashtable.Add throws on a name that is already present.
        /// </summary>
        public Hashtable htSubs = new Hashtable();
        /// <summary>
        /// Maps each control or library object name, e.g. "__main_start", to its instance.
        /// ShowError scans it for running timers, and CloseProgram closes, disposes and then clears
        /// everything in it.
        /// </summary>
        public CHtControls htControls = new CHtControls();
        public ASCIIEncoding ae = new ASCIIEncoding();
        /// <summary>
        /// Set once the program is shutting down, either by CloseProgram or by answering No in
        /// ShowError. While it is true, ShowError returns at once without a dialog, so errors
        /// raised during teardown bring up no more prompts.
        /// </summary>
        public bool quitFlag = false;
        private Other Other;
        private string[] localVars;
        public string dateFormat = "MM/dd/yyyy";
        public string timeFormat = "HH:mm";
        /// <summary>
        /// Folder of the running assembly, with any "file:" prefix removed in the constructor. The
        /// alarm sound file is looked up in it.
        /// </summary>
        public string b4pdir;
        static public string cPPC = "";
        /// <summary>
        /// Fixed en-US culture with user overrides turned off. Every Double.Parse and ToString of
        /// the time value uses it, so text written by one handler is parsed back the same way by
        /// the next, whatever the device's regional settings are.
        /// </summary>
        public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
        public Thread tdRunning;
        /// <summary>
        /// Scale factors used when placing the bottom bar: scaleY multiplies its 52-pixel offset,
        /// and fixX/fixY are divided out and multiplied back in in the same formula. All four start
        /// at 1 and are not changed in this class.
        /// </summary>
        public static double scaleX = 1;
        public static double scaleY = 1;
        public static double fixX = 1;
        public static double fixY = 1;
        public Exception lastError = null;
        static public bool autoScale = false;
        public string sender = "";
        /// <summary>
        /// Open streams keyed by name. CloseProgram casts each value to IStream and closes it
        /// before clearing the table, so anything stored here must implement IStream.
        /// </summary>
        public Hashtable htStreams = new Hashtable();
        private Random rnd = new Random();
        private string[] var__main_args;
        /// <summary>
        /// Remaining countdown in whole seconds, stored as text. Every parse site reads "" as 0,
        /// and _globals and Reset set it to "0".
        /// </summary>
        private string var__main_tijd = "";
        private EnhancedControls.CEnhancedForm __main_aboutprog;
        private EnhancedControls.CEnhancedButton __main_aboutbutton;
        private EnhancedControls.CEnhancedLabel __main_label5;
        private EnhancedControls.CEnhancedLabel __main_label4;
        private EnhancedControls.CEnhancedLabel __main_label3;
        private EnhancedControls.CEnhancedLabel __main_label2;
        private EnhancedControls.CEnhancedLabel __main_label1;
        private EnhancedControls.CEnhancedForm __main_form1;
        private EnhancedControls.CEnhancedLabel __main_comment;
        private EnhancedControls.CEnhancedLabel __main_labelbalk;
        private EnhancedControls.CEnhancedButton __main_stop;
        private EnhancedControls.CEnhancedButton __main_start;
        private EnhancedControls.CEnhancedButton __main_resetbut;
        private EnhancedControls.CEnhancedLabel __main_label7;
        private EnhancedControls.CEnhancedLabel __main_label6;
        private EnhancedControls.CEnhancedLabel __main_sec2;
        private EnhancedControls.CEnhancedLabel __main_sec1;
        private EnhancedControls.CEnhancedLabel __main_uur3;
        private EnhancedControls.CEnhancedLabel __main_uur2;
        private EnhancedControls.CEnhancedLabel __main_uur1;
        /// <summary>
        /// Alarm timer. Initialize gives it a 5000 ms interval and leaves it off; the countdown
        /// enables it when the time reaches zero, and each tick replays the sound.
        /// </summary>
        private EnhancedControls.CEnhancedTimer __main_timering;
        /// <summary>
        /// Countdown timer. Initialize gives it a 1000 ms interval, and Start enables it; each tick
        /// removes one second.
        /// </summary>
        private EnhancedControls.CEnhancedTimer __main_timerdown;
        private EnhancedControls.CEnhancedButton __main_plussecond;
        private EnhancedControls.CEnhancedButton __main_plusminute;
        private EnhancedControls.CEnhancedButton __main_plushour;
        private EnhancedControls.CEnhancedMenu __main_menu;
        private EnhancedControls.CEnhancedMenu __main_quickfood;
        private EnhancedControls.CEnhancedMenu __main_food1;
        private EnhancedControls.CEnhancedMenu __main_food2;
        private EnhancedControls.CEnhancedMenu __main_streep1;
        private EnhancedControls.CEnhancedMenu __main_food3;
        private EnhancedControls.CEnhancedMenu __main_food4;
        private EnhancedControls.CEnhancedMenu __main_streep2;
        private EnhancedControls.CEnhancedMenu __main_food5;
        private EnhancedControls.CEnhancedMenu __main_food6;
        private EnhancedControls.CEnhancedMenu __main_food7;
        private EnhancedControls.CEnhancedMenu __main_increase;
        private EnhancedControls.CEnhancedMenu __main_plus10sec;
        private EnhancedControls.CEnhancedMenu __main_plus10min;
        private EnhancedControls.CEnhancedMenu __main_einde;
        private EnhancedControls.CEnhancedMenu __main_about;
        /// <summary>
        /// Form helper object created in __main_app_start. __main_styles uses it to set text
        /// alignment and font style on controls it looks up by name.
        /// </summary>
        private FormLib.FormLib __main_flb;
        /// <summary>
        /// Object whose KeepAlive is called on every tick of both timers.
        /// </summary>
        private System.Hardware __main_hardware1;

        /// <summary>
        /// The constructor does all the work, including running the message loop, so Main returns
        /// only after the program ends or fails to load.
        /// </summary>
        static void Main(string[] args)  {
            new b4p(args);
        }

        /// <summary>
        /// Attaches a handler by name at run time. Controls implementing IEnhancedControl register
        /// it themselves; any other entry in htControls goes through CEnhancedObject together with
        /// its name. A name missing from htControls yields null, which is not IEnhancedControl, so
        /// it takes the second path.
        /// </summary>
        private void AddRuntimeEvent(string name, string eventName, string subName) {
            if (htControls[name] is IEnhancedControl)
                ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
            else
                CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
        }
        /// <summary>
        /// String equality that also treats "" and "0" as equal in either order, so an unset value
        /// matches zero. ("", "0") and ("0", "") give true, while ("0", "0.0") gives false because
        /// everything else is plain string comparison.
        /// </summary>
        public bool CompareEqual(string lSide, string rSide) {
            if (((lSide == "" && rSide == "0")) || ((lSide == "0" && rSide == "")))
                return true;
            return lSide == rSide;
        }
        /// <summary>
        /// Like CompareEqual, but only an empty left side matches "0": ("", "0") is true and ("0",
        /// "") is false. __main_timering_tick uses it so that a time of "" counts as zero.
        /// </summary>
        public bool LCompareEqual(string lSide, string rSide) {
            if (lSide == "" && rSide == "0")
                return true;
            return lSide == rSide;
        }
        /// <summary>
        /// Mirror of LCompareEqual: only ("0", "") gets the special case. ("", "0") falls through
        /// to ordinary string equality and is false.
        /// </summary>
        public bool RCompareEqual(string lSide, string rSide) {
            if (lSide == "0" && rSide == "")
                return true;
            return lSide == rSide;
        }
        /// <summary>
        /// Reports an exception from the named sub and asks whether to continue. Returns true when
        /// the program should stop, either because it is already quitting or because the user
        /// answered No, and false to go on. The cursor is reset first so the dialog does not appear
        /// under a busy cursor.
        /// </summary>
        public bool ShowError(Exception ex, string subName) {
            Cursor.Current = Cursors.Default;
            if (quitFlag)
                return true;
            // Running timers are paused while the modal dialog is open, so their ticks cannot run
            // more code or stack more dialogs meanwhile. arr remembers exactly which timers were
            // on, so only those restart afterwards and timers that were already off stay off.
            ArrayList arr = new ArrayList();
            object obj;
            foreach (DictionaryEntry de in htControls) {
                obj = de.Value;
                if (obj is System.Windows.Forms.Timer)
                    if (((System.Windows.Forms.Timer)obj).Enabled == true) {
                        ((System.Windows.Forms.Timer)obj).Enabled = false;
                        arr.Add(obj);
                    }
            }
            // Yes is the default button. Choosing No marks the program as quitting and closes
            // mainForm when one is set.
            if (System.Windows.Forms.MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.No) {
                quitFlag = true;
                if (mainForm != null)
                    mainForm.Close();
                return true;
            }
            else {
                // Continuing restores only the timers this call disabled.
                foreach (System.Windows.Forms.Timer t in arr)
                    t.Enabled = true;
                return false;
            }
        }
        /// <summary>
        /// Shuts the runtime down. It sets quitFlag first so ShowError stays silent during
        /// teardown, then empties the name table kept by CEnhancedObject, closes and forgets every
        /// stream, and walks htControls. Forms other than mainForm are closed and timers are
        /// stopped so no tick fires into disposed controls. Every IDisposable is disposed, and
        /// exceptions from Dispose are swallowed so one failing object does not stop the rest.
        /// </summary>
        public void CloseProgram() {
            quitFlag = true;
            shownForm = null;
            if (CEnhancedObject.htShemotAzamim != null)
                CEnhancedObject.htShemotAzamim.Clear();
            foreach (DictionaryEntry dict in htStreams)
                ((IStream)dict.Value).Close();
            htStreams.Clear();
            object obj;
            foreach (DictionaryEntry de in htControls) {
                obj = de.Value;
                if ((obj is Dbasic.EnhancedControls.CEnhancedForm) && obj != mainForm)
                    ((Dbasic.EnhancedControls.CEnhancedForm)obj).Close();
                else if (obj is System.Windows.Forms.Timer) 
                    ((System.Windows.Forms.Timer)obj).Enabled = false;
                try {
                    if (obj != null && obj is IDisposable)
                        ((IDisposable)obj).Dispose();
                } catch {}
            }
            // Only after every entry has been handled is the table cleared and a collection
            // forced, so the released controls are reclaimed now.
            htControls.Clear();
            GC.Collect();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Signature of every handler stored in htSubs: no arguments, a string result. Each handler
        /// here returns "".
        /// </summary>
        public delegate string del0();
        /// <summary>
        /// Sets the starting value. The constructor calls it after initialize and before
        /// __main_app_start, so the first display shows 000:00.
        /// </summary>
        string _globals() {
            var__main_tijd = "0";
            return "";
        }
        /// <summary>
        /// Stops both the countdown and the alarm, zeroes the time, redraws the digits as 000:00
        /// and clears the instruction text left by a preset. Besides Stop, this is the other button
        /// that silences a ringing alarm.
        /// </summary>
        string __main_resetbut_click() {
            try {
                __main_timerdown.Enabled = false;
                __main_timering.Enabled = false;
                var__main_tijd = "0";
                __main_timeonscreen();
                __main_comment.Text = "";
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_resetbut_click");
                return "";
            }
        }
        /// <summary>
        /// Adds 600 seconds to the remaining time and redraws. The time is parsed from its text,
        /// increased and written back with the same culture, e.g. "185" becomes "785", shown as
        /// 013:05. It works during a countdown too, because the tick reads the same field.
        /// </summary>
        string __main_plus10min_click() {
            try {
                var__main_tijd = ((var__main_tijd == "" ? 0 : Double.Parse(var__main_tijd, cul)) + (600)).ToString(cul);
                __main_timeonscreen();
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_plus10min_click");
                return "";
            }
        }
        /// <summary>
        /// Preset: replaces the remaining time with 180 seconds instead of adding to it, shown as
        /// 003:00, and writes an instruction into the comment label. The countdown is not started
        /// here; the user still presses Start.
        /// </summary>
        string __main_food1_click() {
            try {
                var__main_tijd = (180).ToString(cul);
                __main_timeonscreen();
                __main_comment.Text = "Egg - soft: press 'Start' when water is boiling!";
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_food1_click");
                return "";
            }
        }
        /// <summary>
        /// Only enables the one-second countdown timer without checking the value. With zero
        /// remaining, the first tick goes straight to the alarm.
        /// </summary>
        string __main_start_click() {
            try {
                __main_timerdown.Enabled = true;
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_start_click");
                return "";
            }
        }
        /// <summary>
        /// Places the bottom bar against the bottom of the primary screen, using the same formula
        /// as __main_app_start, and reapplies the styles. Top = ((screenHeight - 52*scaleY)/fixY -
        /// height/fixY)*fixY, which reduces to screenHeight - 52*scaleY - height. With a 320-pixel
        /// screen, scaleY 1 and the bar's 20-pixel height, that gives 320 - 52 - 20 = 248.
        /// </summary>
        string __main_flb_resize() {
            try {
                __main_labelbalk.Top = (int) (((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52 * scaleY) / fixY - __main_labelbalk.Height / fixY) * fixY);
                // Width is the full screen width, divided and multiplied by fixX and then
                // truncated by the int cast.
                __main_labelbalk.Width = (int) (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX * fixX);
                __main_styles();
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_flb_resize");
                return "";
            }
        }
        /// <summary>
        /// Adds 60 seconds, e.g. "0" becomes "60", shown as 001:00.
        /// </summary>
        string __main_plusminute_click() {
            try {
                var__main_tijd = ((var__main_tijd == "" ? 0 : Double.Parse(var__main_tijd, cul)) + (60)).ToString(cul);
                __main_timeonscreen();
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_plusminute_click");
                return "";
            }
        }
        /// <summary>
        /// Shows the about form that initialize built with its labels and button.
        /// </summary>
        string __main_about_click() {
            try {
                __main_aboutprog.show();
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_about_click");
                return "";
            }
        }
        /// <summary>
        /// Adds one second. For example, "59" becomes "60", which displays as 001:00 rather than
        /// 000:60 because minutes and seconds are recomputed from the total.
        /// </summary>
        string __main_plussecond_click() {
            try {
                var__main_tijd = ((var__main_tijd == "" ? 0 : Double.Parse(var__main_tijd, cul)) + (1)).ToString(cul);
                __main_timeonscreen();
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_plussecond_click");
                return "";
            }
        }
        /// <summary>
        /// Adds 3600 seconds. The display counts only minutes and has no hour digit, so "0" becomes
        /// "3600", shown as 060:00.
        /// </summary>
        string __main_plushour_click() {
            try {
                var__main_tijd = ((var__main_tijd == "" ? 0 : Double.Parse(var__main_tijd, cul)) + (3600)).ToString(cul);
                __main_timeonscreen();
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_plushour_click");
                return "";
            }
        }
        /// <summary>
        /// Passes a program name and a fixed address argument to Other.Shell. A failure to launch
        /// is reported through ShowError like any other error.
        /// </summary>
        string __main_aboutbutton_click() {
            try {
                Other.Shell("iexplore.exe", "http://www.coenbralanor.example");
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_aboutbutton_click");
                return "";
            }
        }
        /// <summary>
        /// Adds 10 seconds, using the same parse, add and write-back steps as the other increase
        /// handlers; e.g. "50" becomes "60", shown as 001:00.
        /// </summary>
        string __main_plus10sec_click() {
            try {
                var__main_tijd = ((var__main_tijd == "" ? 0 : Double.Parse(var__main_tijd, cul)) + (10)).ToString(cul);
                __main_timeonscreen();
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_plus10sec_click");
                return "";
            }
        }
        /// <summary>
        /// Ends the program by closing mainForm when one is set, or by calling CloseProgram
        /// directly otherwise.
        /// </summary>
        string __main_einde_click() {
            try {
                if (mainForm != null)
                    mainForm.Close();
                else
                    CloseProgram();
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_einde_click");
                return "";
            }
        }
        /// <summary>
        /// Centers text and sets a font style on the five digit labels and the bottom bar. Each
        /// control is looked up by module "main" and its short name through CEnhancedObject rather
        /// than through the fields. Every SetFontStyle call passes the same four flags: the first
        /// on, the other three off. It is called from __main_app_start and __main_flb_resize, so
        /// the styles are applied again after a resize.
        /// </summary>
        string __main_styles() {
            try {
                __main_flb.TextAlignment((Control) CEnhancedObject.GetControlStringOrRef("main", "uur1"), unchecked((int) (__main_flb.alCenter)));
                __main_flb.TextAlignment((Control) CEnhancedObject.GetControlStringOrRef("main", "uur2"), unchecked((int) (__main_flb.alCenter)));
                __main_flb.TextAlignment((Control) CEnhancedObject.GetControlStringOrRef("main", "uur3"), unchecked((int) (__main_flb.alCenter)));
                __main_flb.TextAlignment((Control) CEnhancedObject.GetControlStringOrRef("main", "sec1"), unchecked((int) (__main_flb.alCenter)));
                __main_flb.TextAlignment((Control) CEnhancedObject.GetControlStringOrRef("main", "sec2"), unchecked((int) (__main_flb.alCenter)));
                __main_flb.SetFontStyle((Control) CEnhancedObject.GetControlStringOrRef("main", "uur1"), true, false, false, false);
                __main_flb.SetFontStyle((Control) CEnhancedObject.GetControlStringOrRef("main", "uur2"), true, false, false, false);
                __main_flb.SetFontStyle((Control) CEnhancedObject.GetControlStringOrRef("main", "uur3"), true, false, false, false);
                __main_flb.SetFontStyle((Control) CEnhancedObject.GetControlStringOrRef("main", "sec1"), true, false, false, false);
                __main_flb.SetFontStyle((Control) CEnhancedObject.GetControlStringOrRef("main", "sec2"), true, false, false, false);
                __main_flb.TextAlignment((Control) CEnhancedObject.GetControlStringOrRef("main", "labelbalk"), unchecked((int) (__main_flb.alCenter)));
                __main_flb.SetFontStyle((Control) CEnhancedObject.GetControlStringOrRef("main", "labelbalk"), true, false, false, false);
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_styles");
                return "";
            }
        }
        /// <summary>
        /// Preset of 480 seconds, shown as 008:00; like the other presets it replaces the time and
        /// leaves the countdown off.
        /// </summary>
        string __main_food3_click() {
            try {
                var__main_tijd = (480).ToString(cul);
                __main_timeonscreen();
                __main_comment.Text = "Rice - speed boiling: press 'Start' when water is boiling!";
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_food3_click");
                return "";
            }
        }
        /// <summary>
        /// Second stage of start-up, run after initialize has created all the controls. Each
        /// library object is set up the same way: drop an older instance's entry from
        /// htShemotAzamim, construct the new one, store it in htControls, and map the object back
        /// to its name in htShemotAzamim. The FormLib objects also get their Resize wired to
        /// CEnhancedObject.MetapelEruim. It then places the bottom bar, applies styles, shows the
        /// main form and draws the current time.
        /// </summary>
        string __main_app_start() {
            try {
                // The removal is keyed on the object currently stored under the name. Before the
                // second FormLib below, it therefore removes the first one's mapping, since both
                // use the name __main_flb.
                if (htControls["__main_flb"] != null) 
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flb"]);
                // FormLib is given a form looked up by module and name, plus this runtime.
                __main_flb = new FormLib.FormLib((Form) CEnhancedObject.GetControlStringOrRef("main", "Form1"), this);
                htControls["__main_flb"] = __main_flb;
                CEnhancedObject.htShemotAzamim[__main_flb] = "__main_flb";
                __main_flb.Resize += new EventHandler(CEnhancedObject.MetapelEruim);
                if (htControls["__main_flb"] != null) 
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flb"]);
                __main_flb = new FormLib.FormLib((Form) CEnhancedObject.GetControlStringOrRef("main", "aboutprog"), this);
                htControls["__main_flb"] = __main_flb;
                CEnhancedObject.htShemotAzamim[__main_flb] = "__main_flb";
                __main_flb.Resize += new EventHandler(CEnhancedObject.MetapelEruim);
                if (htControls["__main_hardware1"] != null) 
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_hardware1"]);
                // The hardware object is registered by name like the others but gets no Resize
                // hook.
                __main_hardware1 = new System.Hardware();
                htControls["__main_hardware1"] = __main_hardware1;
                CEnhancedObject.htShemotAzamim[__main_hardware1] = "__main_hardware1";
                // Same placement formula as __main_flb_resize, applied once here before any
                // resize.
                __main_labelbalk.Top = (int) (((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52 * scaleY) / fixY - __main_labelbalk.Height / fixY) * fixY);
                __main_labelbalk.Width = (int) (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX * fixX);
                __main_styles();
                __main_form1.show();
                // Draws 000:00, because _globals set the time to "0"; this replaces the
                // placeholder "8" texts set in initialize.
                __main_timeonscreen();
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_app_start");
                return "";
            }
        }
        /// <summary>
        /// Preset of 300 seconds, shown as 005:00.
        /// </summary>
        string __main_food2_click() {
            try {
                var__main_tijd = (300).ToString(cul);
                __main_timeonscreen();
                __main_comment.Text = "Egg - hard: press 'Start' when water is boiling!";
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_food2_click");
                return "";
            }
        }
        /// <summary>
        /// Alarm step, also called directly once by the countdown when it reaches zero. While the
        /// time is "0" or "", it plays eggtimer.wav from the program folder. Once the time is
        /// anything else, e.g. after +1s or a preset, it turns itself off instead, so adding time
        /// silences the alarm at the next tick, at most 5 seconds later.
        /// </summary>
        string __main_timering_tick() {
            try {
                __main_hardware1.KeepAlive();
                if (LCompareEqual(var__main_tijd, "0"))
                    Other.Sound(Path.Combine(b4pdir, "eggtimer.wav"));
                else
                    __main_timering.Enabled = false;
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_timering_tick");
                return "";
            }
        }
        /// <summary>
        /// Preset of 1200 seconds, shown as 020:00.
        /// </summary>
        string __main_food4_click() {
            try {
                var__main_tijd = (1200).ToString(cul);
                __main_timeonscreen();
                __main_comment.Text = "Potatoes: press 'Start' when water is boiling!";
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_food4_click");
                return "";
            }
        }
        /// <summary>
        /// Splits the total seconds into minutes (up to three digits) and seconds (two digits) and
        /// writes one digit per label. uur1, uur2 and uur3 hold the hundreds, tens and units of the
        /// minutes; sec1 and sec2 hold the tens and units of the seconds. Each intermediate value
        /// is kept as text and parsed back, like the main value. For example, "185" gives minutes 3
        /// and seconds 5, shown as 0, 0, 3 and 0, 5.
        /// </summary>
        string __main_timeonscreen() {
            try {
                string minuteTens = "";
                string minuteUnits = "";
                string secondUnits = "";
                string secondTens = "";
                string minuteHundreds = "";
                string minutes = "";
                string seconds = "";
                // Three minute digits reach 999 at most, so a total of 60000 seconds (1000
                // minutes) or more is clamped to 59999. The clamp is written back into the shared
                // time and shows as 999:59, since 999*60 = 59940 leaves 59 seconds.
                if (((var__main_tijd == "" ? 0 : Double.Parse(var__main_tijd, cul)) >= (60000))) {
                    var__main_tijd = "59999";
                }
                // minutes = floor(total/60), and seconds are whatever remains after minutes*60 is
                // subtracted from the total.
                minutes = (Math.Floor((var__main_tijd == "" ? 0 : Double.Parse(var__main_tijd, cul)) / (60))).ToString(cul);
                seconds = ((var__main_tijd == "" ? 0 : Double.Parse(var__main_tijd, cul)) - (minutes == "" ? 0 : Double.Parse(minutes, cul)) * (60)).ToString(cul);
                // hundreds = floor(m/100), tens = floor((m - 100*hundreds)/10), and units are what
                // is left. For m = 127 that gives 1, 2 and 7.
                minuteHundreds = (Math.Floor((minutes == "" ? 0 : Double.Parse(minutes, cul)) / (100))).ToString(cul);
                minuteTens = (Math.Floor(((minutes == "" ? 0 : Double.Parse(minutes, cul)) - (minuteHundreds == "" ? 0 : Double.Parse(minuteHundreds, cul)) * (100)) / (10))).ToString(cul);
                minuteUnits = ((minutes == "" ? 0 : Double.Parse(minutes, cul)) - (minuteHundreds == "" ? 0 : Double.Parse(minuteHundreds, cul)) * (100) - (minuteTens == "" ? 0 : Double.Parse(minuteTens, cul)) * (10)).ToString(cul);
                // The seconds are split the same way, so 47 gives 4 and 7.
                secondTens = (Math.Floor((seconds == "" ? 0 : Double.Parse(seconds, cul)) / (10))).ToString(cul);
                secondUnits = ((seconds == "" ? 0 : Double.Parse(seconds, cul)) - (secondTens == "" ? 0 : Double.Parse(secondTens, cul)) * (10)).ToString(cul);
                __main_uur1.Text = minuteHundreds;
                __main_uur2.Text = minuteTens;
                __main_uur3.Text = minuteUnits;
                __main_sec1.Text = secondTens;
                __main_sec2.Text = secondUnits;
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_timeonscreen");
                return "";
            }
        }
        /// <summary>
        /// Preset of 600 seconds, shown as 010:00.
        /// </summary>
        string __main_food7_click() {
            try {
                var__main_tijd = (600).ToString(cul);
                __main_timeonscreen();
                __main_comment.Text = "Brocolli: press 'Start' when water is boiling!";
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_food7_click");
                return "";
            }
        }
        /// <summary>
        /// Pauses by stopping the countdown and any ringing alarm while keeping the remaining time,
        /// so Start continues from the same value. Reset is what zeroes it.
        /// </summary>
        string __main_stop_click() {
            try {
                __main_timerdown.Enabled = false;
                __main_timering.Enabled = false;
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_stop_click");
                return "";
            }
        }
        /// <summary>
        /// Preset of 2100 seconds, shown as 035:00.
        /// </summary>
        string __main_food5_click() {
            try {
                var__main_tijd = (2100).ToString(cul);
                __main_timeonscreen();
                __main_comment.Text = "Asparagus: press 'Start' when water is boiling!";
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_food5_click");
                return "";
            }
        }
        /// <summary>
        /// One-second tick of the countdown. While the time is above zero, it subtracts one and
        /// redraws; e.g. "61" becomes "60", shown as 001:00. At zero it stops itself, enables the
        /// five-second alarm timer and calls that timer's tick right away, so the first sound plays
        /// now instead of five seconds later.
        /// </summary>
        string __main_timerdown_tick() {
            try {
                __main_hardware1.KeepAlive();
                // The value reaches "0" on one tick, and the switch to the alarm happens on the
                // following tick. With 3 seconds set, the first three ticks show 2, 1 and 0, and
                // the fourth starts the alarm.
                if (((var__main_tijd == "" ? 0 : Double.Parse(var__main_tijd, cul)) > (0))) {
                    var__main_tijd = ((var__main_tijd == "" ? 0 : Double.Parse(var__main_tijd, cul)) - (1)).ToString(cul);
                    __main_timeonscreen();
                } else {
                    __main_timerdown.Enabled = false;
                    __main_timering.Enabled = true;
                    __main_timering_tick();
                }
                return "";
        }
            catch (Exception __tma_error_e) {
                ShowError(__tma_error_e, "__main_timerdown_tick");
                return "";
            }
        }
        public delegate string del1(string a);
        public delegate string del2(string a, string b);
        public delegate string del3(string a, string b, string c);
        /// <summary>
        /// Builds everything before any start-up code runs. It registers each handler in htSubs,
        /// then creates the about form and the main form with their controls, the two timers and
        /// the menu tree. Each control gets its name, pixel position and size, colours and font,
        /// and is added to its parent form's Controls and to htControls under the same name. Forms,
        /// buttons, timers and menu items call AddEvents after being configured; labels do not.
        /// Both timers are created disabled.
        /// </summary>
        private void initialize() {
            // The keys are the method names themselves, e.g. "__main_start_click".
            htSubs.Add("__main_timerdown_tick", new del0(__main_timerdown_tick));
            htSubs.Add("__main_food5_click", new del0(__main_food5_click));
            htSubs.Add("__main_stop_click", new del0(__main_stop_click));
            htSubs.Add("__main_food7_click", new del0(__main_food7_click));
            htSubs.Add("__main_timeonscreen", new del0(__main_timeonscreen));
            htSubs.Add("__main_food4_click", new del0(__main_food4_click));
            htSubs.Add("__main_timering_tick", new del0(__main_timering_tick));
            htSubs.Add("__main_food2_click", new del0(__main_food2_click));
            htSubs.Add("__main_app_start", new del0(__main_app_start));
            htSubs.Add("__main_food3_click", new del0(__main_food3_click));
            htSubs.Add("__main_styles", new del0(__main_styles));
            htSubs.Add("__main_einde_click", new del0(__main_einde_click));
            htSubs.Add("__main_plus10sec_click", new del0(__main_plus10sec_click));
            htSubs.Add("__main_aboutbutton_click", new del0(__main_aboutbutton_click));
            htSubs.Add("__main_plushour_click", new del0(__main_plushour_click));
            htSubs.Add("__main_plussecond_click", new del0(__main_plussecond_click));
            htSubs.Add("__main_about_click", new del0(__main_about_click));
            htSubs.Add("__main_plusminute_click", new del0(__main_plusminute_click));
            htSubs.Add("__main_flb_resize", new del0(__main_flb_resize));
            htSubs.Add("__main_start_click", new del0(__main_start_click));
            htSubs.Add("__main_food1_click", new del0(__main_food1_click));
            htSubs.Add("__main_plus10min_click", new del0(__main_plus10min_click));
            htSubs.Add("__main_resetbut_click", new del0(__main_resetbut_click));
            // The about form is built first, then its link button and five labels are added to it.
            __main_aboutprog = new EnhancedControls.CEnhancedForm(this);
            __main_aboutprog.name = "__main_aboutprog";
            __main_aboutprog.Text = "OS Egg Timer";
            __main_aboutprog.BackColor = Color.FromArgb(-1);
            __main_aboutprog.graphics.FillRectangle(new SolidBrush(__main_aboutprog.BackColor), 0, 0, __main_aboutprog.Width, __main_aboutprog.Height);
            __main_aboutprog.AddEvents();
            htControls.Add("__main_aboutprog", __main_aboutprog);
            __main_aboutbutton = new EnhancedControls.CEnhancedButton(this);
            __main_aboutbutton.name = "__main_aboutbutton";
            __main_aboutbutton.Left = 20;
            __main_aboutbutton.Top = 110;
            __main_aboutbutton.Width = 180;
            __main_aboutbutton.Height = 23;
            __main_aboutbutton.Text = "www.coenbralanor.example";
            __main_aboutbutton.BackColor = Color.FromArgb(-2830136);
            __main_aboutbutton.ForeColor = Color.FromArgb(-16777216);
            __main_aboutbutton.Enabled = true;
            __main_aboutbutton.Visible = true;
            // The new Font keeps the family and style and changes only the size, here 9.
            __main_aboutbutton.Font = new Font(__main_aboutbutton.Font.Name, 9, __main_aboutbutton.Font.Style);
            __main_aboutbutton.AddEvents();
            __main_aboutprog.Controls.Add(__main_aboutbutton); htControls.Add("__main_aboutbutton", __main_aboutbutton);
            __main_label5 = new EnhancedControls.CEnhancedLabel(this);
            __main_label5.name = "__main_label5";
            __main_label5.Left = 5;
            __main_label5.Top = 105;
            __main_label5.Width = 75;
            __main_label5.Height = 20;
            __main_label5.Text = "";
            __main_label5.BackColor = Color.FromArgb(-1);
            __main_label5.ForeColor = Color.FromArgb(-16777216);
            __main_label5.Enabled = true;
            __main_label5.Visible = true;
            __main_label5.Transparent = false;
            __main_label5.Font = new Font(__main_label5.Font.Name, 9, __main_label5.Font.Style);
            __main_aboutprog.Controls.Add(__main_label5); htControls.Add("__main_label5", __main_label5);
            __main_label4 = new EnhancedControls.CEnhancedLabel(this);
            __main_label4.name = "__main_label4";
            __main_label4.Left = 5;
            __main_label4.Top = 80;
            __main_label4.Width = 195;
            __main_label4.Height = 25;
            __main_label4.Text = "Programmer: Dorbenor Bralanor";
            __main_label4.BackColor = Color.FromArgb(-1);
            __main_label4.ForeColor = Color.FromArgb(-16777216);
            __main_label4.Enabled = true;
            __main_label4.Visible = true;
            __main_label4.Transparent = false;
            __main_label4.Font = new Font(__main_label4.Font.Name, 9, __main_label4.Font.Style);
            __main_aboutprog.Controls.Add(__main_label4); htControls.Add("__main_label4", __main_label4);
            __main_label3 = new EnhancedControls.CEnhancedLabel(this);
            __main_label3.name = "__main_label3";
            __main_label3.Left = 5;
            __main_label3.Top = 60;
            __main_label3.Width = 170;
            __main_label3.Height = 25;
            __main_label3.Text = "This program is open-source";
            __main_label3.BackColor = Color.FromArgb(-1);
            __main_label3.ForeColor = Color.FromArgb(-16777216);
            __main_label3.Enabled = true;
            __main_label3.Visible = true;
            __main_label3.Transparent = false;
            __main_label3.Font = new Font(__main_label3.Font.Name, 9, __main_label3.Font.Style);
            __main_aboutprog.Controls.Add(__main_label3); htControls.Add("__main_label3", __main_label3);
            __main_label2 = new EnhancedControls.CEnhancedLabel(this);
            __main_label2.name = "__main_label2";
            __main_label2.Left = 5;
            __main_label2.Top = 35;
            __main_label2.Width = 155;
            __main_label2.Height = 25;
            __main_label2.Text = "(c) 2010 VELVAZO-SOFTWARE";
            __main_label2.BackColor = Color.FromArgb(-1);
            __main_label2.ForeColor = Color.FromArgb(-16777216);
            __main_label2.Enabled = true;
            __main_label2.Visible = true;
            __main_label2.Transparent = false;
            __main_label2.Font = new Font(__main_label2.Font.Name, 9, __main_label2.Font.Style);
            __main_aboutprog.Controls.Add(__main_label2); htControls.Add("__main_label2", __main_label2);
            __main_label1 = new EnhancedControls.CEnhancedLabel(this);
            __main_label1.name = "__main_label1";
            __main_label1.Left = 5;
            __main_label1.Top = 5;
            __main_label1.Width = 195;
            __main_label1.Height = 25;
            __main_label1.Text = "OS Egg Timer 1.0";
            __main_label1.BackColor = Color.FromArgb(-1);
            __main_label1.ForeColor = Color.FromArgb(-65536);
            __main_label1.Enabled = true;
            __main_label1.Visible = true;
            __main_label1.Transparent = false;
            __main_label1.Font = new Font(__main_label1.Font.Name, 15, __main_label1.Font.Style);
            __main_aboutprog.Controls.Add(__main_label1); htControls.Add("__main_label1", __main_label1);
            // The main form holds the digits, the unit labels, the Start, Stop and Reset buttons,
            // the increase buttons, the comment label and the bottom bar.
            __main_form1 = new EnhancedControls.CEnhancedForm(this);
            __main_form1.name = "__main_form1";
            __main_form1.Text = "OS Egg timer 1.0";
            __main_form1.BackColor = Color.FromArgb(-16777216);
            __main_form1.graphics.FillRectangle(new SolidBrush(__main_form1.BackColor), 0, 0, __main_form1.Width, __main_form1.Height);
            __main_form1.AddEvents();
            htControls.Add("__main_form1", __main_form1);
            __main_comment = new EnhancedControls.CEnhancedLabel(this);
            __main_comment.name = "__main_comment";
            __main_comment.Left = 10;
            __main_comment.Top = 130;
            __main_comment.Width = 215;
            __main_comment.Height = 35;
            __main_comment.Text = "";
            __main_comment.BackColor = Color.FromArgb(-16777216);
            __main_comment.ForeColor = Color.FromArgb(-256);
            __main_comment.Enabled = true;
            __main_comment.Visible = true;
            __main_comment.Transparent = false;
            __main_comment.Font = new Font(__main_comment.Font.Name, 9, __main_comment.Font.Style);
            __main_form1.Controls.Add(__main_comment); htControls.Add("__main_comment", __main_comment);
            __main_labelbalk = new EnhancedControls.CEnhancedLabel(this);
            __main_labelbalk.name = "__main_labelbalk";
            __main_labelbalk.Left = 0;
            __main_labelbalk.Top = 205;
            __main_labelbalk.Width = 240;
            __main_labelbalk.Height = 20;
            __main_labelbalk.Text = "(c) 2010 VELVAZO-Software";
            __main_labelbalk.BackColor = Color.FromArgb(-8355712);
            __main_labelbalk.ForeColor = Color.FromArgb(-1);
            __main_labelbalk.Enabled = true;
            __main_labelbalk.Visible = true;
            __main_labelbalk.Transparent = false;
            __main_labelbalk.Font = new Font(__main_labelbalk.Font.Name, 10, __main_labelbalk.Font.Style);
            __main_form1.Controls.Add(__main_labelbalk); htControls.Add("__main_labelbalk", __main_labelbalk);
            __main_stop = new EnhancedControls.CEnhancedButton(this);
            __main_stop.name = "__main_stop";
            __main_stop.Left = 135;
            __main_stop.Top = 100;
            __main_stop.Width = 90;
            __main_stop.Height = 25;
            __main_stop.Text = "Stop";
            __main_stop.BackColor = Color.FromArgb(-2830136);
            __main_stop.ForeColor = Color.FromArgb(-16777216);
            __main_stop.Enabled = true;
            __main_stop.Visible = true;
            __main_stop.Font = new Font(__main_stop.Font.Name, 12, __main_stop.Font.Style);
            __main_stop.AddEvents();
            __main_form1.Controls.Add(__main_stop); htControls.Add("__main_stop", __main_stop);
            __main_start = new EnhancedControls.CEnhancedButton(this);
            __main_start.name = "__main_start";
            __main_start.Left = 10;
            __main_start.Top = 100;
            __main_start.Width = 90;
            __main_start.Height = 25;
            __main_start.Text = "Start";
            __main_start.BackColor = Color.FromArgb(-2830136);
            __main_start.ForeColor = Color.FromArgb(-16777216);
            __main_start.Enabled = true;
            __main_start.Visible = true;
            __main_start.Font = new Font(__main_start.Font.Name, 12, __main_start.Font.Style);
            __main_start.AddEvents();
            __main_form1.Controls.Add(__main_start); htControls.Add("__main_start", __main_start);
            __main_resetbut = new EnhancedControls.CEnhancedButton(this);
            __main_resetbut.name = "__main_resetbut";
            __main_resetbut.Left = 160;
            __main_resetbut.Top = 10;
            __main_resetbut.Width = 65;
            __main_resetbut.Height = 25;
            __main_resetbut.Text = "Reset";
            __main_resetbut.BackColor = Color.FromArgb(-65536);
            __main_resetbut.ForeColor = Color.FromArgb(-16777216);
            __main_resetbut.Enabled = true;
            __main_resetbut.Visible = true;
            __main_resetbut.Font = new Font(__main_resetbut.Font.Name, 9, __main_resetbut.Font.Style);
            __main_resetbut.AddEvents();
            __main_form1.Controls.Add(__main_resetbut); htControls.Add("__main_resetbut", __main_resetbut);
            __main_label7 = new EnhancedControls.CEnhancedLabel(this);
            __main_label7.name = "__main_label7";
            __main_label7.Left = 210;
            __main_label7.Top = 70;
            __main_label7.Width = 25;
            __main_label7.Height = 25;
            __main_label7.Text = "s";
            __main_label7.BackColor = Color.FromArgb(-16777216);
            __main_label7.ForeColor = Color.FromArgb(-1);
            __main_label7.Enabled = true;
            __main_label7.Visible = true;
            __main_label7.Transparent = false;
            __main_label7.Font = new Font(__main_label7.Font.Name, 15, __main_label7.Font.Style);
            __main_form1.Controls.Add(__main_label7); htControls.Add("__main_label7", __main_label7);
            __main_label6 = new EnhancedControls.CEnhancedLabel(this);
            __main_label6.name = "__main_label6";
            __main_label6.Left = 115;
            __main_label6.Top = 70;
            __main_label6.Width = 25;
            __main_label6.Height = 25;
            __main_label6.Text = "m";
            __main_label6.BackColor = Color.FromArgb(-16777216);
            __main_label6.ForeColor = Color.FromArgb(-1);
            __main_label6.Enabled = true;
            __main_label6.Visible = true;
            __main_label6.Transparent = false;
            __main_label6.Font = new Font(__main_label6.Font.Name, 15, __main_label6.Font.Style);
            __main_form1.Controls.Add(__main_label6); htControls.Add("__main_label6", __main_label6);
            // The digit labels start with the placeholder text "8"; __main_app_start replaces it
            // with real digits through __main_timeonscreen.
            __main_sec2 = new EnhancedControls.CEnhancedLabel(this);
            __main_sec2.name = "__main_sec2";
            __main_sec2.Left = 175;
            __main_sec2.Top = 55;
            __main_sec2.Width = 30;
            __main_sec2.Height = 40;
            __main_sec2.Text = "8";
            __main_sec2.BackColor = Color.FromArgb(-16777216);
            __main_sec2.ForeColor = Color.FromArgb(-1);
            __main_sec2.Enabled = true;
            __main_sec2.Visible = true;
            __main_sec2.Transparent = false;
            __main_sec2.Font = new Font(__main_sec2.Font.Name, 25, __main_sec2.Font.Style);
            __main_form1.Controls.Add(__main_sec2); htControls.Add("__main_sec2", __main_sec2);
            __main_sec1 = new EnhancedControls.CEnhancedLabel(this);
            __main_sec1.name = "__main_sec1";
            __main_sec1.Left = 140;
            __main_sec1.Top = 55;
            __main_sec1.Width = 30;
            __main_sec1.Height = 40;
            __main_sec1.Text = "8";
            __main_sec1.BackColor = Color.FromArgb(-16777216);
            __main_sec1.ForeColor = Color.FromArgb(-1);
            __main_sec1.Enabled = true;
            __main_sec1.Visible = true;
            __main_sec1.Transparent = false;
            __main_sec1.Font = new Font(__main_sec1.Font.Name, 25, __main_sec1.Font.Style);
            __main_form1.Controls.Add(__main_sec1); htControls.Add("__main_sec1", __main_sec1);
            // The minute digits sit left to right at Left 10, 45 and 80, and the second digits at
            // 140 and 175, with the "m" and "s" labels at 115 and 210.
            __main_uur3 = new EnhancedControls.CEnhancedLabel(this);
            __main_uur3.name = "__main_uur3";
            __main_uur3.Left = 80;
            __main_uur3.Top = 55;
            __main_uur3.Width = 30;
            __main_uur3.Height = 40;
            __main_uur3.Text = "8";
            __main_uur3.BackColor = Color.FromArgb(-16777216);
            __main_uur3.ForeColor = Color.FromArgb(-1);
            __main_uur3.Enabled = true;
            __main_uur3.Visible = true;
            __main_uur3.Transparent = false;
            __main_uur3.Font = new Font(__main_uur3.Font.Name, 25, __main_uur3.Font.Style);
            __main_form1.Controls.Add(__main_uur3); htControls.Add("__main_uur3", __main_uur3);
            __main_uur2 = new EnhancedControls.CEnhancedLabel(this);
            __main_uur2.name = "__main_uur2";
            __main_uur2.Left = 45;
            __main_uur2.Top = 55;
            __main_uur2.Width = 30;
            __main_uur2.Height = 40;
            __main_uur2.Text = "8";
            __main_uur2.BackColor = Color.FromArgb(-16777216);
            __main_uur2.ForeColor = Color.FromArgb(-1);
            __main_uur2.Enabled = true;
            __main_uur2.Visible = true;
            __main_uur2.Transparent = false;
            __main_uur2.Font = new Font(__main_uur2.Font.Name, 25, __main_uur2.Font.Style);
            __main_form1.Controls.Add(__main_uur2); htControls.Add("__main_uur2", __main_uur2);
            __main_uur1 = new EnhancedControls.CEnhancedLabel(this);
            __main_uur1.name = "__main_uur1";
            __main_uur1.Left = 10;
            __main_uur1.Top = 55;
            __main_uur1.Width = 30;
            __main_uur1.Height = 40;
            __main_uur1.Text = "8";
            __main_uur1.BackColor = Color.FromArgb(-16777216);
            __main_uur1.ForeColor = Color.FromArgb(-1);
            __main_uur1.Enabled = true;
            __main_uur1.Visible = true;
            __main_uur1.Transparent = false;
            __main_uur1.Font = new Font(__main_uur1.Font.Name, 25, __main_uur1.Font.Style);
            __main_form1.Controls.Add(__main_uur1); htControls.Add("__main_uur1", __main_uur1);
            // Five-second interval, disabled until the countdown reaches zero.
            __main_timering = new EnhancedControls.CEnhancedTimer(this);
            __main_timering.name = "__main_timering";
            __main_timering.Enabled = false;
            __main_timering.Interval = 5000;
            __main_timering.AddEvents();
            htControls.Add("__main_timering", __main_timering);
            // One-second interval, so each tick equals one second of countdown; Start enables it.
            __main_timerdown = new EnhancedControls.CEnhancedTimer(this);
            __main_timerdown.name = "__main_timerdown";
            __main_timerdown.Enabled = false;
            __main_timerdown.Interval = 1000;
            __main_timerdown.AddEvents();
            htControls.Add("__main_timerdown", __main_timerdown);
            __main_plussecond = new EnhancedControls.CEnhancedButton(this);
            __main_plussecond.name = "__main_plussecond";
            __main_plussecond.Left = 110;
            __main_plussecond.Top = 10;
            __main_plussecond.Width = 45;
            __main_plussecond.Height = 25;
            __main_plussecond.Text = "+1s";
            __main_plussecond.BackColor = Color.FromArgb(-2830136);
            __main_plussecond.ForeColor = Color.FromArgb(-16777216);
            __main_plussecond.Enabled = true;
            __main_plussecond.Visible = true;
            __main_plussecond.Font = new Font(__main_plussecond.Font.Name, 9, __main_plussecond.Font.Style);
            __main_plussecond.AddEvents();
            __main_form1.Controls.Add(__main_plussecond); htControls.Add("__main_plussecond", __main_plussecond);
            __main_plusminute = new EnhancedControls.CEnhancedButton(this);
            __main_plusminute.name = "__main_plusminute";
            __main_plusminute.Left = 60;
            __main_plusminute.Top = 10;
            __main_plusminute.Width = 45;
            __main_plusminute.Height = 25;
            __main_plusminute.Text = "+1m";
            __main_plusminute.BackColor = Color.FromArgb(-2830136);
            __main_plusminute.ForeColor = Color.FromArgb(-16777216);
            __main_plusminute.Enabled = true;
            __main_plusminute.Visible = true;
            __main_plusminute.Font = new Font(__main_plusminute.Font.Name, 9, __main_plusminute.Font.Style);
            __main_plusminute.AddEvents();
            __main_form1.Controls.Add(__main_plusminute); htControls.Add("__main_plusminute", __main_plusminute);
            __main_plushour = new EnhancedControls.CEnhancedButton(this);
            __main_plushour.name = "__main_plushour";
            __main_plushour.Left = 10;
            __main_plushour.Top = 10;
            __main_plushour.Width = 45;
            __main_plushour.Height = 25;
            __main_plushour.Text = "+1h";
            __main_plushour.BackColor = Color.FromArgb(-2830136);
            __main_plushour.ForeColor = Color.FromArgb(-16777216);
            __main_plushour.Enabled = true;
            __main_plushour.Visible = true;
            __main_plushour.Font = new Font(__main_plushour.Font.Name, 9, __main_plushour.Font.Style);
            __main_plushour.AddEvents();
            __main_form1.Controls.Add(__main_plushour); htControls.Add("__main_plushour", __main_plushour);
            // The menu tree is built by parent name through AddToObject. "Menu" and "About" hang
            // on the main form. "Quick food", "Quick increase" and "End" hang on "Menu". The food
            // presets and two "-" entries hang on "Quick food", and +10 seconds and +10 minutes
            // hang on "Quick increase".
            __main_menu = new EnhancedControls.CEnhancedMenu(this);
            __main_menu.name = "__main_menu";
            __main_menu.Text = "Menu";
            __main_menu.Enabled = true;
            __main_menu.Checked = false;
            __main_menu.AddToObject("__main_form1");
            __main_menu.AddEvents();
            htControls.Add("__main_menu", __main_menu);
            __main_quickfood = new EnhancedControls.CEnhancedMenu(this);
            __main_quickfood.name = "__main_quickfood";
            __main_quickfood.Text = "Quick food";
            __main_quickfood.Enabled = true;
            __main_quickfood.Checked = false;
            __main_quickfood.AddToObject("__main_menu");
            __main_quickfood.AddEvents();
            htControls.Add("__main_quickfood", __main_quickfood);
            __main_food1 = new EnhancedControls.CEnhancedMenu(this);
            __main_food1.name = "__main_food1";
            __main_food1.Text = "Egg - soft";
            __main_food1.Enabled = true;
            __main_food1.Checked = false;
            __main_food1.AddToObject("__main_quickfood");
            __main_food1.AddEvents();
            htControls.Add("__main_food1", __main_food1);
            __main_food2 = new EnhancedControls.CEnhancedMenu(this);
            __main_food2.name = "__main_food2";
            __main_food2.Text = "Egg - hard";
            __main_food2.Enabled = true;
            __main_food2.Checked = false;
            __main_food2.AddToObject("__main_quickfood");
            __main_food2.AddEvents();
            htControls.Add("__main_food2", __main_food2);
            __main_streep1 = new EnhancedControls.CEnhancedMenu(this);
            __main_streep1.name = "__main_streep1";
            __main_streep1.Text = "-";
            __main_streep1.Enabled = true;
            __main_streep1.Checked = false;
            __main_streep1.AddToObject("__main_quickfood");
            __main_streep1.AddEvents();
            htControls.Add("__main_streep1", __main_streep1);
            __main_food3 = new EnhancedControls.CEnhancedMenu(this);
            __main_food3.name = "__main_food3";
            __main_food3.Text = "Rice - fast boiling";
            __main_food3.Enabled = true;
            __main_food3.Checked = false;
            __main_food3.AddToObject("__main_quickfood");
            __main_food3.AddEvents();
            htControls.Add("__main_food3", __main_food3);
            __main_food4 = new EnhancedControls.CEnhancedMenu(this);
            __main_food4.name = "__main_food4";
            __main_food4.Text = "Potatoes";
            __main_food4.Enabled = true;
            __main_food4.Checked = false;
            __main_food4.AddToObject("__main_quickfood");
            __main_food4.AddEvents();
            htControls.Add("__main_food4", __main_food4);
            __main_streep2 = new EnhancedControls.CEnhancedMenu(this);
            __main_streep2.name = "__main_streep2";
            __main_streep2.Text = "-";
            __main_streep2.Enabled = true;
            __main_streep2.Checked = false;
            __main_streep2.AddToObject("__main_quickfood");
            __main_streep2.AddEvents();
            htControls.Add("__main_streep2", __main_streep2);
            __main_food5 = new EnhancedControls.CEnhancedMenu(this);
            __main_food5.name = "__main_food5";
            __main_food5.Text = "Asparagus";
            __main_food5.Enabled = true;
            __main_food5.Checked = false;
            __main_food5.AddToObject("__main_quickfood");
            __main_food5.AddEvents();
            htControls.Add("__main_food5", __main_food5);
            __main_food6 = new EnhancedControls.CEnhancedMenu(this);
            __main_food6.name = "__main_food6";
            __main_food6.Text = "Cauliflower";
            __main_food6.Enabled = true;
            __main_food6.Checked = false;
            __main_food6.AddToObject("__main_quickfood");
            __main_food6.AddEvents();
            htControls.Add("__main_food6", __main_food6);
            __main_food7 = new EnhancedControls.CEnhancedMenu(this);
            __main_food7.name = "__main_food7";
            __main_food7.Text = "Brocolli";
            __main_food7.Enabled = true;
            __main_food7.Checked = false;
            __main_food7.AddToObject("__main_quickfood");
            __main_food7.AddEvents();
            htControls.Add("__main_food7", __main_food7);
            __main_increase = new EnhancedControls.CEnhancedMenu(this);
            __main_increase.name = "__main_increase";
            __main_increase.Text = "Quick increase";
            __main_increase.Enabled = true;
            __main_increase.Checked = false;
            __main_increase.AddToObject("__main_menu");
            __main_increase.AddEvents();
            htControls.Add("__main_increase", __main_increase);
            __main_plus10sec = new EnhancedControls.CEnhancedMenu(this);
            __main_plus10sec.name = "__main_plus10sec";
            __main_plus10sec.Text = "+ 10 seconds";
            __main_plus10sec.Enabled = true;
            __main_plus10sec.Checked = false;
            __main_plus10sec.AddToObject("__main_increase");
            __main_plus10sec.AddEvents();
            htControls.Add("__main_plus10sec", __main_plus10sec);
            __main_plus10min = new EnhancedControls.CEnhancedMenu(this);
            __main_plus10min.name = "__main_plus10min";
            __main_plus10min.Text = "+ 10 minutes";
            __main_plus10min.Enabled = true;
            __main_plus10min.Checked = false;
            __main_plus10min.AddToObject("__main_increase");
            __main_plus10min.AddEvents();
            htControls.Add("__main_plus10min", __main_plus10min);
            __main_einde = new EnhancedControls.CEnhancedMenu(this);
            __main_einde.name = "__main_einde";
            __main_einde.Text = "End";
            __main_einde.Enabled = true;
            __main_einde.Checked = false;
            __main_einde.AddToObject("__main_menu");
            __main_einde.AddEvents();
            htControls.Add("__main_einde", __main_einde);
            __main_about = new EnhancedControls.CEnhancedMenu(this);
            __main_about.name = "__main_about";
            __main_about.Text = "About";
            __main_about.Enabled = true;
            __main_about.Checked = false;
            __main_about.AddToObject("__main_form1");
            __main_about.AddEvents();
            htControls.Add("__main_about", __main_about);
        }
        /// <summary>
        /// Start-up order: CEnhancedObject and Other are created first because __main_app_start and
        /// the handlers use them. Then the program folder is found, initialize builds the handlers
        /// and controls, _globals sets the starting time, and __main_app_start finishes setup and
        /// shows the main form. Only after that does the message loop run. Any exception along the
        /// way ends in a single error message, and the constructor returns.
        /// </summary>
        public b4p(string[] args) {
            try {
                CEnhancedObject = new EnhancedControls.CEnhancedObject(this);
                Other = new Other(this);
                // Records the thread that builds the controls and then runs the message loop.
                tdRunning = Thread.CurrentThread;
                b4pdir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                cPPC = "true";
                // When run from a file path, the "file:" prefix is cut off with the "\" after it
                // ("file:\C:\dir"; Mono's "file:/dir" keeps its "/"), so b4pdir can be used with
                // Path.Combine. cPPC is set to "false" only when that path is seen on a platform
                // other than Windows CE.
                if (b4pdir.StartsWith("file:")) {
                    b4pdir = b4pdir.Remove(0, 5).TrimStart('\\');
                    if (Environment.OSVersion.Platform != PlatformID.WinCE)
                        cPPC = "false";
                }
                var__main_args = args;
                autoScale= true;
                initialize();
                _globals();
                __main_app_start();
                // The message loop runs only if shownForm was set during the steps above. This
                // class itself only ever assigns it null, in CloseProgram. Without a loop, the
                // constructor returns and the program ends.
                if (shownForm != null)
                    Application.Run(shownForm);
            } catch (Exception ex) {
                MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
