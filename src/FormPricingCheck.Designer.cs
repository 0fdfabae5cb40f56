using System;
using System.Drawing;
using System.Windows.Forms;

namespace 行情提醒
{
    partial class FormPricingCheck
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DgvColChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColExchange;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColInstrument;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColContractCycle;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColParityDiff;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColParityMatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColEqualPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColMatchCycle;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColWarnDiff;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColWarnRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColWarnMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn DgvColHidden;


        public override void SetupDataGridView()
        {
            dataGridView1 = dataGridView;
            gdvReady = true;
        }

        private void InitWarningMessage(string message, DataGridViewRow row)
        {
            ShowWarning("<预警>", message, row);
        }

        // 异动预警
        public override void CheckWarning(DataGridViewRow row)
        {
            if (row.Tag == null)
            {
                row.Tag = WarningLevel.Normal;
            }
            WarningLevel level = (WarningLevel)row.Tag;
            if (row.Cells["DgvColInstrument"].Value == null)
            {
                return;
            }
            decimal basePrice = 0M;
            try
            {
                basePrice = decimal.Parse(row.Cells["DgvColEqualPrice"].Value.ToString());
            }
            catch
            {
            }
            if (basePrice == 0M)
            {
                return;
            }
            decimal price = decimal.Parse(row.Cells["DgvColInstrument"].Value.ToString());
            string code = row.Cells["Number"].Value.ToString();
            string name = row.Cells["DgvColExchange"].Value.ToString();
            if (price == 0M)
            {
                return;
            }
            if (TimeForWarning(row))
            {
                StartWarning(row, level, price, code, name);
            }
        }

        private void StartWarning(DataGridViewRow row, WarningLevel level, decimal price, string code, string name)
        {
            string message = code + name + "现价" + price + "，";
            if (row.Cells["DgvColParityDiff"].Value != null && decimal.TryParse(row.Cells["DgvColParityDiff"].Value.ToString(), out decimal highPrice))
            {
                if (highPrice == price)
                {
                    if (level != WarningLevel.ReachHigh)
                    {
                        message += "已达到上限价格！";
                        InitWarningMessage(message, row);
                        row.Tag = WarningLevel.ReachHigh;
                    }
                    return;
                }
                if (price > highPrice)
                {
                    if (level != WarningLevel.AboveHigh)
                    {
                        message += "已超过上限价格！";
                        InitWarningMessage(message, row);
                        row.Tag = WarningLevel.AboveHigh;
                    }
                    return;
                }
            }
            if (row.Cells["DgvColContractCycle"].Value != null && decimal.TryParse(row.Cells["DgvColContractCycle"].Value.ToString(), out decimal lowPrice))
            {
                if (lowPrice == price)
                {
                    if (level != WarningLevel.ReachLow)
                    {
                        message += "已达到下限价格！";
                        InitWarningMessage(message, row);
                        row.Tag = WarningLevel.ReachLow;
                    }
                    return;
                }
                if (price < lowPrice)
                {
                    if (level != WarningLevel.BelowLow)
                    {
                        message += "已低于下限价格！";
                        InitWarningMessage(message, row);
                        row.Tag = WarningLevel.BelowLow;
                    }
                    return;
                }
            }
            if (level != WarningLevel.Normal)
            {
                message += "已回到正常区间。";
                InitWarningMessage(message, row);
                row.Tag = WarningLevel.Normal;
            }
        }

        // 加载DGV数据
        public override void LoadDgvRowFromFile(DataGridViewRow row, string[] info)
        {
            row.Cells["Number"].Value = info[0];
            row.Cells["DgvColChecked"].Value = info[1];
            row.Cells["DgvColContractCycle"].Value = info[2];
            row.Cells["DgvColParityDiff"].Value = info[3];
        }

