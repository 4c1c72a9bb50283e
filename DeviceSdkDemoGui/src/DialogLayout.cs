using System.Windows.Forms;

namespace DeviceSdkDemoGui
{
    /// <summary>
    /// Lays out the small dialogs: a label/control row each, then OK and Cancel.
    /// </summary>
    internal static class DialogLayout
    {
        public static TableLayoutPanel Create(Form dialog, string title)
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.ColumnCount = 2;
            table.Dock = DockStyle.Fill;
            table.AutoSize = true;
            dialog.Text = title;
            dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.MinimizeBox = dialog.MaximizeBox = false;
            dialog.AutoSize = true;
            dialog.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dialog.Controls.Add(table);
            return table;
        }

        public static void AddRow(TableLayoutPanel table, string label, Control control)
        {
            control.Width = 250;
            table.Controls.Add(new Label() { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
        }

        /// <summary>
        /// OK and Cancel close the dialog with their DialogResult. A dialog that checks its fields
        /// clears OK's DialogResult and sets DialogResult.OK itself once the check passes, since
        /// Mono closes a modal Form as soon as its DialogResult is set.
        /// </summary>
        public static Button AddButtons(TableLayoutPanel table, Form dialog)
        {
            Button btnOK = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            table.Controls.Add(btnOK);
            table.Controls.Add(btnCancel);
            dialog.AcceptButton = btnOK;
            dialog.CancelButton = btnCancel;
            return btnOK;
        }

        public static NumericUpDown Number(decimal maximum = uint.MaxValue)
        {
            return new NumericUpDown() { Maximum = maximum };
        }
    }
}
