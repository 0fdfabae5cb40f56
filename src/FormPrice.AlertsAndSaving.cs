/*
 * Sends alerts and saves the form's settings to a file. ShowWarning is the alert path: it stamps
 * the message with a time, can show a dialog and play a sound, passes the message to
 * SubmitSelectedAccounts, and occasionally calls linkLabel_LinkClicked. Mail sends one message to
 * a single account through an SMTP host picked from the carrier text. SaveConfig writes fixed
 * header lines, one line per account and then one line per grid row, leaving row formatting to the
 * virtual GenerateGdvRowLine2File. RefreshDataGridViewColor recolours a row when its change column
 * is edited.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace 行情提醒
{
    public partial class FormPrice : Form
    {
        /// <summary>
        /// The mail goes from the account to itself: the same address is used as the SMTP login,
        /// the sender and the only recipient. The address is the account plus a suffix chosen by
        /// the first carrier text that matches, so the order of the checks decides any overlap.
        /// </summary>
        private void Mail(string carrier, string account, string pwd, string subject, string msg)
        {
            string address = "";
            SmtpClient smtpClient;
            if (carrier.Contains(StringTable.StringTable.NTwBMPdHpb(1054)))
            {
                address = account + StringTable.StringTable.NTwBMPdHpb(4982);
                smtpClient = new SmtpClient(StringTable.StringTable.NTwBMPdHpb(5002), 25);
            }
            else if (carrier.Contains(StringTable.StringTable.NTwBMPdHpb(974)))
            {
                address = account + StringTable.StringTable.NTwBMPdHpb(5030);
                smtpClient = new SmtpClient(StringTable.StringTable.NTwBMPdHpb(5048), 25);
            }
            else if (carrier.Contains(StringTable.StringTable.NTwBMPdHpb(1122)))
            {
                address = account + StringTable.StringTable.NTwBMPdHpb(5074);
                smtpClient = new SmtpClient(StringTable.StringTable.NTwBMPdHpb(5090), 25);
            }
            else
            {
                // No suffix is added in this branch, so the address stays empty.
                smtpClient = new SmtpClient(StringTable.StringTable.NTwBMPdHpb(5002), 25);
            }
            // Every host is reached on port 25 with SSL turned on. A send that takes longer than
            // 10000 ms times out and goes to the catch.
            smtpClient.EnableSsl = true;
            smtpClient.UseDefaultCredentials = false;
            smtpClient.Credentials = new NetworkCredential(address, pwd);
            smtpClient.Timeout = 10000;
            MailMessage mailMessage = new MailMessage();
            try
            {
                // A carrier text that matches none of the carriers leaves the address empty, and
                // MailAddress throws; that is handled like a failed send.
                mailMessage.From = new MailAddress(address, address);
                mailMessage.To.Add(address);
                mailMessage.Body = msg;
                mailMessage.BodyEncoding = Encoding.UTF8;
                mailMessage.Priority = MailPriority.High;
                mailMessage.Subject = subject;
                mailMessage.IsBodyHtml = false;
                smtpClient.Send(mailMessage);
            }
            catch
            {
                // Any failure to address or send the mail is swallowed here. The user only hears
                // of it when NotifyOnErrorCheckBox is checked.
                if (NotifyOnErrorCheckBox.Checked)
                {
                    MessageBox.Show(subject, StringTable.StringTable.NTwBMPdHpb(5114) + account + StringTable.StringTable.NTwBMPdHpb(5128));
                    BtCellHelp_Click(null, null);
                }
            }
            finally
            {
                // The finally block disposes both objects whether the send worked or failed.
                mailMessage.Dispose();
                smtpClient.Dispose();
            }
        }

        /// <summary>
        /// The message is prefixed with the row's time cell when that cell has a value, and with
        /// the current time otherwise. When the time cell is used, its text is also copied into a
        /// second cell of the same row.
        /// </summary>
        protected void ShowWarning(string subject, string msg, DataGridViewRow row)
        {
            if (row.Cells[StringTable.StringTable.NTwBMPdHpb(4110)].Value != null)
            {
                msg = StringTable.StringTable.NTwBMPdHpb(5144) + row.Cells[StringTable.StringTable.NTwBMPdHpb(4110)].Value.ToString() + StringTable.StringTable.NTwBMPdHpb(5166) + msg;
                row.Cells[StringTable.StringTable.NTwBMPdHpb(5172)].Value = row.Cells[StringTable.StringTable.NTwBMPdHpb(4110)].Value.ToString();
            }
            else
            {
                msg = StringTable.StringTable.NTwBMPdHpb(5144) + DateTime.Now.ToString(StringTable.StringTable.NTwBMPdHpb(5150)) + StringTable.StringTable.NTwBMPdHpb(5166) + msg;
            }
            // The reminder dialog is modal. The sound and the account submission wait until the
            // user closes it.
            if (ReminderCheckBox.Checked)
            {
                FormMsg formMsg = new FormMsg(row.Cells[StringTable.StringTable.NTwBMPdHpb(4166)].Value.ToString() + StringTable.StringTable.NTwBMPdHpb(5144) + subject + StringTable.StringTable.NTwBMPdHpb(5166), msg);
                formMsg.ShowDialog();
            }
            if (SoundCheckBox.Checked)
            {
                BtTestSound_Click(null, null);
            }
            SubmitSelectedAccounts(subject, msg);
            // `Next(0, 9)` returns 0 to 8, so `num % 10 == 8` is true only when num is 8, which is
            // about one call in nine. It also needs more than three grid rows and neither
            // suppression flag set.
            Random random = new Random();
            int num = random.Next(0, 9);
            bool flag2 = num % 10 == 8 && dataGridView1.Rows.Count > 3 && !IsAlertSuppressed && !WarningSuppressed;
            if (flag2)
            {
                linkLabel_LinkClicked(null, null);
            }
        }

        /// <summary>
        /// The base body does nothing. A row is only checked for alerts when an override supplies
        /// the checks.
        /// </summary>
        public virtual void CheckWarning(DataGridViewRow row)
        {
        }

        /// <summary>
        /// Only edits to the change column do anything. The cell text loses its final character
        /// before it is parsed as a decimal. For example, a text of `1.5` followed by one trailing
        /// character becomes 1.5, which is positive and turns red. A negative value turns green,
        /// and zero turns white.
        /// </summary>
        protected void RefreshDataGridViewColor(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewColumn column = dataGridView1.Columns[StringTable.StringTable.NTwBMPdHpb(4302)];
            if (column != null && e.ColumnIndex == column.Index)
            {
                DataGridViewRow dataGridViewRow = dataGridView1.Rows[e.RowIndex];
                string text = dataGridViewRow.Cells[e.ColumnIndex].Value.ToString();
                text = text.Substring(0, text.Length - 1);
                decimal num = Convert.ToDecimal(text);
                Color color2;
                if (num > 0.0m)
                {
                    color2 = Color.Red;
                }
                else if (num < 0.0m)
                {
                    color2 = Color.Green;
                }
                else
                {
                    color2 = Color.White;
                }
                // Four cells of the row get the same background colour, so the whole visible
                // summary shows the direction of the change.
                dataGridViewRow.Cells[StringTable.StringTable.NTwBMPdHpb(3342)].Style.BackColor = color2;
                dataGridViewRow.Cells[StringTable.StringTable.NTwBMPdHpb(4166)].Style.BackColor = color2;
                dataGridViewRow.Cells[StringTable.StringTable.NTwBMPdHpb(4282)].Style.BackColor = color2;
                dataGridViewRow.Cells[StringTable.StringTable.NTwBMPdHpb(4302)].Style.BackColor = color2;
            }
        }

        /// <summary>
        /// The base version returns an empty string, so each saved row would be written as an empty
        /// line unless an override formats it.
        /// </summary>
        public virtual string GenerateGdvRowLine2File(DataGridViewRow row)
        {
            return "";
        }

        /// <summary>
        /// The file is rewritten from scratch in a fixed line order. The first two lines are
        /// settings, then one line per account, then the warning interval, then the ShowAgreement
        /// flag, then the grid rows. LoadDgvRowFromFile and any loader must read the lines in this
        /// same order.
        /// </summary>
        private void SaveConfig()
        {
            StreamWriter streamWriter = new StreamWriter(conffile);
            // The first line holds the last warning time followed by the window width and height.
            string text = string.Concat(new object[]
            {
                LastWarningTime.ToString(StringTable.StringTable.NTwBMPdHpb(5206)),
                StringTable.StringTable.NTwBMPdHpb(5212),
                Size.Width,
                StringTable.StringTable.NTwBMPdHpb(5212),
                Size.Height
            });
            streamWriter.WriteLine(text);
            // Fields on a line are joined with the same separator. The loader must split them in
            // this exact order: reminder, sound, then the minutes between repeated alerts.
            text = ReminderCheckBox.Checked.ToString() + StringTable.StringTable.NTwBMPdHpb(5212);
            text = text + SoundCheckBox.Checked.ToString() + StringTable.StringTable.NTwBMPdHpb(5212);
            text = text + RepeatMinutesBox.Value.ToString() + StringTable.StringTable.NTwBMPdHpb(5212);
            // Because every field ends with the separator, this line ends with one too, and
            // splitting it gives an empty last field.
            streamWriter.WriteLine(text);
            // The account lists are read in step by index, and RowCheckBoxes sets the count. Each
            // of the other four lists therefore needs at least that many entries.
            for (int i = 0; i < RowCheckBoxes.Count; i++)
            {
                CheckBox checkBox = RowCheckBoxes[i];
                TextBox cellBox = tbCells[i];
                TextBox secondaryBox = SecondaryTextBoxes[i];
                ComboBox carrierBox = cbCarriers[i];
                TextBox passwdBox = tbPasswds[i];
                // Base64 only encodes the password text so it holds no separator or line break.
                // Anyone reading the file can reverse it.
                string passwd = Convert.ToBase64String(Encoding.UTF8.GetBytes(passwdBox.Text));
                // Each account line reads: enabled flag, carrier, account, encoded password,
                // secondary text. Unlike the settings line, it has no trailing separator.
                text = checkBox.Checked.ToString() + StringTable.StringTable.NTwBMPdHpb(5212);
                text = text + carrierBox.Text + StringTable.StringTable.NTwBMPdHpb(5212);
                text = text + cellBox.Text.Trim() + StringTable.StringTable.NTwBMPdHpb(5212);
                text = text + passwd + StringTable.StringTable.NTwBMPdHpb(5212);
                text = text + secondaryBox.Text.Trim();
                streamWriter.WriteLine(text);
            }
            streamWriter.WriteLine(WarningIntervalBox.Value);
            streamWriter.WriteLine(ShowAgreement.ToString());
            // Rows whose code cell is null or blank after trimming are skipped, so the empty
            // new-row line of the grid is not saved.
            foreach (DataGridViewRow dataGridViewRow in dataGridView1.Rows)
            {
                if (dataGridViewRow.Cells[StringTable.StringTable.NTwBMPdHpb(3342)].Value != null)
                {
                    string code = dataGridViewRow.Cells[StringTable.StringTable.NTwBMPdHpb(3342)].Value.ToString().Trim();
                    if (code.Length != 0)
                    {
                        text = GenerateGdvRowLine2File(dataGridViewRow);
                        streamWriter.WriteLine(text);
                    }
                }
            }
            streamWriter.Close();
        }

        public virtual void LoadDgvRowFromFile(DataGridViewRow row, string[] info)
        {
        }

        /// <summary>
        /// Hiding the panel frees space, and three controls move right by fixed amounts: the sound
        /// checkbox by 30 pixels, the test button by 60 and the sound button by 90. Calling this
        /// method twice would move them again.
        /// </summary>
        protected void LayoutWithoutPanelWarningInterval()
        {
            WarningPanel.Visible = false;
            int num = 30;
            SoundCheckBox.Location = new Point(SoundCheckBox.Location.X + num, SoundCheckBox.Location.Y);
            BtSound.Location = new Point(BtSound.Location.X + num * 3, BtSound.Location.Y);
            BtTestSound.Location = new Point(BtTestSound.Location.X + num * 2, BtTestSound.Location.Y);
        }
    }
}
