/*
 * Update tests run the form's Update Now action against a local HTTP server started with python3.
 * The server serves a temporary copy of the site files and is reached through
 * WebRequest.DefaultWebProxy. Serve writes the offered version into updateinfo.xml, starts the
 * server on a free port and waits until it accepts connections, and Dispose kills the server and
 * deletes the copy. The cases are the same version, a port with nothing listening, and a newer
 * version that is downloaded, swapped in and started.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Client.Properties;
using Xunit;

namespace Client.Tests
{
    // Update Now against the stand-in update site (stubs/update-site) on a free loopback port,
    // which the program reaches through its proxy setting, as with the README's http_proxy.
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, because xUnit builds a new instance per test,
        /// and Dispose deletes it.
        /// </summary>
        private readonly string site = Path.Combine(Path.GetTempPath(), "update-site-" + Guid.NewGuid().ToString("N"));
        private Process server;

        private static int FreePort()
        {
            // Binding port 0 lets the system pick an unused loopback port, read back from
            // LocalEndpoint. Stopping the listener frees the port for the server, or leaves it
            // with nothing listening.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // Serves a copy of the stand-in site that offers this version; null stops nothing but serves nothing.
        private void Serve(string version, byte[] exe = null)
        {
            string stubs = Ui.Dir;
            // This walks up parent folders until one holds a stubs folder. At a root,
            // GetDirectoryName returns null, and Path.Combine then throws.
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
            {
                stubs = Path.GetDirectoryName(stubs);
            }
            stubs = Path.Combine(stubs, "stubs", "update-site");
            string update = Path.Combine(site, "www.product-site.example", "Update");
            Directory.CreateDirectory(update);
            Directory.CreateDirectory(Path.Combine(site, "www.google.com"));
            File.Copy(Path.Combine(stubs, "www.google.com", "index.html"), Path.Combine(site, "www.google.com", "index.html"));
            File.WriteAllText(Path.Combine(update, "updateinfo.xml"),
                File.ReadAllText(Path.Combine(stubs, "www.product-site.example", "Update", "updateinfo.xml")).Replace(">1.0<", ">" + version + "<"));
            // When exe is null, no executable is served, so a download would find nothing.
            if (exe != null)
            {
                File.WriteAllBytes(Path.Combine(update, "Smart Autorun Cleaner.exe"), exe);
            }
            int port = FreePort();
            // The script gets the port and the site folder, with the paths quoted so spaces
            // survive; UseShellExecute is false, so python3 is run directly.
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(stubs, "server.py") + "\" " + port + " \"" + site + "\"") { UseShellExecute = false });
            // The default proxy is process-wide, so the program's requests for any host reach this
            // server.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            // Polling continues until a TCP connect succeeds; a refused connection throws
            // SocketException and counts as not ready.
            Ui.Until(() =>
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return true;
                    }
                }
                catch (SocketException)
                {
                    return false;
                }
            });
        }

        public void Dispose()
        {
            // server stays null in tests that never call Serve, and HasExited avoids killing a
            // process that has already ended.
            if (server != null && !server.HasExited)
            {
                server.Kill();
            }
            if (Directory.Exists(site))
            {
                Directory.Delete(site, true);
            }
        }

        private static bool ScanPanelShows(Frm_main form)
        {
            // The scan panel counts as back only when Program.isscanshowing is set, the drive list
            // is visible and the update progress bar is hidden.
            return Program.isscanshowing && Ui.On(form, () => form.drive_list_object.Visible && !form.update_progress.Visible);
        }

        [Fact]
        public void The_same_version_is_the_latest_and_goes_back_to_the_scan_panel()
        {
            Ui.NewUser();
            // The program compares with its ProductVersion's first three characters (the runner's, here).
            Serve(Application.ProductVersion.Substring(0, 3));
            Frm_main form = Ui.Start();
            try
            {
                Ui.Click(form, "img_update_click_Click");
                Assert.Equal("You are using latest version.", Ui.Answer("No Updates Available", DialogResult.OK));
                Ui.Until(() => ScanPanelShows(form));
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void With_no_site_the_connection_fails_and_cancel_goes_back_to_the_scan_panel()
        {
            Ui.NewUser();
            // A fresh free port with no server behind it makes every proxied request fail to
            // connect.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + FreePort());
            Frm_main form = Ui.Start();
            try
            {
                Ui.Click(form, "img_update_click_Click");
                Ui.Until(() => Ui.On(form, () => form.update_progress.Visible));
                // Retry must bring the same failure dialog back, and Cancel then returns to the
                // scan panel.
                Assert.StartsWith("No connection established", Ui.Answer("Connection failed", DialogResult.Retry));
                Assert.StartsWith("No connection established", Ui.Answer("Connection failed", DialogResult.Cancel));
                Ui.Until(() => ScanPanelShows(form));
            }
            finally
            {
                Ui.Stop(form);
            }
        }

        // Under a culture that writes decimals with a comma, the program's version is read as 1.0 all the same.
        [Fact]
        public void A_newer_version_is_downloaded_swapped_in_and_started()
        {
            Ui.NewUser();
            // DefaultThreadCurrentCulture applies to threads that set no culture of their own, so
            // the offered 9.9 is expected in the message as '9,9'.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            string runner = Application.ExecutablePath;
            string exe = Path.Combine(Ui.Dir, "Smart Autorun Cleaner.exe");
            // The new version served is the stand-in guide, a small program that shows a window.
            byte[] newer = File.ReadAllBytes(Path.Combine(Ui.Dir, "app", "Help", "Help.exe"));
            Serve("9.9", newer);
            Frm_main form = Ui.Start();
            try
            {
                Ui.Click(form, "img_update_click_Click");
                Assert.Contains("'9,9' is available", Ui.Answer("New Update available", DialogResult.Yes));
                Assert.Equal("Update successfully, Click ok to start upgrade.", Ui.Answer("Congratulation", DialogResult.OK));
                // After the swap, the exe path holds the served bytes, the previous file is kept
                // as old.exe, and no new.exe remains.
                Assert.Equal(newer, File.ReadAllBytes(exe));
                Assert.True(File.Exists(Path.Combine(Ui.Dir, "old.exe")));
                Assert.False(File.Exists(Path.Combine(Ui.Dir, "new.exe")));
                // A successful update must record today's date in lastupdate and set
                // is_new_version.
                Assert.Equal(DateTime.Today, Settings.Default.lastupdate.Date);
                Assert.True(Settings.Default.is_new_version);
                // Started by the path as Mono and Windows both read it, so that its folder and config are found.
                Ui.Until(() => Ui.Started(exe).Any());
            }
            finally
            {
                // Every copy started by the update is killed before files are renamed, since a
                // running exe cannot be replaced on Windows.
                foreach (Process started in Ui.Started("Smart Autorun Cleaner.exe"))
                {
                    started.Kill();
                }
                // The runner is the exe here: it takes its name back.
                if (File.Exists(Path.Combine(Ui.Dir, "old.exe")))
                {
                    File.Delete(runner);
                    File.Move(Path.Combine(Ui.Dir, "old.exe"), runner);
                }
                File.Delete(exe);
                Ui.Stop(form);
                // Setting the culture back to null restores the default for tests that run later
                // in the same process.
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }
    }
}
