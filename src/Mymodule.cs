/*
 * Static helpers the forms share: an administrator check and elevated relaunch, salted PBKDF2
 * password hashing and checking, killing of protected processes, and a timer that polls a key
 * combination. The password, the protected list and the combination all live under HKCU
 * Software\AppPro. Each method opens that key afresh and closes it again, so a change saved by a
 * form takes effect on the next check or tick. StartUnhideTimer needs a thread with a message
 * loop, because a Windows Forms timer ticks through that loop.
 */
namespace APP_pro
{
    internal static class Mymodule
    {
        /// <summary>
        /// GetAsyncKeyState reads a key's state at the moment of the call, whichever window has
        /// focus; a negative result means the high bit is set, so the key is down.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(System.Windows.Forms.Keys vKey);

        /// <summary>
        /// Held in a static field, so the timer stays referenced for as long as it runs.
        /// </summary>
        private static System.Windows.Forms.Timer _unhideTimer;

        public static bool IsAdmin()
        {
            var principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
            return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }

        public static bool Is7()
        {
            // Windows 7 reports NT version 6.1; any other platform or version gives false.
            return System.Environment.OSVersion.Platform == System.PlatformID.Win32NT && System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor == 1;
        }

        public static void RestartElevated()
        {
            var startInfo = new System.Diagnostics.ProcessStartInfo();
            startInfo.UseShellExecute = true;
            startInfo.WorkingDirectory = System.Environment.CurrentDirectory;
            startInfo.FileName = System.Windows.Forms.Application.ExecutablePath;
            // The shell's "runas" verb asks for elevation to start this same executable again; the
            // current process then exits with code 0.
            startInfo.Verb = "runas";
            System.Diagnostics.Process.Start(startInfo);
            System.Environment.Exit(0);
        }

        // The password as the registry keeps it: "pbkdf2:", a random 16-byte salt and the PBKDF2 hash, in base64.
        public static string HashPassword(string password)
        {
            // A new salt on every call means hashing "12345" twice gives two different stored
            // strings, and CheckPassword accepts both because it reads the salt back from the
            // string.
            var salt = new byte[16];
            using (var random = System.Security.Cryptography.RandomNumberGenerator.Create())
                random.GetBytes(salt);
            return "pbkdf2:" + System.Convert.ToBase64String(salt) + ":" + DeriveHash(password, salt);
        }

        // Whether the typed password is the stored one. A password kept in plain text, as by earlier versions, is compared as it is.
        public static bool CheckPassword(string typed, string stored)
        {
            // Base64 never contains ':', so a hashed value always splits into exactly three parts.
            // A plain value such as "12345" splits into one part and is compared as it is.
            string[] parts = stored.Split(':');
            if (parts.Length != 3 || parts[0] != "pbkdf2")
                return typed == stored;
            // Rehashes the typed password with the stored salt and compares the base64 text of the
            // two hashes.
            return DeriveHash(typed, System.Convert.FromBase64String(parts[1])) == parts[2];
        }

        private static string DeriveHash(string password, byte[] salt)
        {
            // HashPassword and CheckPassword both come through here, so the 100000 iterations,
            // SHA-256 and the 32-byte length must stay the same for stored hashes to keep
            // matching.
            using (var pbkdf2 = new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt, 100000, System.Security.Cryptography.HashAlgorithmName.SHA256))
                return System.Convert.ToBase64String(pbkdf2.GetBytes(32));
        }

        // Kills every running process on the protected list that the main window keeps.
        public static void killList()
        {
            Microsoft.Win32.RegistryKey reg_key;
            reg_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\AppPro");
            // The list is read on every call, so names just added or removed in the main window
            // apply at once.
            string[] list = (string[])reg_key.GetValue("List", new string[] { });
            reg_key.Close();
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
            {
                // The match is exact and case-sensitive against ProcessName, which carries no file
                // extension.
                if (System.Array.IndexOf(list, process.ProcessName) >= 0)
                    process.Kill();
            }
        }

        // Watches the key combination saved in Settings (keys1, keys2) that brings the password prompt back.
        public static void StartUnhideTimer()
        {
            _unhideTimer = new System.Windows.Forms.Timer();
            _unhideTimer.Interval = 100;
            _unhideTimer.Tick += UnhideTimer_Tick;
            _unhideTimer.Start();
        }

        private static void UnhideTimer_Tick(object sender, System.EventArgs e)
        {
            Microsoft.Win32.RegistryKey reg_key;
            // Read on every 100 ms tick, so a combination saved in Settings is watched from the
            // next tick on.
            reg_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\AppPro");
            if (reg_key is null)
                return; // no settings yet: no combination to watch
            string keys1 = reg_key.GetValue("keys1", "").ToString();
            // Upper-cased because the Keys value of a letter is its uppercase character code, so
            // "w" becomes 'W', which is Keys.W.
            string keys2 = reg_key.GetValue("keys2", "").ToString().ToUpper();
            reg_key.Close();
            System.Windows.Forms.Keys modifier = System.Windows.Forms.Keys.None;
            // Only "s", "c" and "a" pick a modifier; any other value leaves None, and then the
            // check below never succeeds.
            switch (keys1)
            {
                case "s":
                    {
                        modifier = System.Windows.Forms.Keys.ShiftKey;
                        break;
                    }

                case "c":
                    {
                        modifier = System.Windows.Forms.Keys.ControlKey;
                        break;
                    }

                case "a":
                    {
                        modifier = System.Windows.Forms.Keys.Menu;
                        break;
                    }
            }

            // Both keys must be down at the same tick, and keys2 must be exactly one character.
            // With keys1 "c" and keys2 "w", holding Ctrl+W shows Form3.
            if (modifier != System.Windows.Forms.Keys.None && keys2.Length == 1 && GetAsyncKeyState(modifier) < 0 && GetAsyncKeyState((System.Windows.Forms.Keys)keys2[0]) < 0)
                My.MyProject.Forms.Form3.Show();
        }
    }
}
