using System;
using System.Reflection;
using System.Windows.Forms;

namespace SetPrt
{
    /// <summary>
    /// The about box: the program's name and version, and an OK button. The main window keeps one
    /// instance and shows it again each time, so closing it only hides it.
    /// </summary>
    public class AboutBoxForm : Form
    {
        private Label labelProduct;
        private Button buttonOK;

        public AboutBoxForm()
        {
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();

            this.labelProduct = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();

            this.labelProduct.Location = new System.Drawing.Point(12, 15);
            this.labelProduct.Size = new System.Drawing.Size(236, 40);
            this.labelProduct.Text = name.Name + Environment.NewLine + "Version " + name.Version;

            this.buttonOK.Location = new System.Drawing.Point(173, 65);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "&OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);

            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(260, 100);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About " + name.Name;
            this.FormClosing += new FormClosingEventHandler(this.AboutBoxForm_FormClosing);
            this.ResumeLayout(false);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void AboutBoxForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close box hides the one instance instead of disposing it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
