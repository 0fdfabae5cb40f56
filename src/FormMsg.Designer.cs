using System;
using System.Drawing;
using System.Windows.Forms;

namespace 行情提醒
{
    partial class FormMsg
    {
        private System.Windows.Forms.TextBox textBoxMsg;
        private System.Windows.Forms.Button buttonOK;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            textBoxMsg = new TextBox();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // textBoxMsg
            // 
            textBoxMsg.Location = new Point(12, 12);
            textBoxMsg.Multiline = true;
            textBoxMsg.Name = "textBoxMsg";
            textBoxMsg.ReadOnly = true;
            textBoxMsg.Size = new Size(360, 100);
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(297, 120);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 26);
            buttonOK.Text = "确定";
            // 
            // FormMsg
            // 
            AcceptButton = buttonOK;
            ClientSize = new Size(384, 158);
            Controls.Add(textBoxMsg);
            Controls.Add(buttonOK);
            Name = "FormMsg";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
