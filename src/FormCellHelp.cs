/*
 * Help dialog owned by the FormPrice passed in; SetCell shows the given number in its read-only
 * box.
 */
using System;
using System.Windows.Forms;

namespace 行情提醒
{
    public partial class FormCellHelp : Form
    {
        public FormCellHelp(FormPrice owner)
        {
            InitializeComponent();
            Owner = owner;
        }

        public void SetCell(string cell)
        {
            textBoxCell.Text = cell;
        }
    }
}
