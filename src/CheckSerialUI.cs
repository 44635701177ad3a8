/*
 * Shows a small confirm dialog whose two designer-wired buttons set the shared flag
 * GlobalCommon.IsSimulate before closing it: OK clears the flag and Simulate sets it.
 */
using System;
using System.Windows.Forms;

namespace velleTo
{
    public partial class CheckSerialUI : Form
    {
        public CheckSerialUI()
        {
            InitializeComponent();
            loadEnv();
            // Runs after InitializeComponent, so the form's controls already exist when the form
            // is passed in.
            GlobalCommon.changeFont(this);
        }

        private void CheckSerialUI_Load(object sender, EventArgs e)
        {   
        }

        private void setSelTextBox(bool isKeyCode)
        {
        }

        private void saveKey()
        {
        }


        public void VerifyKeyLock()
        {
        }

        private void loadEnv()
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GlobalCommon.IsSimulate = false;
            this.Close();
        }

        private void btnSimulate_Click(object sender, EventArgs e)
        {
            // The dialog closes with the flag left true, so code that reads
            // GlobalCommon.IsSimulate afterwards sees the Simulate choice.
            GlobalCommon.IsSimulate = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears the flag but does not close the dialog.
            GlobalCommon.IsSimulate = false;
        }
    }
}
