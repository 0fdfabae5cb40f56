/*
 * Static wrappers that each take loosely typed arguments, cast them to the concrete type they need
 * and perform one framework or form operation, returning the result boxed as object where it is a
 * reference type. A wrong argument type fails at the cast with InvalidCastException before any
 * work is done. The helpers keep no state, so call order only matters where the wrapped objects
 * need it: an enumerator must be advanced before it is read, a writer must be closed after
 * writing, and SMTP settings must be applied before a send.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace 行情提醒
{
    public partial class FormPrice : Form
    {
        /// <summary>
        /// Forwards to the startup helper's Initialize and has no effect of its own.
        /// </summary>
        internal static void StartupInitialize()
        {
            StartupHost.StartupHelper.Initialize();
        }
        internal static object GetControlText(object e)
        {
            return ((Control)e).Text;
        }
        /// <summary>
        /// string.Replace substitutes every occurrence, so "1,2,3" with "," replaced by "" gives
        /// "123"; an empty search string throws ArgumentException.
        /// </summary>
        internal static object ReplaceText(object e, object o, object v)
        {
            return ((string)e).Replace((string)o, (string)v);
        }
        internal static void SetControlText(object e, object o)
        {
            ((Control)e).Text = (string)o;
        }
        /// <summary>
        /// Constant results let boolean values be obtained through a call instead of a literal.
        /// </summary>
        internal static bool ReturnTrue()
        {
            return true;
        }
        internal static bool ReturnFalse()
        {
            return false;
        }
        internal static void ClearStringList(object e)
        {
            ((List<string>)e).Clear();
        }
        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }
        /// <summary>
        /// string.Concat treats a null argument as an empty string, so null plus "a" gives "a"
        /// rather than throwing.
        /// </summary>
        internal static object ConcatStrings(object e, object o)
        {
            return string.Concat((string)e, (string)o);
        }
        internal static object EncodeToBytes(object e, object o)
        {
            return ((Encoding)e).GetBytes((string)o);
        }
        /// <summary>
        /// The hash algorithm object is reused as passed in, so its type alone decides the digest
        /// length.
        /// </summary>
        internal static object ComputeHashBytes(object e, object o)
        {
            return ((HashAlgorithm)e).ComputeHash((byte[])o);
        }
        internal static object ToBase64String(object e)
        {
            return Convert.ToBase64String((byte[])e);
        }
        internal static char GetCharAt(object e, int o)
        {
            return ((string)e)[o];
        }
        internal static int GetStringLength(object e)
        {
            return ((string)e).Length;
        }
        /// <summary>
        /// Substring takes a start index and a length, not an end index: ("ABCDE", 1, 3) gives
        /// "BCD". A range beyond the string throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringOf(object e, int o, int v)
        {
            return ((string)e).Substring(o, v);
        }
        /// <summary>
        /// String == compares values ordinally, so two null strings are equal and a case difference
        /// makes them unequal.
        /// </summary>
        internal static bool StringEquals(object e, object o)
        {
            return (string)e == (string)o;
        }
        internal static object TrimString(object e)
        {
            return ((string)e).Trim();
        }
        internal static void SetControlEnabled(object e, bool o)
        {
            ((Control)e).Enabled = o;
        }
        /// <summary>
        /// A zero character turns masking off and shows the text as typed.
        /// </summary>
        internal static void SetPasswordChar(object e, char o)
        {
            ((TextBox)e).PasswordChar = o;
        }
        /// <summary>
        /// Today carries a midnight time, so IsSameDate against it is only true for values whose
        /// time part is also midnight.
        /// </summary>
        internal static DateTime GetToday()
        {
            return System.DateTime.Today;
        }
        internal static bool IsDateAfter(DateTime e, DateTime o)
        {
            return e > o;
        }
        internal static void SetCheckBoxChecked(object e, bool o)
        {
            ((CheckBox)e).Checked = o;
        }
        internal static int GetCheckBoxCount(object e)
        {
            return ((List<CheckBox>)e).Count;
        }
        internal static void CallSetupDataGridView(object e)
        {
            ((FormPrice)e).SetupDataGridView();
        }
        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind.
        /// </summary>
        internal static bool IsSameDate(DateTime e, DateTime o)
        {
            return e == o;
        }
        /// <summary>
        /// The message box is modal and blocks the calling thread until it is dismissed.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowMessage(object e)
        {
            return MessageBox.Show((string)e);
        }
        internal static object GetRowCells(object e)
        {
            return ((DataGridViewRow)e).Cells;
        }
        /// <summary>
        /// Lookup is by column name; an unknown name throws ArgumentException.
        /// </summary>
        internal static object GetCellByName(object e, object o)
        {
            return ((DataGridViewCellCollection)e)[(string)o];
        }
        internal static object GetCellValue(object e)
        {
            return ((DataGridViewCell)e).Value;
        }
        /// <summary>
        /// bool.Parse accepts "True" or "False" in any case with surrounding whitespace; any other
        /// text throws FormatException and null throws ArgumentNullException.
        /// </summary>
        internal static bool ParseBool(object e)
        {
            return bool.Parse((string)e);
        }
        /// <summary>
        /// int.Parse uses the current culture and throws on null, bad format or a value outside
        /// Int32.
        /// </summary>
        internal static int ParseInt(object e)
        {
            return int.Parse((string)e);
        }
        internal static object ConcatThreeStrings(object e, object o, object v)
        {
            return string.Concat((string)e, (string)o, (string)v);
        }
        /// <summary>
        /// Returns -1 when the substring is absent and 0 for an empty search string; this string
        /// overload compares using the current culture.
        /// </summary>
        internal static int IndexOfString(object e, object o)
        {
            return ((string)e).IndexOf((string)o);
        }
        /// <summary>
        /// decimal.Parse follows the current culture's separators, so "1.5" may fail or mean
        /// something else under a culture that uses a comma as the decimal mark.
        /// </summary>
        internal static decimal ParseDecimal(object e)
        {
            return decimal.Parse((string)e);
        }
        internal static bool IsDecimalGreater(decimal e, decimal o)
        {
            return e > o;
        }
        internal static void SetCellValue(object e, object o)
        {
            ((DataGridViewCell)e).Value = o;
        }
        internal static bool IsDecimalGreaterOrEqual(decimal e, decimal o)
        {
            return e >= o;
        }
        /// <summary>
        /// Throws DivideByZeroException when the divisor is zero; 10 / 4 gives 2.5 exactly because
        /// decimal division keeps the fraction.
        /// </summary>
        internal static decimal DivideDecimal(decimal e, decimal o)
        {
            return e / o;
        }
        internal static object CreateWebRequest(object e)
        {
            return WebRequest.Create((string)e);
        }
        /// <summary>
        /// GetResponse performs the request synchronously and throws WebException on network
        /// failure or, for HTTP, an error status.
        /// </summary>
        internal static object GetWebResponse(object e)
        {
            return ((WebRequest)e).GetResponse();
        }
        internal static object GetWebResponseStream(object e)
        {
            return ((WebResponse)e).GetResponseStream();
        }
        /// <summary>
        /// Reads from the current position to the end, returning an empty string if the reader is
        /// already exhausted.
        /// </summary>
        internal static object ReadAllText(object e)
        {
            return ((TextReader)e).ReadToEnd();
        }
        /// <summary>
        /// A null or empty separator array splits on whitespace; empty entries are kept, so "a,,b"
        /// split on ',' gives three parts.
        /// </summary>
        internal static object SplitString(object e, object o)
        {
            return ((string)e).Split((char[])o);
        }
        /// <summary>
        /// DateTime.Parse interprets the text with the current culture and throws FormatException
        /// when it cannot.
        /// </summary>
        internal static System.DateTime ParseDate(object e)
        {
            return System.DateTime.Parse((string)e);
        }
        internal static bool IsDecimalEqual(decimal e, decimal o)
        {
            return e == o;
        }
        internal static bool IsDateBeforeOrEqual(DateTime e, DateTime o)
        {
            return e <= o;
        }
        /// <summary>
        /// Environment.Exit ends the whole process with this exit code, so no code after the call
        /// runs.
        /// </summary>
        internal static void ExitApplication(int e)
        {
            System.Environment.Exit(e);
        }
        internal static long GetContentLength(object e)
        {
            return ((WebResponse)e).ContentLength;
        }
        /// <summary>
        /// Read may return fewer bytes than requested, and 0 only at the end of the stream, so a
        /// full read needs a loop that advances the offset by each return value.
        /// </summary>
        internal static int ReadStreamBytes(object e, object o, int v, int w)
        {
            return ((Stream)e).Read((byte[])o, v, w);
        }
        /// <summary>
        /// Encoding.Default depends on the runtime and system, so bytes decoded with it can differ
        /// between machines.
        /// </summary>
        internal static object GetDefaultEncoding()
        {
            return System.Text.Encoding.Default;
        }
        internal static object DecodeBytes(object e, object o, int v, int w)
        {
            return ((Encoding)e).GetString((byte[])o, v, w);
        }
        internal static decimal SubtractDecimal(decimal e, decimal o)
        {
            return e - o;
        }
        internal static decimal MultiplyDecimal(decimal e, decimal o)
        {
            return e * o;
        }
        internal static long ParseLong(object e)
        {
            return long.Parse((string)e);
        }
        internal static object GetGridRows(object e)
        {
            return ((DataGridView)e).Rows;
        }
        /// <summary>
        /// The enumerator starts before the first item: MoveNextItem must return true before
        /// GetCurrentItem is valid.
        /// </summary>
        internal static object GetEnumeratorOf(object e)
        {
            return ((System.Collections.IEnumerable)e).GetEnumerator();
        }
        internal static object GetCurrentItem(object e)
        {
            return ((System.Collections.IEnumerator)e).Current;
        }
        /// <summary>
        /// These three members forward to the importer instance without adding any logic.
        /// </summary>
        internal static bool IsValueMissing(object e)
        {
            return ((DataImport.DataRowImporter)e).IsValueMissing();
        }
        internal static bool TryStoreValue(object e)
        {
            return ((DataImport.DataRowImporter)e).TryStoreValue();
        }
        /// <summary>
        /// A band that does not belong to a grid reports -1.
        /// </summary>
        internal static int GetBandIndex(object e)
        {
            return ((DataGridViewBand)e).Index;
        }
        /// <summary>
        /// Setting a cell that is not visible throws InvalidOperationException.
        /// </summary>
        internal static void SetCurrentCell(object e, object o)
        {
            ((DataGridView)e).CurrentCell = (DataGridViewCell)o;
        }
        internal static bool ProcessRow(object e)
        {
            return ((DataImport.DataRowImporter)e).ProcessRow();
        }
        internal static bool IsCheckBoxChecked(object e)
        {
            return ((CheckBox)e).Checked;
        }
        internal static System.Windows.Forms.DialogResult ShowMessageWithTitle(object e, object o)
        {
            return MessageBox.Show((string)e, (string)o);
        }
        /// <summary>
        /// Returns false when the control cannot take focus, for example while hidden or disabled.
        /// </summary>
        internal static bool FocusControl(object e)
        {
            return ((Control)e).Focus();
        }
        internal static void SetHelpCell(object e, object o)
        {
            ((FormCellHelp)e).SetCell((string)o);
        }
        internal static void ShowControl(object e)
        {
            ((Control)e).Show();
        }
        internal static void ActivateForm(object e)
        {
            ((Form)e).Activate();
        }
        /// <summary>
        /// Forwards one grid row to the form's warning check.
        /// </summary>
        internal static void TriggerRowWarning(object e, object o)
        {
            ((FormPrice)e).CheckWarning((DataGridViewRow)o);
        }
        /// <summary>
        /// Blocks the calling thread for the given milliseconds; on the UI thread the form stops
        /// responding meanwhile.
        /// </summary>
        internal static void SleepThread(int e)
        {
            System.Threading.Thread.Sleep(e);
        }
        internal static bool MoveNextItem(object e)
        {
            return ((System.Collections.IEnumerator)e).MoveNext();
        }
        /// <summary>
        /// The cast throws unless the object implements IDisposable.
        /// </summary>
        internal static void DisposeObject(object e)
        {
            ((IDisposable)e).Dispose();
        }
        internal static void SetSmtpEnableSsl(object e, bool o)
        {
            ((SmtpClient)e).EnableSsl = o;
        }
        /// <summary>
        /// On .NET Framework, setting this property replaces Credentials (false clears them), so it
        /// has to be set before SetSmtpCredentials.
        /// </summary>
        internal static void SetSmtpUseDefaultCredentials(object e, bool o)
        {
            ((SmtpClient)e).UseDefaultCredentials = o;
        }
        internal static void SetSmtpCredentials(object e, object o)
        {
            ((SmtpClient)e).Credentials = (ICredentialsByHost)o;
        }
        /// <summary>
        /// The timeout is in milliseconds and applies to the synchronous Send.
        /// </summary>
        internal static void SetSmtpTimeout(object e, int o)
        {
            ((SmtpClient)e).Timeout = o;
        }
        internal static void SetMailFrom(object e, object o)
        {
            ((MailMessage)e).From = (MailAddress)o;
        }
        internal static object GetMailTo(object e)
        {
            return ((MailMessage)e).To;
        }
        /// <summary>
        /// The string is parsed as an address and may hold several comma-separated addresses;
        /// malformed input throws FormatException.
        /// </summary>
        internal static void AddMailRecipient(object e, object o)
        {
            ((MailAddressCollection)e).Add((string)o);
        }
        internal static void SetMailSubject(object e, object o)
        {
            ((MailMessage)e).Subject = (string)o;
        }
        internal static void SetMailBodyEncoding(object e, object o)
        {
            ((MailMessage)e).BodyEncoding = (Encoding)o;
        }
        internal static void SetMailPriority(object e, MailPriority o)
        {
            ((MailMessage)e).Priority = o;
        }
        internal static void SetMailBody(object e, object o)
        {
            ((MailMessage)e).Body = (string)o;
        }
        internal static void SetMailIsBodyHtml(object e, bool o)
        {
            ((MailMessage)e).IsBodyHtml = o;
        }
        /// <summary>
        /// Send is synchronous and throws SmtpException when the server rejects or cannot be
        /// reached.
        /// </summary>
        internal static void SendMail(object e, object o)
        {
            ((SmtpClient)e).Send((MailMessage)o);
        }
        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }
        internal static object ConcatFourStrings(object e, object o, object v, object w)
        {
            return string.Concat((string)e, (string)o, (string)v, (string)w);
        }
        /// <summary>
        /// The lower bound is inclusive and the upper exclusive, so (1, 10) gives 1 to 9; a lower
        /// bound above the upper throws.
        /// </summary>
        internal static int GetRandomInt(object e, int o, int v)
        {
            return ((Random)e).Next(o, v);
        }
        internal static int GetGridRowCount(object e)
        {
            return ((DataGridViewRowCollection)e).Count;
        }
        internal static object GetGridColumns(object e)
        {
            return ((DataGridView)e).Columns;
        }
        /// <summary>
        /// Unlike the cell lookup above, an unknown column name yields null here instead of
        /// throwing.
        /// </summary>
        internal static object GetColumnByName(object e, object o)
        {
            return ((DataGridViewColumnCollection)e)[(string)o];
        }
        /// <summary>
        /// Index values are -1 when the event refers to a header rather than a data cell.
        /// </summary>
        internal static int GetCellEventColumnIndex(object e)
        {
            return ((DataGridViewCellEventArgs)e).ColumnIndex;
        }
        internal static int GetCellEventRowIndex(object e)
        {
            return ((DataGridViewCellEventArgs)e).RowIndex;
        }
        internal static object GetRowAt(object e, int o)
        {
            return ((DataGridViewRowCollection)e)[o];
        }
        internal static object GetCellAt(object e, int o)
        {
            return ((DataGridViewCellCollection)e)[o];
        }
        internal static System.Drawing.Color GetRedColor()
        {
            return System.Drawing.Color.Red;
        }
        internal static bool IsDecimalLess(decimal e, decimal o)
        {
            return e < o;
        }
        internal static System.Drawing.Color GetGreenColor()
        {
            return System.Drawing.Color.Green;
        }
        internal static System.Drawing.Color GetBlackColor()
        {
            return System.Drawing.Color.Black;
        }
        internal static object GetCellStyle(object e)
        {
            return ((DataGridViewCell)e).Style;
        }
        internal static void SetCellStyleForeColor(object e, System.Drawing.Color o)
        {
            ((DataGridViewCellStyle)e).ForeColor = o;
        }
        /// <summary>
        /// File.CreateText overwrites an existing file; the returned writer holds the file open
        /// until CloseWriter is called.
        /// </summary>
        internal static object CreateTextFile(object e)
        {
            return File.CreateText((string)e);
        }
        internal static System.Drawing.Size GetFormSize(object e)
        {
            return ((Form)e).Size;
        }
        /// <summary>
        /// Null elements in the array are written as empty strings, and other values through their
        /// ToString.
        /// </summary>
        internal static object ConcatObjects(object e)
        {
            return string.Concat((object[])e);
        }
        internal static void WriteLineText(object e, object o)
        {
            ((TextWriter)e).WriteLine((string)o);
        }
        internal static decimal GetNumericValue(object e)
        {
            return ((NumericUpDown)e).Value;
        }
        /// <summary>
        /// The decimal is formatted with the current culture, so the decimal mark written to the
        /// file varies with system settings.
        /// </summary>
        internal static void WriteLineDecimal(object e, decimal o)
        {
            ((TextWriter)e).WriteLine(o);
        }
        /// <summary>
        /// Returns whatever line text the form builds for the given row, for writing out with
        /// WriteLineText.
        /// </summary>
        internal static object GenerateRowLine(object e, object o)
        {
            return ((FormPrice)e).GenerateGdvRowLine2File((DataGridViewRow)o);
        }
        internal static void CloseWriter(object e)
        {
            ((TextWriter)e).Close();
        }
        internal static void SetControlVisible(object e, bool o)
        {
            ((Control)e).Visible = o;
        }
        internal static System.Drawing.Point GetControlLocation(object e)
        {
            return ((Control)e).Location;
        }
        internal static void SetControlLocation(object e, System.Drawing.Point o)
        {
            ((Control)e).Location = o;
        }
        /// <summary>
        /// Converting to double can lose digits beyond about 15 significant figures.
        /// </summary>
        internal static double ConvertDecimalToDouble(decimal e)
        {
            return (double)e;
        }
        internal static bool IsDateAfterOrEqual(DateTime e, DateTime o)
        {
            return e >= o;
        }
        internal static bool FileExists(object e)
        {
            return File.Exists((string)e);
        }
        /// <summary>
        /// ReadLine returns null at the end of the input, which is the usual loop stop condition.
        /// </summary>
        internal static object ReadLineText(object e)
        {
            return ((TextReader)e).ReadLine();
        }
    }
}
