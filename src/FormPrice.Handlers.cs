/*
 * Handles the price-alert form's events and restores its saved settings. LoadConf reads a
 * comma-separated config file in a fixed line order: a header with a timestamp and window size,
 * global alert options, one line per contact row, the warning interval, an agreement flag, then
 * one grid row per remaining line. Closing the form calls SaveConfig. A timer runs
 * ValidateAndSaveRows, and CbPrompt_CheckedChanged sets the timer's interval and turns it on or
 * off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Media;

namespace 行情提醒
{
	using StringTable = global::StringTable.StringTable;

	public partial class FormPrice : Form
	{
		/// <summary>
		/// Returns true when the row has no recorded alert time. Otherwise it returns true only
		/// once the quote time reaches the last alert plus RepeatMinutesBox minutes: with a 10:00
		/// alert and 5 minutes, quotes from 10:05 onward qualify.
		/// </summary>
		protected bool TimeForWarning(DataGridViewRow row)
		{
			if (row.Cells[StringTable.NTwBMPdHpb(5172)].Value == null)
			{
				return true;
			}
			if (row.Cells[StringTable.NTwBMPdHpb(5172)].Value.ToString() == "")
			{
				return true;
			}
			DateTime lastAlertTime = Convert.ToDateTime(row.Cells[StringTable.NTwBMPdHpb(5172)].Value.ToString());
			DateTime quoteTime = Convert.ToDateTime(row.Cells[StringTable.NTwBMPdHpb(4110)].Value.ToString());
			return quoteTime >= lastAlertTime.AddMinutes((double)this.RepeatMinutesBox.Value);
		}

		private void LoadConf()
		{
			string fileName = this.conffile;
			if (!File.Exists(fileName))
			{
				return;
			}
			StreamReader streamReader = new StreamReader(fileName);
			try
			{
				string text = (string)streamReader.ReadLine();
				string[] array = text.Split(new char[]{','});
 
				// A header timestamp older than LastWarningTime is handled like a read error, so
				// control jumps to the catch block and no later settings are applied.
				if (Convert.ToDateTime(array[0]) < this.LastWarningTime)
				{
					throw new Exception();
				}
				this.Size = new System.Drawing.Size(Convert.ToInt32(array[1]), Convert.ToInt32(array[2]));
				text = streamReader.ReadLine();
				array = text.Split(',');
				this.ReminderCheckBox.Checked = Convert.ToBoolean(array[0]);
				this.SoundCheckBox.Checked = Convert.ToBoolean(array[1]);
				this.RepeatMinutesBox.Value = Convert.ToDecimal(array[2]);
				// Each contact line maps by index onto the parallel control lists, so those lists
				// need at least RowCheckBoxes.Count entries. Its fields are: checked flag,
				// carrier, cell, Base64-encoded UTF-8 password text, and secondary text.
				for (int i = 0; i < this.RowCheckBoxes.Count; i = i + 1)
				{
					CheckBox checkBox = this.RowCheckBoxes[i];
					TextBox cellBox = this.tbCells[i];
					TextBox secondaryBox = this.SecondaryTextBoxes[i];
					ComboBox carrierBox = this.cbCarriers[i];
					TextBox passwdBox = this.tbPasswds[i];
					text = streamReader.ReadLine();
					array = text.Split(',');
					checkBox.Checked = Convert.ToBoolean(array[0]);
					carrierBox.Text = array[1];
					cellBox.Text = array[2];
					passwdBox.Text = Encoding.UTF8.GetString(Convert.FromBase64String(array[3]));
					secondaryBox.Text = array[4];
				}
				text = streamReader.ReadLine();
				this.WarningIntervalBox.Value = Convert.ToDecimal(text);
				text = streamReader.ReadLine();
				this.ShowAgreement = Convert.ToBoolean(text);
				// Each remaining line is inserted just before the grid's last row, so the new row
				// sits at Count - 2 and is filled from there.
				while ((text = streamReader.ReadLine()) != null)
				{
					array = text.Split(',');
					this.dataGridView1.Rows.Insert(this.dataGridView1.Rows.Count - 1, 1);
					this.LoadDgvRowFromFile(this.dataGridView1.Rows[this.dataGridView1.Rows.Count - 2], array);
				}
			}
			catch
			{
				// Any read or parse failure copies the config to a timestamped file, including a
				// missing line, where the null text fails on Split. Settings applied before the
				// failure stay in place.
				FileOperator.CopyBigFile(fileName, StringTable.NTwBMPdHpb(5218) + DateTime.Now.ToString(StringTable.NTwBMPdHpb(5224)) + StringTable.NTwBMPdHpb(5258), true);
			}
			finally
			{
				streamReader.Dispose();
			}
		}

		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.SaveConfig();
		}

		private void BtCellHelp_Click(object sender, EventArgs e)
		{
			FormCellHelp formCellHelp = new FormCellHelp(this);
			formCellHelp.ShowDialog();
			formCellHelp.Dispose();
		}

		private void refreshTimer_Tick(object sender, EventArgs e)
		{
			// The timer stays off while ValidateAndSaveRows runs. Re-enabling it starts the
			// interval again from the end of each run.
			this.refreshTimer.Enabled = false;
			this.ValidateAndSaveRows(null, null);
			this.refreshTimer.Enabled = true;
		}

		private void CbPrompt_CheckedChanged(object sender, EventArgs e)
		{
			// With checkBoxAlert checked, the two option boxes and the interval box are locked and
			// cleared, and the timer runs. Unchecked, they are re-enabled and checked, and the
			// timer stops.
			this.NotifyOnErrorCheckBox.Enabled = !this.checkBoxAlert.Checked;
			this.checkBoxOptionThree.Enabled = !this.checkBoxAlert.Checked;
			if (!this.checkBoxAlert.Checked)
			{
				this.NotifyOnErrorCheckBox.Checked = true;
				this.checkBoxOptionThree.Checked = true;
			}
			else
			{
				this.NotifyOnErrorCheckBox.Checked = false;
				this.checkBoxOptionThree.Checked = false;
			}
			// The interval box holds seconds, so 2.5 becomes 2500 ms.
			this.refreshTimer.Interval = Convert.ToInt32(this.WarningIntervalBox.Value * 1000m);
			this.WarningIntervalBox.Enabled = !this.checkBoxAlert.Checked;
			this.refreshTimer.Enabled = this.checkBoxAlert.Checked;
		}

		private void BtTestSound_Click(object sender, EventArgs e)
		{
			try
			{
				System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer();
				soundPlayer.SoundLocation = StringTable.NTwBMPdHpb(5268);
				soundPlayer.LoadAsync();
				soundPlayer.Play();
			}
			catch
			{
				// Any failure to load or play the sound falls back to PromptOperator.SayIt.
				PromptOperator.SayIt(StringTable.NTwBMPdHpb(5288));
			}
		}

		private void BtSound_Click(object sender, EventArgs e)
		{
			this.openFileDialog.InitialDirectory = "";
			this.openFileDialog.Filter = StringTable.NTwBMPdHpb(5316);
			if (this.openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The chosen file overwrites the same sound path that BtTestSound_Click plays.
			FileOperator.CopyBigFile(this.openFileDialog.FileName, StringTable.NTwBMPdHpb(5268), true);
		}

		private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.WarningSuppressed = true;
			SystemOperator.OpenWeb(this.tburl);
		}

		private void BtRowUp_Click(object sender, EventArgs e)
		{
			// With fewer than three rows there is at most one data row besides the trailing row,
			// so there is nothing to swap. The top row and the trailing row are never moved up.
			if (this.dataGridView1.Rows.Count < 3)
			{
				return;
			}
			int index = this.dataGridView1.CurrentCell.RowIndex;
			if (index == this.dataGridView1.Rows.Count - 1)
			{
				return;
			}
			if (index == 0)
			{
				return;
			}
			DataGridViewRow row = this.dataGridView1.Rows[index];
			this.dataGridView1.Rows.Remove(row);
			this.dataGridView1.Rows.Insert(index - 1, row);
			row.Selected = true;
			this.dataGridView1.CurrentCell = row.Cells[0];
		}

		private void BtRowDown_Click(object sender, EventArgs e)
		{
			if (this.dataGridView1.Rows.Count < 3)
			{
				return;
			}
			int index = this.dataGridView1.CurrentCell.RowIndex;
			if (index == this.dataGridView1.Rows.Count - 1)
			{
				return;
			}
			// The last data row at Count - 2 stays put, so no row ever moves below the trailing
			// row.
			if (index == this.dataGridView1.Rows.Count - 2)
			{
				return;
			}
			DataGridViewRow row = this.dataGridView1.Rows[index];
			this.dataGridView1.Rows.Remove(row);
			this.dataGridView1.Rows.Insert(index + 1, row);
			// The moved row is reselected and made current, so repeated clicks keep moving the
			// same row.
			row.Selected = true;
			this.dataGridView1.CurrentCell = row.Cells[0];
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