        // 输出DGV数据格式为文件格式
        public override string GenerateGdvRowLine2File(DataGridViewRow row)
        {
            string line = row.Cells["Number"].Value.ToString().Trim();
            bool indexable = IsIndex(row);
            string msg = line + "," + indexable.ToString() + ",";
            if (row.Cells["DgvColContractCycle"].Value != null)
            {
                msg += row.Cells["DgvColContractCycle"].Value.ToString().Trim();
            }
            msg += ",";
            if (row.Cells["DgvColParityDiff"].Value != null)
            {
                msg += row.Cells["DgvColParityDiff"].Value.ToString().Trim();
            }
            return msg;
        }

        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!gdvReady)
            {
                return;
            }
            RefreshDataGridViewColor(sender, e);
            if (dataGridView1.Columns["DgvColContractCycle"] != null && e.ColumnIndex == dataGridView1.Columns["DgvColContractCycle"].Index)
            {
                DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
                DataGridViewCell cell = row.Cells[e.ColumnIndex];
                if (cell.Value != null && cell.Value.ToString().Trim().Length > 0)
                {
                    decimal price = 0M;
                    try
                    {
                        price = decimal.Parse(cell.Value.ToString());
                        if (price < 0M)
                        {
                            MessageBox.Show("此查询页面禁止修改现价数据！", "提示");
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("只能设置数字格式！", "提示");
                        return;
                    }
                    if (row.Cells["DgvColParityDiff"].Value != null && decimal.TryParse(row.Cells["DgvColParityDiff"].Value.ToString(), out decimal value))
                    {
                        if (value <= price)
                        {
                            MessageBox.Show("上限价格必须大于下限价格！", "提示");
                            return;
                        }
                    }
                }
            }
            if (dataGridView1.Columns["DgvColParityDiff"] != null && e.ColumnIndex == dataGridView1.Columns["DgvColParityDiff"].Index)
            {
                DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
                DataGridViewCell cell = row.Cells[e.ColumnIndex];
                if (cell.Value != null && cell.Value.ToString().Trim().Length > 0)
                {
                    decimal price = 0M;
                    try
                    {
                        price = decimal.Parse(cell.Value.ToString());
                        if (price < 0M)
                        {
                            MessageBox.Show("此查询页面禁止修改B转货现价数据！", "提示");
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("只能设置数字格式！", "提示");
                        return;
                    }
                    if (row.Cells["DgvColContractCycle"].Value != null && decimal.TryParse(row.Cells["DgvColContractCycle"].Value.ToString(), out decimal value))
                    {
                        if (price <= value)
                        {
                            MessageBox.Show("上限价格必须大于下限价格！", "提示");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Number = new DataGridViewTextBoxColumn();
            DgvColChecked = new DataGridViewCheckBoxColumn();
            DgvColExchange = new DataGridViewTextBoxColumn();
            DgvColInstrument = new DataGridViewTextBoxColumn();
            DgvColStatus = new DataGridViewTextBoxColumn();
            DgvColContractCycle = new DataGridViewTextBoxColumn();
            DgvColParityDiff = new DataGridViewTextBoxColumn();
            DgvColParityMatch = new DataGridViewTextBoxColumn();
            DgvColEqualPrice = new DataGridViewTextBoxColumn();
            DgvColMatchCycle = new DataGridViewTextBoxColumn();
            DgvColWarnDiff = new DataGridViewTextBoxColumn();
            DgvColWarnRate = new DataGridViewTextBoxColumn();
            DgvColWarnMessage = new DataGridViewTextBoxColumn();
            DgvColRemark = new DataGridViewTextBoxColumn();
            DgvColHidden = new DataGridViewTextBoxColumn();
            dataGridView = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
            SuspendLayout();
            // 
            // Number
            // 
            Number.Name = "Number";
            Number.HeaderText = "序号";
            // 
            // DgvColChecked
            // 
            DgvColChecked.Name = "DgvColChecked";
            DgvColChecked.HeaderText = "选中";
            DgvColChecked.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            DgvColChecked.Width = 37;
            // 
            // DgvColExchange
            // 
            DgvColExchange.Name = "DgvColExchange";
            DgvColExchange.HeaderText = "市场";
            DgvColExchange.ReadOnly = true;
            DgvColExchange.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            // 
            // DgvColInstrument
            // 
            DgvColInstrument.Name = "DgvColInstrument";
            DgvColInstrument.HeaderText = "类型";
            DgvColInstrument.ReadOnly = true;
            DgvColInstrument.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            // 
            // DgvColStatus
            // 
            DgvColStatus.Name = "DgvColStatus";
            DgvColStatus.HeaderText = "状态";
            DgvColStatus.ReadOnly = true;
            DgvColStatus.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            // 
            // DgvColContractCycle
            // 
            DgvColContractCycle.Name = "DgvColContractCycle";
            DgvColContractCycle.HeaderText = "当年月份";
            // 
            // DgvColParityDiff
            // 
            DgvColParityDiff.Name = "DgvColParityDiff";
            DgvColParityDiff.HeaderText = "性质";
            // 
            // DgvColParityMatch
            // 
            DgvColParityMatch.Name = "DgvColParityMatch";
            DgvColParityMatch.HeaderText = "背离";
            DgvColParityMatch.ReadOnly = true;
            DgvColParityMatch.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            // 
            // DgvColEqualPrice
            // 
            DgvColEqualPrice.Name = "DgvColEqualPrice";
            DgvColEqualPrice.HeaderText = "远期现价";
            DgvColEqualPrice.ReadOnly = true;
            DgvColEqualPrice.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            // 
            // DgvColMatchCycle
            // 
            DgvColMatchCycle.Name = "DgvColMatchCycle";
            DgvColMatchCycle.HeaderText = "匹配合约";
            DgvColMatchCycle.ReadOnly = true;
            DgvColMatchCycle.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            // 
            // DgvColWarnDiff
            // 
            DgvColWarnDiff.Name = "DgvColWarnDiff";
            DgvColWarnDiff.HeaderText = "异动价差预警值";
            DgvColWarnDiff.ReadOnly = true;
            DgvColWarnDiff.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            // 
            // DgvColWarnRate
            // 
            DgvColWarnRate.Name = "DgvColWarnRate";
            DgvColWarnRate.HeaderText = "异动周比价差预警值";
            DgvColWarnRate.ReadOnly = true;
            DgvColWarnRate.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            // 
            // DgvColWarnMessage
            // 
            DgvColWarnMessage.Name = "DgvColWarnMessage";
            DgvColWarnMessage.HeaderText = "预警信息";
            DgvColWarnMessage.ReadOnly = true;
            DgvColWarnMessage.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            // 
            // DgvColRemark
            // 
            DgvColRemark.Name = "DgvColRemark";
            DgvColRemark.HeaderText = "备注";
            DgvColRemark.ReadOnly = true;
            DgvColRemark.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            // 
            // DgvColHidden
            // 
            DgvColHidden.Name = "DgvColHidden";
            DgvColHidden.HeaderText = "隐藏列";
            DgvColHidden.Visible = false;
            // 
            // dataGridView
            // 
            dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Columns.AddRange(new DataGridViewColumn[] { Number, DgvColChecked, DgvColExchange, DgvColInstrument, DgvColStatus, DgvColContractCycle, DgvColParityDiff, DgvColParityMatch, DgvColEqualPrice, DgvColMatchCycle, DgvColWarnDiff, DgvColWarnRate, DgvColWarnMessage, DgvColRemark, DgvColHidden });
            dataGridView.Location = new Point(4, 215);
            dataGridView.Name = "dataGridView_AnomalyPrice";
            dataGridView.Size = new Size(947, 295);
            dataGridView.TabIndex = 17;
            dataGridView.CellValueChanged += new DataGridViewCellEventHandler(dataGridView_CellValueChanged);
            // 
            // FormPricingCheck
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(954, 520);
            Controls.Add(dataGridView);
            Name = "SearchPricing";
            Text = "合约最近一个月价格检测器";
            Load += new EventHandler(FormPricingCheck_Load);
            Controls.SetChildIndex(label6, 0);
            Controls.SetChildIndex(dataGridView, 0);
            ((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
