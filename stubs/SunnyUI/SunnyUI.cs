// Stand-in for the SunnyUI control library, which the NuGet registry here does not serve: each control is a
// plain Windows Forms control of the same kind, and UIEditForm a form with a bottom OK and Cancel button.
// Only what the Obsalin project uses is here.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }

    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            bottom.Controls.Add(btnCancel);
            bottom.Controls.Add(btnOK);
            Controls.Add(bottom);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
