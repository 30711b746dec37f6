using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
    public interface IEnhancedControl {
        void AddRunTimeEvent(string eventName, string subName);
    }
    /// <summary>
    /// What a library object hands to MetapelEruim: the name of the event it raises.
    /// </summary>
    public class CEventArgs : EventArgs {
        public string eventName;
        public CEventArgs(string eventName) {
            this.eventName = eventName;
        }
    }
    /// <summary>
    /// Finds controls by the names the program gives them and runs the program's subs for the
    /// events of controls and library objects.
    /// </summary>
    public class CEnhancedObject {
        private b4p b4p;
        /// <summary>The library objects' names, by object.</summary>
        public Hashtable htShemotAzamim = new Hashtable();
        public CEnhancedObject(b4p b4p) {
            this.b4p = b4p;
        }
        public object GetControlStringOrRef(string module, string name) {
            return b4p.htControls["__" + module + "_" + name.ToLower()];
        }
        /// <summary>
        /// A handler that runs the sub subName, or null when the program has no such sub, so that
        /// adding it to an event does nothing.
        /// </summary>
        public EventHandler SubHandler(string subName) {
            b4p.del0 sub = (b4p.del0) b4p.htSubs[subName];
            if (sub == null)
                return null;
            return delegate { sub(); };
        }
        /// <summary>
        /// The handler of library objects' events: runs the sub named after the object's name, "_"
        /// and the event's name in lower case. An object with no name runs nothing.
        /// </summary>
        public void MetapelEruim(object sender, EventArgs e) {
            string name = (string) htShemotAzamim[sender];
            if (name == null)
                return;
            EventHandler handler = SubHandler(name + "_" + ((CEventArgs) e).eventName.ToLower());
            if (handler != null)
                handler(sender, e);
        }
        public void AddRunTimeEvent(object obj, string name, string eventName, string subName) {
            EventInfo ev = obj.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            ev.AddEventHandler(obj, SubHandler(subName));
        }
    }
    /// <summary>
    /// A form that fills the screen, as on the handheld. Closing the main form ends the program;
    /// the other forms are only hidden until the program quits, so that they can be shown again.
    /// </summary>
    public class CEnhancedForm : Form {
        private b4p b4p;
        public string name;
        /// <summary>Drawing on it shows as the form's background.</summary>
        public Graphics graphics;
        public CEnhancedForm(b4p b4p) {
            this.b4p = b4p;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.Bounds;
            BackgroundImage = new Bitmap(Width, Height);
            graphics = Graphics.FromImage(BackgroundImage);
        }
        public void AddEvents() {
            FormClosing += delegate(object sender, FormClosingEventArgs e) {
                if (this != b4p.mainForm && !b4p.quitFlag) {
                    e.Cancel = true;
                    Hide();
                }
            };
            FormClosed += delegate {
                if (this == b4p.mainForm)
                    b4p.CloseProgram();
            };
        }
        /// <summary>
        /// The first form shown is the main form, which the message loop runs.
        /// </summary>
        public void show() {
            if (b4p.mainForm == null)
                b4p.mainForm = b4p.shownForm = this;
            Show();
            BringToFront();
        }
    }
    public class CEnhancedButton : Button {
        private b4p b4p;
        public string name;
        public CEnhancedButton(b4p b4p) {
            this.b4p = b4p;
        }
        public void AddEvents() {
            Click += b4p.CEnhancedObject.SubHandler(name + "_click");
        }
    }
    public class CEnhancedLabel : Label {
        public string name;
        public CEnhancedLabel(b4p b4p) {
        }
        public bool Transparent {
            set {
                if (value)
                    BackColor = Color.Transparent;
            }
        }
    }
    public class CEnhancedTimer : Timer {
        private b4p b4p;
        public string name;
        public CEnhancedTimer(b4p b4p) {
            this.b4p = b4p;
        }
        public void AddEvents() {
            Tick += b4p.CEnhancedObject.SubHandler(name + "_tick");
        }
    }
    /// <summary>
    /// A menu item; one whose text is "-" is a separator.
    /// </summary>
    public class CEnhancedMenu : MenuItem {
        private b4p b4p;
        public string name;
        public CEnhancedMenu(b4p b4p) {
            this.b4p = b4p;
        }
        /// <summary>
        /// Puts the item on the menu bar of the form, or under the menu item, that key names.
        /// </summary>
        public void AddToObject(string key) {
            object parent = b4p.htControls[key];
            if (parent is Form) {
                Form form = (Form) parent;
                if (form.Menu == null)
                    form.Menu = new MainMenu();
                form.Menu.MenuItems.Add(this);
            }
            else
                ((MenuItem) parent).MenuItems.Add(this);
        }
        public void AddEvents() {
            Click += b4p.CEnhancedObject.SubHandler(name + "_click");
        }
    }
}
