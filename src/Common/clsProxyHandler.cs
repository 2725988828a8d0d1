/*
 * Keeps the proxy address in the current user's registry and makes it the process-wide default
 * proxy for WebRequest-based calls such as WebClient. The dialog reads the stored value when it is
 * built. On OK it saves the trimmed text, which also reapplies the proxy at once. Cancel changes
 * neither the registry nor the default.
 */
using System;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Garvevio.Common
{
    /// <summary>
    /// Applies the proxy saved by proxyConfiguration (HKCU\Group\VIPOrders\Proxy, "host:port";
    /// empty for a direct connection) to every request the program sends.
    /// </summary>
    public static class clsProxyHandler
    {
        private const string KeyPath = "Group\\VIPOrders";

        public static IWebProxy getProxyConfiguratorHandler()
        {
            string address = getProxyAddress();
            WebRequest.DefaultWebProxy = address == "" ? null : new WebProxy("http://" + address + "/");
            return WebRequest.DefaultWebProxy;
        }

        public static string getProxyAddress()
        {
            // CreateSubKey opens the key and creates it on first use, so a fresh profile reads an
            // empty address instead of failing.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(KeyPath);
            // A missing value reads as "", which means a direct connection.
            string address = (rk.GetValue("Proxy") ?? "").ToString();
            rk.Close();
            return address;
        }

        public static void setProxyAddress(string address)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(KeyPath);
            // Stored trimmed, so leading or trailing spaces never reach the proxy URI.
            rk.SetValue("Proxy", address.Trim());
            rk.Close();
            // Reapplies the proxy at once, so the next request already uses the new address.
            getProxyConfiguratorHandler();
        }
    }

    /// <summary>The login window's proxy settings dialog.</summary>
    public class proxyConfiguration : Form
    {
        private Label lblAddress = new Label();
        private TextBox txtAddress = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public proxyConfiguration()
        {
            lblAddress.Text = "Proxy (host:port)";
            lblAddress.SetBounds(12, 15, 110, 20);
            txtAddress.SetBounds(125, 12, 160, 20);
            txtAddress.Text = clsProxyHandler.getProxyAddress();
            btnOK.Text = "OK";
            btnOK.SetBounds(125, 45, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(210, 45, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblAddress, txtAddress, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(300, 82);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            clsProxyHandler.setProxyAddress(txtAddress.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
