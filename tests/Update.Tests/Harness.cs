using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using JaldeLia.Update.Common;
using JaldeLia.Update.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JaldeLia.Update.Tests
{
    /// <summary>
    /// The update server (Python's http.server over TLS on this machine, serving a temp folder), the config
    /// pointed at it and at the client stand-in built as TestClient.exe, and MainForm driven as a user would.
    /// </summary>
    internal static class Harness
    {
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Www = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        static Harness()
        {
            //a certificate for the run, kept out of the served folder; the client trusts it as a user would by installing it
            var keys = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            Process.Start(new ProcessStartInfo("openssl", "req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=127.0.0.1 -keyout key.pem -out cert.pem") { WorkingDirectory = keys, UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
            var hash = X509Certificate.CreateFromCertFile(Path.Combine(keys, "cert.pem")).GetCertHashString();
            ServicePointManager.ServerCertificateValidationCallback = (sender, presented, chain, errors) => errors == SslPolicyErrors.None || presented.GetCertHashString() == hash;
            //python's http.server over TLS on a free port; it stops when this process ends and its input closes
            var server = Process.Start(new ProcessStartInfo("python3", "-c \"import functools, http.server, ssl, sys, threading; server = http.server.ThreadingHTTPServer((sys.argv[1], 0), functools.partial(http.server.SimpleHTTPRequestHandler, directory=sys.argv[2])); context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER); context.load_cert_chain(sys.argv[3] + '/cert.pem', sys.argv[3] + '/key.pem'); server.socket = context.wrap_socket(server.socket, server_side=True); print(server.server_port, flush=True); threading.Thread(target=server.serve_forever, daemon=True).start(); sys.stdin.read()\" " + UpdateConfigInfo.Instance.FileAddress + " " + Www + " " + keys) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true });
            server.BeginErrorReadLine();
            var port = int.Parse(server.StandardOutput.ReadLine());
            UpdateConfigInfo.Instance.DownloadPort = port;
            UpdateConfigInfo.Instance.ClientName = "TestClient.exe";
            UpdateConfigInfo.Instance.SaveUpdateConfig(false, null);
        }

        /// <summary>
        /// Writes the version document the server answers with.
        /// </summary>
        public static void Serve(UpdateStatus status, string version, bool mustUpdate = false, string fileInfo = "update.zip", string message = null)
        {
            var info = new UpdateInfo { UpdateStatus = status, Message = message, VersionInfo = new UpdateVersion { ShowVersion = version, Desc = "修复已知问题", FileSize = 1536, IsMustUpdate = mustUpdate, FileName = fileInfo, FileInfo = fileInfo } };
            using (var stream = File.Create(Path.Combine(Www, "version.xml")))
            {
                new XmlSerializer(typeof(UpdateInfo)).Serialize(stream, info);
            }
        }

        /// <summary>
        /// The window of `Update.exe` (type 0) once the check has answered.
        /// </summary>
        public static MainForm Open()
        {
            var form = new MainForm(0);
            form.Show();
            form.ShowUpdateInfo(UpdateHelper.GetUpdateInfo());
            WaitFor(() => Page(form) != "tpGetVersion");
            return form;
        }

        public static T Get<T>(MainForm form, string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static string Page(MainForm form)
        {
            return Get<TabControl>(form, "tctMain").SelectedTab.Name;
        }

        public static void Click(MainForm form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Answers the next message box with the given button; the list gets its title.
        /// </summary>
        public static List<string> Answer(DialogResult result)
        {
            var titles = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    timer.Stop();
                    titles.Add(box.Text);
                    box.DialogResult = result;
                }
            };
            timer.Start();
            return titles;
        }

        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }
    }
}
