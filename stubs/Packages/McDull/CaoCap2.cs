// Stand-in for the McDull.Windows.Forms control library (not served here): CaoCap2, the HTML
// body editor, reduced to a multi-line text box whose text is the Txt property.
using System.Windows.Forms;

namespace McDull.Windows.Forms
{
    public class CaoCap2 : UserControl
    {
        private readonly TextBox editor;

        public CaoCap2()
        {
            editor = new TextBox();
            editor.Multiline = true;
            editor.AcceptsReturn = true;
            editor.AcceptsTab = true;
            editor.ScrollBars = ScrollBars.Both;
            editor.WordWrap = false;
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
        }

        public string Txt
        {
            get { return editor.Text; }
            set { editor.Text = value; }
        }
    }
}
