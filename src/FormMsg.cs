/*
 * Topmost window whose constructor sets the caption and the read-only body text.
 */
using System;
using System.Windows.Forms;

namespace 行情提醒
{
    public partial class FormMsg : Form
    {
        public FormMsg(string title, string msg)
        {
            InitializeComponent();
            Text = title;
            textBoxMsg.Text = msg;
        }
    }
}
