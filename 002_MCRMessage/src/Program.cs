/*
 * Reads a directory path from the local machine registry, choosing the registry key by probing
 * whether the system has a WOW64 directory. It then extracts the text between a "\v" and the next
 * "\r" in that path. If that text is "711" the program exits silently; otherwise, or when the key
 * is absent, it runs the Windows Forms message loop with Form1.
 */
using System;
using System.Windows.Forms; // Application.
using Microsoft.Win32;
using System.Runtime.InteropServices; // "In". for DllImport 

namespace MCRMessage
{
    static class Program
    {
        [DllImport("kernel32.dll", EntryPoint = "GetSystemWow64Directory", SetLastError = true)]
        public static extern int GetSystemWow64Directory([In, Out] char[] lpBuffer, [MarshalAs(UnmanagedType.U4)] uint size);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string regValue = "test";
            string version;
            int startIndex, endIndex;

            const string subKey32 = @"Software\MATLAB\MCRPathDir";
            const string subKey64 = @"Software\Wow6432Node\MATLAB\MCRPathDir";
            string subKey = subKey64; // Default to 64-bit.

            char[] wow64Path = new char[256];
            // The 'T' is a sentinel: where no WOW64 directory exists the call fails and leaves the
            // buffer untouched, so the check below still sees 'T' and picks the 32-bit key.
            wow64Path[0] = 'T';
            GetSystemWow64Directory(wow64Path, (uint)wow64Path.Length);
           
            if (wow64Path[0] == 'T')
            {
                subKey = subKey32;
            }
            else
            {
                subKey = subKey64;
            }

            RegistryKey key = Registry.LocalMachine.OpenSubKey(subKey);
           
            if (key != null)
            {
                regValue = Convert.ToString(key.GetValue("MCRPathDir"));
                Console.WriteLine("Value = " + regValue);
                startIndex = regValue.IndexOf(@"\v");
                // Both searches look for a literal backslash plus letter, and starting at
                // startIndex + 1 keeps the end after the start; for "...\v711\runtime" the
                // substring below yields "711".
                endIndex = regValue.IndexOf(@"\r", startIndex + 1);
                version = startIndex < 0 || endIndex < 0 ? "" : regValue.Substring(startIndex+2, endIndex-startIndex-2);
                Console.WriteLine("Version Substring = " + version);
                if (version == "711")
                {
                    return;
                }
                else
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Form1());
                }

            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
        }
    }
}
