/*
 * Builds the agreement dialog from its designer layout; the OK button closes it with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace 行情提醒
{
    public partial class FormAgreement : Form
    {
        public FormAgreement()
        {
            InitializeComponent();
        }
    }
}
