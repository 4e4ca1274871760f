/*
 * Lets the user view, change and auto-detect the default adapter type and port number, which are
 * kept as string values under the current user's registry. getPortNumFromRegistry and
 * getPortTypeFromRegistry read those values and create missing keys or values with defaults ("1"
 * for the port, "6" for the type). getDefaultsAndSetGUI checks both values and copies them into
 * the radio buttons, the port spinner and the status strip. The Write button saves the checked
 * radio button and the spinner value, then reads them back. Auto detect runs on the
 * BackgroundWorker: DoWork probes every type through portSearch and adapterDiscover,
 * ProgressChanged moves the bar, and RunWorkerCompleted applies an accepted result by clicking
 * Write and then Read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;


namespace SetPrt
{
    public partial class FormSetPrt : Form
    {
        /// <summary>
        /// One about form is created with this form and reused on every Help &gt; About click.
        /// </summary>
        AboutBoxForm about = new AboutBoxForm();
        public FormSetPrt()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns the stored port number, or -1 if reading or parsing fails; a failure is shown in
        /// a message box rather than thrown. A missing key or value is created with "1" first, so a
        /// fresh profile yields 1.
        /// </summary>
        private int getPortNumFromRegistry()
        {
            string getport;
            int readport = -1;
            RegistryKey key;
            // A pointer size above 4 bytes means a 64-bit process. That branch reads from the x64
            // subkey and also makes sure the base key holds a value.
            if (IntPtr.Size > 4)
            {
                try
                {
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers\\x64");
                    // OpenSubKey returns null when the subkey does not exist, so the subkey is
                    // created here and given the default port.
                    if (key == null)
                    {
                        key = Registry.CurrentUser;
                        key = key.CreateSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers\\x64");
                        key.SetValue("DefaultPortNum", "1", RegistryValueKind.String);
                    }
                    // The key is closed and reopened so that both the existing and the newly
                    // created case read through the same read-only handle.
                    key.Close();
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers\\x64");
                    getport = key.GetValue("DefaultPortNum", 99).ToString();
                    key.Close();
                    // The read falls back to 99 when the value is absent, so "99" marks a missing
                    // value; it is then written as "1" and read again. A stored value that really
                    // is "99" is also replaced.
                    if (getport.Equals("99"))
                    {
                        key = Registry.CurrentUser;
                        key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers\\x64",true);
                        key.SetValue("DefaultPortNum", "1", RegistryValueKind.String);
                        getport = key.GetValue("DefaultPortNum", 99).ToString();
                        key.Close();
                    }
                    // Trimming lets a value such as " 3 " still parse; a non-numeric value makes
                    // Convert.ToInt32 throw, which is caught, so the method returns -1.
                    getport = getport.Trim();

                    // The base key is brought up to the same state, but its value is not used for
                    // the 64-bit result. Example: x64 holds "3" and base is empty, so base gets
                    // "1" and the method returns 3.
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers");
                    if (key == null)
                    {
                        key = Registry.CurrentUser;
                        key = key.CreateSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers");
                        key.SetValue("DefaultPortNum", "1", RegistryValueKind.String);
                    }
                    key.Close();
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers",true);
                    // This handle was opened writable, so the missing value can be filled in
                    // without reopening the key.
                    if (key.GetValue("DefaultPortNum", 99).ToString().Equals("99"))
                    {
                        key.SetValue("DefaultPortNum", "1", RegistryValueKind.String);
                    }
                    key.Close();

                    readport = Convert.ToInt32(getport);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            {
                // A 32-bit process uses only the base drivers key.
                try
                {
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers");
                    if (key == null)
                    {
                        key = Registry.CurrentUser;
                        key = key.CreateSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers");
                        key.SetValue("DefaultPortNum", "1");
                    }
                    // When the key was just created, this reads through the writable handle
                    // returned by CreateSubKey, so the value set above comes back as "1".
                    getport = key.GetValue("DefaultPortNum", 99).ToString();
                    key.Close();
                    if (getport.Equals("99"))
                    {
                        key = Registry.CurrentUser;
                        key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers",true);
                        key.SetValue("DefaultPortNum", "1", RegistryValueKind.String);
                        getport = key.GetValue("DefaultPortNum", 99).ToString();
                        key.Close();
                    }
                    getport = getport.Trim();
                    readport = Convert.ToInt32(getport);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            return readport;
        }
        /// <summary>
        /// Mirrors getPortNumFromRegistry for the port type, with "6" as the default. It returns -1
        /// on failure, and the exception text goes to the status label instead of a message box.
        /// </summary>
        private int getPortTypeFromRegistry()
        {
            string gettype;
            int readtype = -1;
            RegistryKey key;
            if (IntPtr.Size > 4)
            {
                try
                {
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers\\x64");
                    if (key == null)
                    {
                        key = Registry.CurrentUser;
                        key = key.CreateSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers\\x64");
                        key.SetValue("DefaultPortType", "6", RegistryValueKind.String);
                    }
                    key.Close();
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers\\x64");
                    gettype = key.GetValue("DefaultPortType", 99).ToString();
                    key.Close();
                    if (gettype.Equals("99"))
                    {
                        key = Registry.CurrentUser;
                        key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers\\x64",true);
                        key.SetValue("DefaultPortType", "6", RegistryValueKind.String);
                        gettype = key.GetValue("DefaultPortType", 99).ToString();
                        key.Close();
                    }
                    gettype = gettype.Trim();

                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers");
                    if (key == null)
                    {
                        key = Registry.CurrentUser;
                        key = key.CreateSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers");
                        key.SetValue("DefaultPortType", "6", RegistryValueKind.String);
                    }
                    key.Close();
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers",true);
                    if (key.GetValue("DefaultPortType", 99).ToString().Equals("99"))
                    {
                        key.SetValue("DefaultPortType", "6", RegistryValueKind.String);
                    }
                    key.Close();

                    // A successful parse returns the stored type as it is; checking it against the
                    // known types is left to getDefaultsAndSetGUI.
                    readtype = Convert.ToInt32(gettype);
                }
                catch (Exception ex)
                {
                    this.toolStripStatusLabelPortType.Text = "Status:  " + ex.ToString();
                }
            }
            else
            {
                try
                {
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers");
                    if (key == null)
                    {
                        key = Registry.CurrentUser;
                        key = key.CreateSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers");
                        key.SetValue("DefaultPortType", "6", RegistryValueKind.String);
                    }
                    gettype = key.GetValue("DefaultPortType", 99).ToString();
                    key.Close();
                    if (gettype.Equals("99"))
                    {
                        key = Registry.CurrentUser;
                        key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers",true);
                        key.SetValue("DefaultPortType", "6", RegistryValueKind.String);
                        gettype = key.GetValue("DefaultPortType", 99).ToString();
                        key.Close();
                    }
                    gettype = gettype.Trim();

                    readtype = Convert.ToInt32(gettype);
                }
                catch (Exception ex)
                {
                    this.toolStripStatusLabelPortType.Text = "Status:  " + ex.ToString();
                }
            }
            return readtype;
        }
        /// <summary>
        /// Reads both values and copies them into the controls. It returns true only when the type
        /// is 1, 2, 5 or 6 and the port is between 0 and 15. Otherwise it writes an error to the
        /// status label and leaves the controls unchanged.
        /// </summary>
        private bool getDefaultsAndSetGUI()
        {
            int port = -1;
            int type = -1;
            bool typeFlag = false;
            bool portFlag = false;
            string foundtype = "";

            try
            {
                port = getPortNumFromRegistry();
                type = getPortTypeFromRegistry();

                // The type is checked before the port, so if both are bad only the type error is
                // shown. A -1 from a failed read fails here.
                if ((type == 1) || (type == 2) || (type == 5) || (type == 6))
                {
                    typeFlag = true;
                }
                else
                {
                    this.toolStripStatusLabelPortType.Text = "ERROR!  Default port type missing from registry.";
                    return false;
                }
                // This range matches the spinner's limits of 0 to 15, so the assignment to
                // numericUpDownPortNum.Value below cannot go out of range.
                if ((port > -1) && (port < 16))
                {
                    portFlag = true;
                }
                else
                {
                    this.toolStripStatusLabelPortType.Text = "ERROR!  Default port number missing from registry.";
                    return false;
                }
                if (portFlag)
                {
                    if (typeFlag)
                    {
                        // Each accepted type code selects one radio button and sets the matching
                        // label text; 6 selects USB, 5 serial, 2 parallel and 1 legacy. The radio
                        // buttons share one group box, so checking one clears the others.
                        if (type == 6)
                        {
                            radioButtonUSB.Checked = true;
                            foundtype = "DS9490 USB";
                        }
                        if (type == 5)
                        {
                            radioButtonSerial.Checked = true;
                            foundtype = "DS9097U_DS948X Serial";
                        }
                        if (type == 2)
                        {
                            radioButtonParallel.Checked = true;
                            foundtype = "DS1410E Parallel";
                        }
                        if (type == 1)
                        {
                            radioButtonLegacy.Checked = true;
                            foundtype = "DS9097E Legacy Serial";
                        }
                        // The int converts implicitly to the spinner's decimal Value.
                        numericUpDownPortNum.Value = port;

                        this.toolStripStatusPortNum.Text = " Port Number = " + port;
                        this.toolStripStatusLabelPortType.Text = " Port Type = " + foundtype;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                this.toolStripStatusLabelPortType.Text = "Status:  " + ex.ToString();
            }
            return false;
        }
        /// <summary>
        /// On load the spinner is set to 1 and the status reads OK; then the registry values
        /// replace both if they pass the checks in getDefaultsAndSetGUI.
        /// </summary>
        private void FormSetPrt_Load(object sender, EventArgs e)
        {
            short port_type = 0;
            short port_number = 0;

            TMEX tmex = new TMEX();
            // The values this call fills in are not used by the rest of this method.
            tmex.TMReadDefaultPort(ref port_number, ref port_type);

            try
            {
                this.numericUpDownPortNum.Value = 1;
                this.toolStripStatusLabelPortType.Text = "Status:  OK";

                // Its bool result is ignored here; a failure is already reported in the status
                // label.
                getDefaultsAndSetGUI();
            }
            catch (Exception ex)
            {
                this.toolStripStatusLabelPortType.Text = "Status:  " + ex.ToString();
            }
        }
        /// <summary>
        /// Reloads the controls from the registry, throwing away any unsaved edits.
        /// </summary>
        private void buttonRegistryRead_Click(object sender, EventArgs e)
        {
            getDefaultsAndSetGUI();
        }

        /// <summary>
        /// Saves the checked adapter type and the spinner value as registry strings, then re-reads
        /// them so the controls and status strip show what was stored.
        /// </summary>
        private void buttonRegistryWrite_Click(object sender, EventArgs e)
        {
            // Stays 6 (USB) if no radio button is checked.
            int DSportType = 6;
            RegistryKey key;

            if (IntPtr.Size > 4)
            {
                try
                {
                    key = Registry.CurrentUser;
                    // Opening writable and creating on null only makes sure the x64 subkey exists;
                    // it is then closed and reopened writable for the writes below.
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers\\x64",true);
                    if (key == null)
                    {
                        key = Registry.CurrentUser;
                        key = key.CreateSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers\\x64");
                    }
                    key.Close();
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers\\x64",true);

                    if (radioButtonUSB.Checked == true)
                    {
                        DSportType = 6;
                    } 
                    if (radioButtonSerial.Checked == true)
                    {
                        DSportType = 5; // serial_ds948x
                    }
                    if (radioButtonParallel.Checked == true)
                    {
                        DSportType = 2;
                    }
                    if (radioButtonLegacy.Checked == true)
                    {
                        DSportType = 1;
                    }

                    // SetValue with a string stores a string value, which matches how the read
                    // methods parse. The decimal spinner value prints without a fraction, for
                    // example "3".
                    key.SetValue("DefaultPortType", DSportType.ToString());
                    key.SetValue("DefaultPortNum", numericUpDownPortNum.Value.ToString());

                    key.Close();

                    // A 64-bit process writes the same pair to the base key too, so both keys stay
                    // in step.
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers",true);
                    key.SetValue("DefaultPortType", DSportType.ToString());
                    key.SetValue("DefaultPortNum", numericUpDownPortNum.Value.ToString());
                    key.Close();

                    getDefaultsAndSetGUI();
                }
                catch (Exception ex)
                {
                    this.toolStripStatusLabelPortType.Text = "Status:  " + ex.ToString();
                }
            }
            else
            {
                // A 32-bit process writes only to the base key.
                try
                {
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers",true);
                    if (key == null)
                    {
                        key = Registry.CurrentUser;
                        key = key.CreateSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers");
                    }
                    key.Close();
                    key = Registry.CurrentUser;
                    key = key.OpenSubKey("Software\\Maxim Integrated Products\\1-Wire Drivers",true);

                    if (radioButtonUSB.Checked == true)
                    {
                        DSportType = 6;
                    }
                    if (radioButtonSerial.Checked == true)
                    {
                        DSportType = 5; // serial_ds948x
                    }
                    if (radioButtonParallel.Checked == true)
                    {
                        DSportType = 2;
                    }
                    if (radioButtonLegacy.Checked == true)
                    {
                        DSportType = 1;
                    }

                    key.SetValue("DefaultPortType", DSportType.ToString());
                    key.SetValue("DefaultPortNum", numericUpDownPortNum.Value.ToString());

                    key.Close();

                    // Re-reading brings the status strip in line with what was just stored.
                    getDefaultsAndSetGUI();
                }
                catch (Exception ex)
                {
                    this.toolStripStatusLabelPortType.Text = "Status:  " + ex.ToString();
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Show brings up the shared about form without blocking this one; Focus moves it to the
        /// front when it is already open.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            about.Show();
            about.Focus();
        }

        /// <summary>
        /// The button stays disabled until RunWorkerCompleted turns it back on, so a second click
        /// cannot start overlapping searches.
        /// </summary>
        private void buttonAutoDetect_Click(object sender, EventArgs e)
        {
            buttonAutoDetect.Enabled = false;
            if (!backgroundWorker.IsBusy)
            {
                backgroundWorker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Probes one port of one type. It returns 0 or -1 when the session does not start
        /// usefully, or the TMSetup result when that result is anything other than 0, 3 or 4.
        /// portSearch treats any value above 0 as an adapter found.
        /// </summary>
        private int adapterDiscover(int portNum, int portType)
        {
            int retVal = 0;
            int returnVal = -1;
            int result = -1;
            int data_rate = 2;
            TMEX tmex = new TMEX();

            // data_rate is passed by reference and may be changed by the call; its value is not
            // read afterwards.
            retVal = tmex.TMExtendedStartSession(
                (short)portNum,
                (short)portType,
                ref data_rate);
            // A start value below 1 ends the probe at once. 0 is passed through as 0 and any
            // negative value becomes -1; both count as not found.
            if (retVal < 1)
            {
                result = tmex.TMEndSession(retVal);
                if (retVal == 0)
                {
                    returnVal = 0;
                }
                else
                {
                    returnVal = -1;
                }
                return returnVal;
            }
            // The start value is passed to both TMSetup and TMEndSession, so the session is ended
            // whatever TMSetup returns.
            result = tmex.TMSetup(retVal);

            // Example: a setup result of 3 gives -1 (not found), while 1 or 2 is passed through,
            // and 2 adds the short-circuit warning in portSearch.
            if ((result == 3) || (result == 4) || (result == 0))
            {
                returnVal = -1;
            }
            else
            {
                returnVal = result;
            }

            result = tmex.TMEndSession(retVal);
            return returnVal;
        }
        /// <summary>
        /// Probes ports of one type and asks the user about each hit. It returns true to stop the
        /// whole search, either on Yes (with e.Result set) or on Cancel (without a result), and
        /// false to go on to the next type.
        /// </summary>
        private bool portSearch(int portType, string portTypeString, ref int progressindicator, DoWorkEventArgs e)
        {
            int searchnum = 0;
            int retVal = -1;
            string message = "";
            DialogResult resultD1;
            BackgroundResults Results;
            bool rVal = false;

            // Probes ports 0 to 14, and each probe adds 1 to the shared progress counter.
            for (searchnum = 0; searchnum < 15; searchnum++)
            {
                // The counter is passed by reference, so it carries on across types: starting at
                // 5, it reaches 20 after USB, 35 after serial, 50 after parallel and 65 after
                // legacy.
                progressindicator = progressindicator + 1;
                backgroundWorker.ReportProgress(progressindicator);
                retVal = adapterDiscover(searchnum, portType);
                if (retVal > 0)
                {
                    message = "1-Wire Adapter found:  " + portTypeString + Environment.NewLine;
                    message = message + "1-Wire port: " + searchnum.ToString() + Environment.NewLine;

                    // A return of 2 from adapterDiscover still counts as found but adds a warning
                    // to the prompt.
                    if (retVal == 2)
                    {
                        message = message + "(The 1-Wire network seems to be present, but shorted. Check connections please.)" + Environment.NewLine;
                    }
                    message = message + Environment.NewLine + "Click Yes to set as new default port or No to continue searching.";
                    // The prompt is shown from the worker thread and blocks the search until the
                    // user answers. No continues with the next port.
                    resultD1 = MessageBox.Show(message, "1-Wire Adapter Found", MessageBoxButtons.YesNoCancel);
                    if (resultD1 == DialogResult.Yes)
                    {
                        // Setting e.Result is how the chosen port and type reach
                        // RunWorkerCompleted.
                        Results = new BackgroundResults(searchnum, portType);
                        e.Result = Results;
                        rVal = true;
                        return rVal;
                    }
                    else if (resultD1 == DialogResult.No)
                    {
                    }
                    else if (resultD1 == DialogResult.Cancel)
                    {
                        // Cancel stops all later types too, but leaves e.Result null, so nothing
                        // is applied.
                        rVal = true;
                        return rVal;
                    }
                }
            }
            return rVal;
        }

        /// <summary>
        /// Runs on the worker thread and searches the types in a fixed order (USB, serial,
        /// parallel, legacy). It stops at the first portSearch that returns true and always reports
        /// 100 at the end.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int progressindicator = 0;

            // Starts the bar at 5 so it shows movement before the first probe.
            progressindicator = 5;
            backgroundWorker.ReportProgress(progressindicator);

            if (portSearch(6, "DS9490 USB", ref progressindicator, e))
            {
                backgroundWorker.ReportProgress(100);
                return;
            }
            if (portSearch(5, "DS9097U-DS948X Serial", ref progressindicator, e))
            {
                backgroundWorker.ReportProgress(100);
                return;
            }
            if (portSearch(2, "DS1410E Parallel", ref progressindicator, e))
            {
                backgroundWorker.ReportProgress(100);
                return;
            }
            if (portSearch(1, "DS9097E Legacy", ref progressindicator, e))
            {
                backgroundWorker.ReportProgress(100);
                return;
            }
            backgroundWorker.ReportProgress(100);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is null after Cancel or when nothing was accepted, and throws when the work
            // failed. In those cases the current settings are left untouched.
            if (e.Error == null && e.Result != null)
            {
                // Only portSearch's Yes path sets Result, so this cast always sees a
                // BackgroundResults.
                BackgroundResults Results = (BackgroundResults)e.Result;
                // An unknown type leaves the radio buttons unchanged, but the port number is still
                // applied.
                switch (Results.portType)
                {
                    case 6:
                        radioButtonUSB.Checked = true;
                        break;
                    case 5:
                        radioButtonSerial.Checked = true;
                        break;
                    case 2:
                        radioButtonParallel.Checked = true;
                        break;
                    case 1:
                        radioButtonLegacy.Checked = true;
                        break;
                }
                this.numericUpDownPortNum.Value = Results.portNumber;
                // PerformClick runs the Click handlers on the UI thread, so the detected values
                // are written to the registry and then read back into the controls.
                buttonRegistryWrite.PerformClick();
                buttonRegistryRead.PerformClick();
            }
            if (e.Error != null)
            {
                // An exception thrown by DoWork is shown here, using its inner exception when
                // there is one.
                MessageBox.Show((e.Error.InnerException ?? e.Error).ToString());
            }
            MessageBox.Show("Auto Detect sequence finished", "Auto Detect");
            this.progressBarAutoDetect.Value = 0;
            this.buttonAutoDetect.Enabled = true;
        }

        /// <summary>
        /// Runs on the UI thread. Every value the worker reports stays between 5 and 100, inside
        /// the bar's range.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBarAutoDetect.Value = e.ProgressPercentage;
        }

    }
}
