/*
 * Checks that the window's vendor link opens the page in the browser registered as Google Chrome,
 * leaves the Firefox entry unused and closes the window. Each registered browser is a shell script
 * that records its arguments, so the launch is checked through the file it leaves behind.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using JaldeLia.Update.Common;
using JaldeLia.Update.Models;
using Microsoft.Win32;
using Xunit;

namespace JaldeLia.Update.Tests
{
    public class BrowserTests
    {
        private const string Clients = @"SOFTWARE\Clients\StartMenuInternet";

        /// <summary>
        /// Registers a browser whose program writes its arguments to program.txt.
        /// </summary>
        private static string AddBrowser(string key, string name)
        {
            var program = Path.Combine(Harness.Www, key);
            // The script writes all its arguments to its own path plus .txt, which is the file the
            // test waits for.
            File.WriteAllText(program, "#!/bin/sh\necho \"$@\" > \"$0.txt\"\n");
            Process.Start("chmod", "+x " + program).WaitForExit();
            using (var browser = Registry.LocalMachine.CreateSubKey(Clients + "\\" + key))
            using (var command = browser.CreateSubKey(@"shell\open\command"))
            {
                browser.SetValue(null, name);
                command.SetValue(null, "\"" + program + "\" -- \"%1\"");
            }
            return program;
        }

        [Fact]
        public void LinkOpensTheVendorPageInThePreferredBrowser()
        {
            var firefox = AddBrowser("firefox", "Mozilla Firefox");
            var chrome = AddBrowser("chrome", "Google Chrome");
            try
            {
                Assert.Contains(BrowserFinder.find(), browser => browser.name == "Google Chrome" && browser.exec == chrome);
                Harness.Serve(UpdateStatus.Success, "1.0.0");
                var form = Harness.Open();
                // The handler is private, so it is called through reflection with a null sender
                // and null arguments.
                typeof(MainForm).GetMethod("linkLabel2_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                Harness.WaitFor(() => File.Exists(chrome + ".txt"));
                Assert.Equal("http://www.vendor.example/column/47-1.html", File.ReadAllText(chrome + ".txt").Trim());
                Assert.False(File.Exists(firefox + ".txt"));
                Assert.True(form.IsDisposed);
            }
            finally
            {
                // Runs even when an assertion fails, so no fake browser stays registered for later
                // tests.
                Registry.LocalMachine.DeleteSubKeyTree(Clients + @"\firefox");
                Registry.LocalMachine.DeleteSubKeyTree(Clients + @"\chrome");
            }
        }
    }
}
