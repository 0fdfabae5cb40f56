using System;
using System.Drawing;
using System.Windows.Forms;

namespace 行情提醒
{
    partial class FormAgreement
    {
        private System.Windows.Forms.Label labelAgreement;
        public System.Windows.Forms.CheckBox checkBoxNotShowAgain;
        private System.Windows.Forms.Button buttonOK;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            labelAgreement = new Label();
            checkBoxNotShowAgain = new CheckBox();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // labelAgreement
            // 
            labelAgreement.Location = new Point(12, 12);
            labelAgreement.Name = "labelAgreement";
            labelAgreement.Size = new Size(360, 80);
            labelAgreement.Text = "本软件显示的行情和提醒仅供参考，不构成投资建议。使用本软件即表示您同意：据此操作的风险由您自行承担。";
            // 
            // checkBoxNotShowAgain
            // 
            checkBoxNotShowAgain.Location = new Point(12, 100);
            checkBoxNotShowAgain.Name = "checkBoxNotShowAgain";
            checkBoxNotShowAgain.Size = new Size(120, 24);
            checkBoxNotShowAgain.Text = "不再显示";
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(297, 100);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 26);
            buttonOK.Text = "同意";
            // 
            // FormAgreement
            // 
            AcceptButton = buttonOK;
            ClientSize = new Size(384, 138);
            Controls.Add(labelAgreement);
            Controls.Add(checkBoxNotShowAgain);
            Controls.Add(buttonOK);
            Name = "FormAgreement";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "使用协议";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
