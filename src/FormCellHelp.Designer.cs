using System;
using System.Drawing;
using System.Windows.Forms;

namespace 行情提醒
{
    partial class FormCellHelp
    {
        private System.Windows.Forms.Label labelHelp;
        private System.Windows.Forms.Label labelCell;
        private System.Windows.Forms.TextBox textBoxCell;
        private System.Windows.Forms.Button buttonOK;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            labelHelp = new Label();
            labelCell = new Label();
            textBoxCell = new TextBox();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // labelHelp
            // 
            labelHelp.Location = new Point(12, 12);
            labelHelp.Name = "labelHelp";
            labelHelp.Size = new Size(360, 80);
            labelHelp.Text = "短信提醒经邮件发出：选择运营商，填写手机号和该手机邮箱的密码，并在邮箱里开通新邮件短信通知。勾选该行后，每次提醒都会发到这个手机号。";
            // 
            // labelCell
            // 
            labelCell.Location = new Point(12, 100);
            labelCell.Name = "labelCell";
            labelCell.Size = new Size(60, 20);
            labelCell.Text = "手机号";
            // 
            // textBoxCell
            // 
            textBoxCell.Location = new Point(80, 97);
            textBoxCell.Name = "textBoxCell";
            textBoxCell.ReadOnly = true;
            textBoxCell.Size = new Size(160, 21);
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(297, 130);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 26);
            buttonOK.Text = "确定";
            // 
            // FormCellHelp
            // 
            AcceptButton = buttonOK;
            ClientSize = new Size(384, 168);
            Controls.Add(labelHelp);
            Controls.Add(labelCell);
            Controls.Add(textBoxCell);
            Controls.Add(buttonOK);
            Name = "FormCellHelp";
            StartPosition = FormStartPosition.CenterParent;
            Text = "短信设置帮助";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
