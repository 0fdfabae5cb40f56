/*
 * Builds the form through InitializeComponent, which wires the Load handler; on load, a modal
 * agreement dialog appears while ShowAgreement is true.
 */
using System;
using System.Windows.Forms;

namespace 行情提醒
{
    public partial class FormPricingCheck : FormPrice
    {
        private void FormPricingCheck_Load(object sender, EventArgs e)
        {
            if (ShowAgreement)
            {
                FormAgreement formAgreement = new FormAgreement();
                formAgreement.ShowDialog();
                // Ticking the dialog's don't-show-again checkbox clears ShowAgreement, so later
                // loads skip the dialog.
                ShowAgreement = !formAgreement.checkBoxNotShowAgain.Checked;
                formAgreement.Dispose();
            }
        }

        public FormPricingCheck()
        {
            InitializeComponent();
        }
    }
}
