/*
 * These xUnit tests drive FormSetPrt through reflection: they read private fields by name and
 * invoke private methods, so renaming those members breaks the tests at run time, not at compile
 * time. Before each fresh form is built, the registry subtree is deleted and TMEX_ADAPTERS is
 * cleared; the tests set that variable to control what adapterDiscover reports. Every test shares
 * HKEY_CURRENT_USER and the process environment, which is why the assembly attribute turns off
 * parallel runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SetPrt.Tests
{
    // Run with HOME pointed at a temporary folder: Mono keeps HKEY_CURRENT_USER under $HOME/.mono/registry.
    public class FormSetPrtTests : IDisposable
    {
        const string BaseKey = @"Software\Maxim Integrated Products\1-Wire Drivers";
        /// <summary>
        /// Reads come from the x64 subkey: ReadSettings shows its values even when the base key
        /// holds different ones, while writes go to both keys.
        /// </summary>
        const string X64Key = BaseKey + @"\x64";
        /// <summary>
        /// These flags match only private instance members; a wrong name gives null, and Control or
        /// Call then throws NullReferenceException.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        readonly FormSetPrt form;

        public FormSetPrtTests()
        {
            // Passing false means no exception is thrown when the key is absent, as on the first
            // run; otherwise it clears values left by an earlier test.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Maxim Integrated Products", false);
            Environment.SetEnvironmentVariable("TMEX_ADAPTERS", null);
            form = new FormSetPrt();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        T Control<T>(string name)
        {
            return (T)typeof(FormSetPrt).GetField(name, Private).GetValue(form);
        }

        object Call(string method, params object[] args)
        {
            // Invoke returns the result boxed, such as a bool, and wraps any exception the method
            // throws in TargetInvocationException.
            return typeof(FormSetPrt).GetMethod(method, Private).Invoke(form, args);
        }

        void Click(string button)
        {
            // Tests that click call form.Show() first, because PerformClick does nothing on a
            // button that cannot be selected.
            Control<Button>(button).PerformClick();
        }

        string PortTypeStatus { get { return Control<ToolStripStatusLabel>("toolStripStatusLabelPortType").Text; } }
        string PortNumStatus { get { return Control<ToolStripStatusLabel>("toolStripStatusPortNum").Text; } }
        decimal PortNum { get { return Control<NumericUpDown>("numericUpDownPortNum").Value; } }

        static void AssertStored(string key, string type, string port)
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(key))
            {
                // The values are stored as strings, so comparing against an int would fail.
                Assert.Equal(port, k.GetValue("DefaultPortNum"));
                Assert.Equal(type, k.GetValue("DefaultPortType"));
            }
        }

        static void Store(string key, string type, string port)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
            {
                k.SetValue("DefaultPortType", type);
                k.SetValue("DefaultPortNum", port);
            }
        }

        [Fact]
        public void Start_CreatesAndShowsTheDefaults()
        {
            // Starting from an empty registry, showing the form is enough for type 6 and port 1 to
            // be written under both keys.
            form.Show();

            Assert.True(Control<RadioButton>("radioButtonUSB").Checked);
            Assert.Equal(1, PortNum);
            Assert.Equal(" Port Type = DS9490 USB", PortTypeStatus);
            Assert.Equal(" Port Number = 1", PortNumStatus);
            // Codes used in these tests: 6 is USB, 5 is serial, 2 is parallel.
            AssertStored(X64Key, "6", "1");
            AssertStored(BaseKey, "6", "1");
        }

        [Fact]
        public void ReadSettings_ShowsTheX64Values()
        {
            form.Show();
            // Stored after Show, so the Read button picks these values up, not startup.
            Store(X64Key, "2", "7");
            Store(BaseKey, "5", "3");

            Click("buttonRegistryRead");

            Assert.True(Control<RadioButton>("radioButtonParallel").Checked);
            Assert.Equal(7, PortNum);
            Assert.Equal(" Port Type = DS1410E Parallel", PortTypeStatus);
            Assert.Equal(" Port Number = 7", PortNumStatus);
        }

        [Fact]
        public void WriteSettings_StoresUnderBothKeysAndReloads()
        {
            form.Show();
            Control<RadioButton>("radioButtonSerial").Checked = true;
            Control<NumericUpDown>("numericUpDownPortNum").Value = 12;

            Click("buttonRegistryWrite");

            AssertStored(X64Key, "5", "12");
            AssertStored(BaseKey, "5", "12");
            Assert.Equal(" Port Type = DS9097U_DS948X Serial", PortTypeStatus);
            Assert.Equal(" Port Number = 12", PortNumStatus);
        }

        [Fact]
        public void AutoDetect_FindsAPluggedAdapterAndSweepsEveryPort()
        {
            form.Show();
            // With "5:3", adapterDiscover(3, 5) reports one adapter; the variable is then cleared
            // so the full sweep finds nothing.
            Environment.SetEnvironmentVariable("TMEX_ADAPTERS", "5:3");
            Assert.Equal(1, Call("adapterDiscover", 3, 5));

            Environment.SetEnvironmentVariable("TMEX_ADAPTERS", null);
            BackgroundWorker worker = Control<BackgroundWorker>("backgroundWorker");
            List<int> progress = new List<int>();
            worker.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
            DoWorkEventArgs work = new DoWorkEventArgs(null);

            Call("backgroundWorker_DoWork", worker, work);

            Assert.Null(work.Result);
            // The expected progress is 5, then 6 through 65 (Enumerable.Range(6, 60)), then 100. A
            // null Result means no adapter was chosen, so the stored defaults stay unchanged.
            Assert.Equal(new[] { 5 }.Concat(Enumerable.Range(6, 60)).Concat(new[] { 100 }), progress);
            Assert.Equal(100, Control<ProgressBar>("progressBarAutoDetect").Value);
            AssertStored(X64Key, "6", "1");

            // A failed sweep still shows its messages, resets the bar and frees the button.
            Control<Button>("buttonAutoDetect").Enabled = false;
            // The error path opens modal windows. The timer ticks inside their message loop and
            // closes the last open form every 200 ms so the call can return; IsDisposed confirms
            // the main form was not the one closed.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Last().Close();
            closer.Start();
            // These arguments stand for a sweep that ended with a missing driver DLL, with no
            // result and no cancellation.
            Call("backgroundWorker_RunWorkerCompleted", worker, new RunWorkerCompletedEventArgs(null, new DllNotFoundException(), false));
            closer.Stop();
            Assert.False(form.IsDisposed);
            Assert.Equal(0, Control<ProgressBar>("progressBarAutoDetect").Value);
            Assert.True(Control<Button>("buttonAutoDetect").Enabled);
        }

        [Fact]
        public void FileExit_ClosesTheWindow()
        {
            form.Show();

            Control<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();

            // Closing a modelessly shown form disposes it.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void HelpAbout_OpensAgainAfterClosing()
        {
            form.Show();
            ToolStripMenuItem aboutItem = Control<ToolStripMenuItem>("aboutToolStripMenuItem");
            Form about = Control<Form>("about");

            aboutItem.PerformClick();
            Assert.True(about.Visible);
            // Close is cancelled and turned into Hide, so the same instance can be shown again; a
            // disposed one could not.
            about.Close();
            Assert.False(about.Visible);
            aboutItem.PerformClick();
            Assert.True(about.Visible);
            about.AcceptButton.PerformClick();
            Assert.False(about.Visible);
            aboutItem.PerformClick();
            Assert.True(about.Visible);
            about.Hide();
        }

        [Fact]
        public void GetDefaults_RejectsTypesAndPortsOutsideTheirSets()
        {
            form.Show();

            // Each row holds a stored type, a stored port and the expected status text. Types 3
            // and "x" are rejected, and so are ports 16 and -1.
            foreach (string[] stored in new[]
            {
                new[] { "3", "2", "ERROR!  Default port type missing from registry." },
                new[] { "x", "2", "ERROR!  Default port type missing from registry." },
                new[] { "5", "16", "ERROR!  Default port number missing from registry." },
                new[] { "5", "-1", "ERROR!  Default port number missing from registry." },
            })
            {
                Store(X64Key, stored[0], stored[1]);

                // Each rejection returns false and resets the controls to USB and port 1.
                Assert.False((bool)Call("getDefaultsAndSetGUI"));

                Assert.Equal(stored[2], PortTypeStatus);
                Assert.True(Control<RadioButton>("radioButtonUSB").Checked);
                Assert.Equal(1, PortNum);
                Assert.Equal(" Port Number = 1", PortNumStatus);
            }
        }

        [Fact]
        public void RegistryDefaults_MissingValuesAreCreatedUnderBothKeys()
        {
            // The x64 key exists but holds no values; startup must still write both values under
            // both keys.
            Registry.CurrentUser.CreateSubKey(X64Key).Close();

            form.Show();

            AssertStored(X64Key, "6", "1");
            AssertStored(BaseKey, "6", "1");
        }

        [Fact]
        public void AdapterDiscover_TellsFoundShortedEmptyAndNoDriver()
        {
            Environment.SetEnvironmentVariable("TMEX_ADAPTERS", "6:2:2,5:3");

            // The four calls cover a double result, a single one and two cases that give -1.
            Assert.Equal(2, Call("adapterDiscover", 2, 6));
            Assert.Equal(1, Call("adapterDiscover", 3, 5));
            Assert.Equal(-1, Call("adapterDiscover", 3, 6));
            Assert.Equal(-1, Call("adapterDiscover", 3, 4));
        }
    }
}
