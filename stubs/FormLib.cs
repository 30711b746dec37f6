// Stand-in for the outside FormLib library: only the members that the program calls, doing the
// same work on Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;

namespace FormLib {
    public class FormLib {
        /// <summary>Raised when the form this object was made for is resized.</summary>
        public event EventHandler Resize;
        public FormLib(Form form, b4p b4p) {
            form.Resize += delegate {
                if (Resize != null)
                    Resize(this, new CEventArgs("Resize"));
            };
        }
        public int alCenter {
            get { return (int) ContentAlignment.TopCenter; }
        }
        public void TextAlignment(Control control, int alignment) {
            ((Label) control).TextAlign = (ContentAlignment) alignment;
        }
        public void SetFontStyle(Control control, bool bold, bool italic, bool underline, bool strikeout) {
            FontStyle style = FontStyle.Regular;
            if (bold)
                style |= FontStyle.Bold;
            if (italic)
                style |= FontStyle.Italic;
            if (underline)
                style |= FontStyle.Underline;
            if (strikeout)
                style |= FontStyle.Strikeout;
            control.Font = new Font(control.Font, style);
        }
    }
}
