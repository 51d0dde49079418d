// Stand-in for FastColoredTextBoxNS.FastColoredTextBox (FCTB), which no registry here serves:
// a plain multi-line, scrollable text box with the members the forms set.
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class FastColoredTextBox : TextBox
    {
        public FastColoredTextBox()
        {
            Multiline = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
        }

        public Color IndentBackColor { get; set; }

        public AutoSizeMode AutoSizeMode { get; set; }
    }
}
