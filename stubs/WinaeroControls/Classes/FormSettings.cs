// Stand-in for the control library's own settings dialog; the program reads nothing from it.
namespace WinaeroControls.Classes
{
    using System.Windows.Forms;

    public class FormSettings : FormEx
    {
        public FormSettings()
        {
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(100, 60);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            ClientSize = new System.Drawing.Size(280, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
        }
    }
}
