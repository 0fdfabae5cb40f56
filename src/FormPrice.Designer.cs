using System;
using System.Drawing;
using System.Windows.Forms;

namespace 行情提醒
{
    partial class FormPrice
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox ReminderCheckBox;
        private System.Windows.Forms.CheckBox SoundCheckBox;
        private System.Windows.Forms.Button BtTestSound;
        private System.Windows.Forms.Button BtSound;
        protected System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown RepeatMinutesBox;
        private System.Windows.Forms.Panel WarningPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown WarningIntervalBox;
        private System.Windows.Forms.CheckBox checkBoxAlert;
        private System.Windows.Forms.CheckBox NotifyOnErrorCheckBox;
        private System.Windows.Forms.CheckBox checkBoxOptionThree;
        private System.Windows.Forms.CheckBox RowCheckBox1;
        private System.Windows.Forms.ComboBox cbCarrier1;
        private System.Windows.Forms.TextBox tbCell1;
        private System.Windows.Forms.TextBox tbPasswd1;
        private System.Windows.Forms.TextBox SecondaryTextBox1;
        private System.Windows.Forms.CheckBox RowCheckBox2;
        private System.Windows.Forms.ComboBox cbCarrier2;
        private System.Windows.Forms.TextBox tbCell2;
        private System.Windows.Forms.TextBox tbPasswd2;
        private System.Windows.Forms.TextBox SecondaryTextBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button BtCellHelp;
        private System.Windows.Forms.Button BtRowUp;
        private System.Windows.Forms.Button BtRowDown;
        private System.Windows.Forms.Button BtRefresh;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.OpenFileDialog openFileDialog;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ReminderCheckBox = new CheckBox();
            SoundCheckBox = new CheckBox();
            BtTestSound = new Button();
            BtSound = new Button();
            label6 = new Label();
            RepeatMinutesBox = new NumericUpDown();
            WarningPanel = new Panel();
            label1 = new Label();
            WarningIntervalBox = new NumericUpDown();
            checkBoxAlert = new CheckBox();
            NotifyOnErrorCheckBox = new CheckBox();
            checkBoxOptionThree = new CheckBox();
            RowCheckBox1 = new CheckBox();
            cbCarrier1 = new ComboBox();
            tbCell1 = new TextBox();
            tbPasswd1 = new TextBox();
            SecondaryTextBox1 = new TextBox();
            RowCheckBox2 = new CheckBox();
            cbCarrier2 = new ComboBox();
            tbCell2 = new TextBox();
            tbPasswd2 = new TextBox();
            SecondaryTextBox2 = new TextBox();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            BtCellHelp = new Button();
            BtRowUp = new Button();
            BtRowDown = new Button();
            BtRefresh = new Button();
            linkLabel = new LinkLabel();
            refreshTimer = new System.Windows.Forms.Timer(components);
            openFileDialog = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)RepeatMinutesBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)WarningIntervalBox).BeginInit();
            WarningPanel.SuspendLayout();
            SuspendLayout();
            // 
            // ReminderCheckBox
            // 
            ReminderCheckBox.Location = new Point(12, 12);
            ReminderCheckBox.Name = "ReminderCheckBox";
            ReminderCheckBox.Size = new Size(90, 24);
            ReminderCheckBox.Text = "弹窗提醒";
            // 
            // WarningPanel
            // 
            WarningPanel.Controls.Add(label1);
            WarningPanel.Controls.Add(WarningIntervalBox);
            WarningPanel.Location = new Point(108, 8);
            WarningPanel.Name = "WarningPanel";
            WarningPanel.Size = new Size(190, 30);
            // 
            // label1
            // 
            label1.Location = new Point(0, 7);
            label1.Name = "label1";
            label1.Size = new Size(110, 20);
            label1.Text = "刷新间隔（秒）";
            // 
            // WarningIntervalBox
            // 
            WarningIntervalBox.Location = new Point(115, 4);
            WarningIntervalBox.Minimum = 1;
            WarningIntervalBox.Maximum = 3600;
            WarningIntervalBox.Name = "WarningIntervalBox";
            WarningIntervalBox.Size = new Size(65, 21);
            WarningIntervalBox.Value = 10;
            // 
            // SoundCheckBox
            // 
            SoundCheckBox.Location = new Point(310, 12);
            SoundCheckBox.Name = "SoundCheckBox";
            SoundCheckBox.Size = new Size(90, 24);
            SoundCheckBox.Text = "声音提醒";
            // 
            // BtTestSound
            // 
            BtTestSound.Location = new Point(405, 10);
            BtTestSound.Name = "BtTestSound";
            BtTestSound.Size = new Size(75, 26);
            BtTestSound.Text = "试听";
            BtTestSound.Click += new EventHandler(BtTestSound_Click);
            // 
            // BtSound
            // 
            BtSound.Location = new Point(485, 10);
            BtSound.Name = "BtSound";
            BtSound.Size = new Size(75, 26);
            BtSound.Text = "选择声音";
            BtSound.Click += new EventHandler(BtSound_Click);
            // 
            // label6
            // 
            label6.Location = new Point(580, 15);
            label6.Name = "label6";
            label6.Size = new Size(160, 20);
            label6.Text = "同一行重复提醒间隔（分钟）";
            // 
            // RepeatMinutesBox
            // 
            RepeatMinutesBox.Location = new Point(745, 12);
            RepeatMinutesBox.Maximum = 1440;
            RepeatMinutesBox.Name = "RepeatMinutesBox";
            RepeatMinutesBox.Size = new Size(65, 21);
            RepeatMinutesBox.Value = 5;
            // 
            // checkBoxAlert
            // 
            checkBoxAlert.Location = new Point(12, 46);
            checkBoxAlert.Name = "checkBoxAlert";
            checkBoxAlert.Size = new Size(90, 24);
            checkBoxAlert.Text = "开始监控";
            checkBoxAlert.CheckedChanged += new EventHandler(CbPrompt_CheckedChanged);
            // 
            // NotifyOnErrorCheckBox
            // 
            NotifyOnErrorCheckBox.Location = new Point(108, 46);
            NotifyOnErrorCheckBox.Name = "NotifyOnErrorCheckBox";
            NotifyOnErrorCheckBox.Size = new Size(90, 24);
            NotifyOnErrorCheckBox.Text = "出错提示";
            // 
            // checkBoxOptionThree
            // 
            checkBoxOptionThree.Location = new Point(204, 46);
            checkBoxOptionThree.Name = "checkBoxOptionThree";
            checkBoxOptionThree.Size = new Size(90, 24);
            checkBoxOptionThree.Text = "选项三";
            // 
            // label2
            // 
            label2.Location = new Point(120, 80);
            label2.Name = "label2";
            label2.Size = new Size(120, 20);
            label2.Text = "运营商";
            // 
            // label3
            // 
            label3.Location = new Point(250, 80);
            label3.Name = "label3";
            label3.Size = new Size(140, 20);
            label3.Text = "手机号";
            // 
            // label4
            // 
            label4.Location = new Point(400, 80);
            label4.Name = "label4";
            label4.Size = new Size(140, 20);
            label4.Text = "邮箱密码";
            // 
            // label5
            // 
            label5.Location = new Point(550, 80);
            label5.Name = "label5";
            label5.Size = new Size(200, 20);
            label5.Text = "备注";
            // 
            // RowCheckBox1
            // 
            RowCheckBox1.Location = new Point(12, 102);
            RowCheckBox1.Name = "RowCheckBox1";
            RowCheckBox1.Size = new Size(100, 24);
            RowCheckBox1.Text = "短信提醒一";
            // 
            // cbCarrier1
            // 
            cbCarrier1.Location = new Point(120, 104);
            cbCarrier1.Name = "cbCarrier1";
            cbCarrier1.Size = new Size(120, 20);
            // 
            // tbCell1
            // 
            tbCell1.Location = new Point(250, 104);
            tbCell1.Name = "tbCell1";
            tbCell1.Size = new Size(140, 21);
            // 
            // tbPasswd1
            // 
            tbPasswd1.Location = new Point(400, 104);
            tbPasswd1.Name = "tbPasswd1";
            tbPasswd1.PasswordChar = '*';
            tbPasswd1.Size = new Size(140, 21);
            // 
            // SecondaryTextBox1
            // 
            SecondaryTextBox1.Location = new Point(550, 104);
            SecondaryTextBox1.Name = "SecondaryTextBox1";
            SecondaryTextBox1.Size = new Size(200, 21);
            // 
            // RowCheckBox2
            // 
            RowCheckBox2.Location = new Point(12, 134);
            RowCheckBox2.Name = "RowCheckBox2";
            RowCheckBox2.Size = new Size(100, 24);
            RowCheckBox2.Text = "短信提醒二";
            // 
            // cbCarrier2
            // 
            cbCarrier2.Location = new Point(120, 136);
            cbCarrier2.Name = "cbCarrier2";
            cbCarrier2.Size = new Size(120, 20);
            // 
            // tbCell2
            // 
            tbCell2.Location = new Point(250, 136);
            tbCell2.Name = "tbCell2";
            tbCell2.Size = new Size(140, 21);
            // 
            // tbPasswd2
            // 
            tbPasswd2.Location = new Point(400, 136);
            tbPasswd2.Name = "tbPasswd2";
            tbPasswd2.PasswordChar = '*';
            tbPasswd2.Size = new Size(140, 21);
            // 
            // SecondaryTextBox2
            // 
            SecondaryTextBox2.Location = new Point(550, 136);
            SecondaryTextBox2.Name = "SecondaryTextBox2";
            SecondaryTextBox2.Size = new Size(200, 21);
            // 
            // BtCellHelp
            // 
            BtCellHelp.Location = new Point(760, 102);
            BtCellHelp.Name = "BtCellHelp";
            BtCellHelp.Size = new Size(100, 26);
            BtCellHelp.Text = "短信设置帮助";
            BtCellHelp.Click += new EventHandler(BtCellHelp_Click);
            // 
            // BtRowUp
            // 
            BtRowUp.Location = new Point(12, 178);
            BtRowUp.Name = "BtRowUp";
            BtRowUp.Size = new Size(75, 26);
            BtRowUp.Text = "上移";
            BtRowUp.Click += new EventHandler(BtRowUp_Click);
            // 
            // BtRowDown
            // 
            BtRowDown.Location = new Point(92, 178);
            BtRowDown.Name = "BtRowDown";
            BtRowDown.Size = new Size(75, 26);
            BtRowDown.Text = "下移";
            BtRowDown.Click += new EventHandler(BtRowDown_Click);
            // 
            // BtRefresh
            // 
            BtRefresh.Location = new Point(172, 178);
            BtRefresh.Name = "BtRefresh";
            BtRefresh.Size = new Size(75, 26);
            BtRefresh.Text = "立即刷新";
            BtRefresh.Click += new EventHandler(ValidateAndSaveRows);
            // 
            // linkLabel
            // 
            linkLabel.Location = new Point(600, 184);
            linkLabel.Name = "linkLabel";
            linkLabel.Size = new Size(340, 20);
            linkLabel.Text = tburl;
            linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
            // 
            // refreshTimer
            // 
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);
            // 
            // FormPrice
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(954, 520);
            Controls.Add(ReminderCheckBox);
            Controls.Add(WarningPanel);
            Controls.Add(SoundCheckBox);
            Controls.Add(BtTestSound);
            Controls.Add(BtSound);
            Controls.Add(label6);
            Controls.Add(RepeatMinutesBox);
            Controls.Add(checkBoxAlert);
            Controls.Add(NotifyOnErrorCheckBox);
            Controls.Add(checkBoxOptionThree);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(label4);
            Controls.Add(label5);
            Controls.Add(RowCheckBox1);
            Controls.Add(cbCarrier1);
            Controls.Add(tbCell1);
            Controls.Add(tbPasswd1);
            Controls.Add(SecondaryTextBox1);
            Controls.Add(RowCheckBox2);
            Controls.Add(cbCarrier2);
            Controls.Add(tbCell2);
            Controls.Add(tbPasswd2);
            Controls.Add(SecondaryTextBox2);
            Controls.Add(BtCellHelp);
            Controls.Add(BtRowUp);
            Controls.Add(BtRowDown);
            Controls.Add(BtRefresh);
            Controls.Add(linkLabel);
            Name = "FormPrice";
            Text = "行情提醒";
            FormClosing += new FormClosingEventHandler(FormMain_FormClosing);
            Load += new EventHandler(FormPrice_Load);
            ((System.ComponentModel.ISupportInitialize)RepeatMinutesBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)WarningIntervalBox).EndInit();
            WarningPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
