using System.Windows.Forms;

namespace MCRMessage
{
    public class Form1 : Form
    {
        public Form1()
        {
            this.Text = "MATLAB Compiler Runtime";
            Label message = new Label();
            message.Dock = DockStyle.Fill;
            message.Text = "This program needs the MATLAB Compiler Runtime version 7.11 (v711), which was not found. Please install it.";
            this.Controls.Add(message);
        }
    }
}
