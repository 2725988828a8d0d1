using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Garvevio.Common;
using Garvevio.Stubs;

namespace Garvevio.Tests
{
    /// <summary>
    /// Starts the order-server stand-in on a free loopback port, fresh from its seed, and points the
    /// client's strURLOrder setting at it, so every clsConfiguration the program creates uses it.
    /// </summary>
    public sealed class TestServer : IDisposable
    {
        public readonly OrderServer Server = new OrderServer();
        public readonly string Url;

        public TestServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server.Start(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
            Url = "http://127.0.0.1:" + port + "/";
            SetSetting("strURLOrder", Url);
            // A fresh seed goes with no favourites: the windows of earlier tests saved theirs per account.
            foreach (string file in Directory.GetFiles(Application.StartupPath, "*_favourites.txt"))
                File.Delete(file);
        }

        /// <summary>
        /// Changes an appSettings value for every clsConfiguration created after it. Mono's
        /// ConfigurationManager.AppSettings hands out a fresh copy on each call, so the value is
        /// changed in the loaded configuration behind it.
        /// </summary>
        public static void SetSetting(string key, string value)
        {
            object system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Configuration loaded = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(system);
            loaded.AppSettings.Settings[key].Value = value;
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    /// <summary>
    /// Answers the modal windows a job opens: message boxes are recorded and closed; other forms are
    /// handed to the given action (which may click their buttons) and closed if still open.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Captions = new List<string>();
        private readonly Timer timer = new Timer();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly List<Form> answered = new List<Form>();
        private readonly Func<Form, bool> handle;

        public Dialogs(Func<Form, bool> handle = null)
        {
            this.handle = handle;
            foreach (Form open in Application.OpenForms)
                seen.Add(open);
            timer.Interval = 50;
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || seen.Contains(form) || !form.Visible)
                    continue;
                seen.Add(form);
                answered.Add(form);
                if (form.GetType().Name.Contains("MessageBox"))
                {
                    // Mono's message box draws its text itself and keeps it in msgbox_text.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(text != null ? (string)text.GetValue(form) : string.Join(" ", AllControls(form).Select(c => c.Text)));
                    Captions.Add(form.Text);
                    form.DialogResult = DialogResult.OK;
                }
                else if (handle == null || !handle(form))
                {
                    form.Close();
                }
            }
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// Also disposes the answered windows that are closed: Mono finalizes a closed dialog still
        /// tied to its owner on the finalizer thread, where it can fail and end the test process.
        /// </summary>
        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            foreach (Form form in answered)
                if (!form.Visible)
                    form.Dispose();
        }
    }
}
