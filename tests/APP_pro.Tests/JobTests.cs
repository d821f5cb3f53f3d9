/*
 * xUnit tests drive the real forms and the registry from start to finish: they press buttons with
 * PerformClick and read back what lands under HKCU. The constructor clears the settings and the
 * startup entry, and Dispose disposes the three forms so that no form state carries into the next
 * test. Answer passes the password prompt, and OpenSettings uses it to reach Settings through the
 * main window. ClosingMessageBoxes dismisses the modal dialogs that would otherwise block, and
 * StartNamed makes a process with a chosen ProcessName. The tests need /bin/sleep and xdotool.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace APP_pro.Tests
{
    // The jobs through the real forms, under Xvfb. Each test starts as a first run: no Software\AppPro, no startup entry.
    public class JobTests : IDisposable
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        public JobTests()
        {
            // Passing false means no exception when the key is already absent.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\AppPro", false);
            // CreateSubKey opens the Run key writable, or creates it, so DeleteValue has a key to
            // work on; false ignores a missing value.
            Registry.CurrentUser.CreateSubKey(RunKey).DeleteValue("APPprotect", false);
        }

        public void Dispose()
        {
            My.MyProject.Forms.Form2.Dispose();
            My.MyProject.Forms.Form1.Dispose();
            My.MyProject.Forms.Form3.Dispose();
        }

        private static object Setting(string name, string key = @"Software\AppPro")
        {
            // The null-conditional call returns null when the key is missing, and GetValue returns
            // null when the value is missing.
            using (var reg_key = Registry.CurrentUser.OpenSubKey(key))
                return reg_key?.GetValue(name);
        }

        // Runs an action that answers with message boxes, and closes each box.
        private static void ClosingMessageBoxes(Action action)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                // The action blocks inside a modal message loop, and this timer ticks within that
                // loop. Every 100 ms it closes each open modal form, so the action can return.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                timer.Start();
                action();
            }
        }

        private static Form3 Answer(string password)
        {
            var prompt = My.MyProject.Forms.Form3;
            // The prompt is shown before the password is typed, so its start-up work, which on a
            // first run stores the defaults, has already run.
            prompt.Show();
            prompt.TextBox1.Text = password;
            prompt.Button1.PerformClick();
            return prompt;
        }

        // The registry keeps the password hashed, not in plain text.
        private static void AssertStoredHashed(string password)
        {
            // Checks both that the plain text is not what is stored and that CheckPassword still
            // accepts the stored value.
            Assert.NotEqual(password, Setting("Password"));
            Assert.True(Mymodule.CheckPassword(password, (string)Setting("Password")));
        }

        private static Form2 OpenSettings()
        {
            // "12345" is the password a first run stores, as the first test asserts.
            Answer("12345");
            My.MyProject.Forms.Form1.Button3.PerformClick();
            return My.MyProject.Forms.Form2;
        }

        // A process whose ProcessName is the given name: a copy of sleep.
        private static Process StartNamed(string name)
        {
            // Each copy gets its own GUID folder, so two copies with the same name do not collide;
            // ProcessName comes from the file name.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Copy("/bin/sleep", path);
            return Process.Start(path, "60");
        }

        [Fact]
        public void StartCreatesTheSettingsAndThePromptCannotBeClosedUnanswered()
        {
            var prompt = My.MyProject.Forms.Form3;
            prompt.Show();
            // A first Show stores the combination "s" and "q" (Shift+Q in Mymodule's mapping)
            // along with the hashed "12345".
            Assert.Equal(new object[] { "s", "q" }, new[] { "keys1", "keys2" }.Select(n => Setting(n)));
            AssertStoredHashed("12345");
            prompt.Close();
            // An unanswered Close leaves the prompt on screen.
            Assert.True(prompt.Visible);
        }

        [Fact]
        public void RightPasswordOpensTheMainWindow()
        {
            var prompt = Answer("12345");
            Assert.False(prompt.Visible);
            Assert.True(My.MyProject.Forms.Form1.Visible);
        }

        [Fact]
        public void WrongPasswordKillsTheProtectedProgramsOnly()
        {
            My.MyProject.Forms.Form3.Show();
            // The list is written after Show, because the key exists only once the first run has
            // created it.
            Registry.CurrentUser.OpenSubKey(@"Software\AppPro", true).SetValue("List", new[] { "guardedsleep" });
            var guarded = StartNamed("guardedsleep");
            var other = Process.Start("sleep", "60");
            var prompt = Answer("wrong");
            Assert.False(prompt.Visible);
            Assert.True(guarded.WaitForExit(5000));
            // The plain sleep has ProcessName "sleep", which is not on the list, so it must
            // survive.
            Assert.False(other.HasExited);
            other.Kill();
        }

        [Fact]
        public void SecondInstanceSaysAlreadyRunningAndCloses()
        {
            var running = new[] { StartNamed("APP_pro"), StartNamed("APP_pro") };
            try
            {
                var prompt = My.MyProject.Forms.Form3;
                ClosingMessageBoxes(prompt.Show);
                // The prompt answers with a message box and disposes itself before it writes any
                // settings, so the key stays absent.
                Assert.True(prompt.IsDisposed);
                Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\AppPro"));
            }
            finally
            {
                Array.ForEach(running, p => p.Kill());
            }
        }

        [Fact]
        public void RootIsAdministratorAndLinuxIsNotWindows7()
        {
            // The Administrator role is expected exactly when the user is root, and Is7 is false
            // because the platform is not Win32NT.
            Assert.Equal(Environment.UserName == "root", Mymodule.IsAdmin());
            Assert.False(Mymodule.Is7());
        }

        [Fact]
        public void SettingsChangeThePasswordOnlyWhenAllRulesHold()
        {
            var settings = OpenSettings();
            // old, new, confirm, and the password after Update: a field empty, old wrong, new ones differ, all right, and again from the new one.
            foreach (var fields in new[] { new[] { "12345", "", "abc", "12345" }, new[] { "wrong", "abc", "abc", "12345" }, new[] { "12345", "abc", "abd", "12345" }, new[] { "12345", "abc", "abc", "abc" }, new[] { "abc", "xyz", "xyz", "xyz" } })
            {
                // TextBox3 takes the old password, TextBox1 the new one and TextBox2 the
                // confirmation.
                settings.TextBox3.Text = fields[0];
                settings.TextBox1.Text = fields[1];
                settings.TextBox2.Text = fields[2];
                ClosingMessageBoxes(settings.Button1.PerformClick);
                // Rows one to three leave "12345" in place, row four changes it to "abc", and row
                // five goes from "abc" to "xyz".
                AssertStoredHashed(fields[3]);
            }

            // The prompt, brought back in the same session, takes the new password.
            My.MyProject.Forms.Form1.Hide();
            Answer("xyz");
            Assert.True(My.MyProject.Forms.Form1.Visible);
        }

        [Fact]
        public void KeyCombinationIsSavedAndBringsThePromptBack()
        {
            var settings = OpenSettings();
            // "Ctrl" is stored as "c"; "w" is stored as typed, and the tick upper-cases it.
            settings.ComboBox1.Text = "Ctrl";
            settings.TextBox4.Text = "w";
            ClosingMessageBoxes(settings.Button1.PerformClick);
            Assert.Equal(new object[] { "c", "w" }, new[] { "keys1", "keys2" }.Select(n => Setting(n)));
            var prompt = My.MyProject.Forms.Form3;
            Assert.False(prompt.Visible);
            Mymodule.StartUnhideTimer();
            // xdotool holds Ctrl and W down in the X server, where GetAsyncKeyState sees them.
            Process.Start("xdotool", "keydown ctrl w").WaitForExit();
            try
            {
                // DoEvents pumps messages so the timer can tick; the loop checks every 50 ms and
                // gives up after 5 seconds.
                for (var until = DateTime.Now.AddSeconds(5); !prompt.Visible && DateTime.Now < until; System.Threading.Thread.Sleep(50))
                    Application.DoEvents();
            }
            finally
            {
                // The keys are released in finally, so they do not stay held for later tests.
                Process.Start("xdotool", "keyup ctrl w").WaitForExit();
            }

            Assert.True(prompt.Visible);
        }

        [Fact]
        public void RunAtStartupAddsAndRemovesTheStartupEntry()
        {
            var settings = OpenSettings();
            settings.CheckBox1.Checked = true;
            string folder = Environment.CurrentDirectory;
            // The temp folder becomes the current directory, which shows that the startup entry is
            // built from the assembly's folder and not from the current directory.
            Environment.CurrentDirectory = Path.GetTempPath();
            try
            {
                ClosingMessageBoxes(settings.Button1.PerformClick);
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }

            Assert.Equal(Path.Combine(Path.GetDirectoryName(typeof(Form2).Assembly.Location), "APP_pro.exe"), Setting("APPprotect", RunKey));
            settings.CheckBox1.Checked = false;
            ClosingMessageBoxes(settings.Button1.PerformClick);
            Assert.Null(Setting("APPprotect", RunKey));
        }

        [Fact]
        public void SettingsOpenFromTheMainWindowAndClose()
        {
            var settings = OpenSettings();
            Assert.True(settings.Visible);
            settings.Button2.PerformClick();
            // Button2 closes Settings, and closing disposes it.
            Assert.True(settings.IsDisposed);
        }

        [Fact]
        public void MainWindowAddsAndRemovesProtectedPrograms()
        {
            Answer("12345");
            var main = My.MyProject.Forms.Form1;
            // The empty name is ignored by Add, so only two names reach the list.
            foreach (var name in new[] { "", "guardedsleep", "other" })
            {
                main.TextBox1.Text = name;
                main.Button1.PerformClick();
            }

            Assert.Equal(new[] { "guardedsleep", "other" }, Setting("List"));
            main.ListBox1.SelectedIndex = 0;
            main.Button2.PerformClick();
            Assert.Equal(new[] { "other" }, Setting("List"));
            // A fresh main window runs Form1_Load, which reloads the list from the registry.
            main.Dispose();
            My.MyProject.Forms.Form1.Show();
            Assert.Equal(new object[] { "other" }, My.MyProject.Forms.Form1.ListBox1.Items.Cast<object>());
        }
    }
}
