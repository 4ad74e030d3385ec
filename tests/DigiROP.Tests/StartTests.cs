/*
 * Tests login with pairing code, token and demo, then logout and print-screen, against the StandIn
 * server. The Login helper runs one LoginDlg modally in a fresh temporary directory. It closes any
 * AttentionDlg shown on the way and returns the dialog's result. The other tests log in first and
 * then drive PatientSelectionDlg handlers, answering the LogoutDlg or AttentionDlg that these
 * open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DigiROP.Util;
using DigiROP_win;
using HOPE.Types;
using HOPE.Util;
using Xunit;
using Assert = Xunit.Assert;

namespace DigiROP.Tests
{
    public class StartTests
    {
        /// <summary>One pass of DigiROP_win_lib.Run's login loop: LoginDlg shown, answered by login.</summary>
        static LoginDlg.DialogResult Login(DigiROPClient client, Action<LoginDlg> login)
        {
            // A new directory for each call, so that passes never share what LoginDlg keeps there.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            var dlg = new LoginDlg(client.GetLoginMethods(LoginRole.Practitioner), dir);
            // ShowDialog blocks until login closes the dialog, so Result is final when read.
            Ui.Answer<AttentionDlg>(d => d.Close(), () => Ui.Answer<LoginDlg>(login, () => dlg.ShowDialog()));
            return dlg.Result;
        }

        [Fact]
        public void Login_DemoAndPairingCode_WrongCodeRefused()
        {
            var client = StandIn.NewClient();
            // A refused code leaves the client logged out. The same client can then log in with
            // the code the server accepts, which names the provider.
            Assert.Equal(LoginDlg.DialogResult.Failed, Login(client, d => { Ui.Get<TextBox>(d, "txt_token").Text = "999999"; Ui.Call(d, "but_token_login_Click"); }));
            Assert.False(client.IsLoggedIn);

            Assert.Equal(LoginDlg.DialogResult.OK, Login(client, d => { Ui.Get<TextBox>(d, "txt_token").Text = "123456"; Ui.Call(d, "but_token_login_Click"); }));
            Assert.True(client.IsLoggedIn);
            Assert.Equal("DigiROP stand-in clinic", client.ProviderName);

            client = StandIn.NewClient();
            Assert.Equal(LoginDlg.DialogResult.OK, Login(client, d => Ui.Call(d, "but_demo_login_Click")));
            Assert.True(client.IsLoggedIn);
        }

        [Fact]
        public void Logout_CallsServer_ForgetsKeptTokenOnlyWhenTicked()
        {
            // A fresh token is registered on the server for the store's user, so that logging in
            // with it needs no pairing code.
            string token = Guid.NewGuid().ToString();
            StandIn.Server.Store.Tokens[token] = StandIn.Server.Store.User;
            // A separate connection, used to ask the authentication server whether the old context
            // is still logged in.
            var proxies = new ProxyMgr(StandIn.UrlRoot);
            proxies.Open();
            // The pass that keeps the token runs first, because the second pass logs in with that
            // same token again.
            foreach (bool forget in new[] { false, true })
            {
                var client = StandIn.NewClient();
                Assert.Equal(LoginDlg.DialogResult.OK, Login(client, d => { Ui.Get<TextBox>(d, "txt_token").Text = token; Ui.Call(d, "but_token_login_Click"); }));
                var ctx = client.CurrentCtx;
                Assert.True(File.Exists(client.TokenFile));

                var list = new PatientSelectionDlg();
                Ui.Answer<LogoutDlg>(d => { Ui.Get<CheckBox>(d, "cb_discard_token").Checked = forget; Ui.Call(d, "but_logout_Click"); }, () => Ui.Call(list, "OnBack"));
                Assert.False(proxies.Proxies.AuthenticationServer.IsLoggedIn(ctx));
                // The token file and the server's acceptance of the token survive only when the
                // discard box is unticked.
                Assert.Equal(!forget, File.Exists(client.TokenFile));
                Assert.Equal(!forget, StandIn.NewClient().LoginByToken(token));
            }
        }

        [Fact]
        public void Banner_PrintScreen_SavesTheWindowAsTheFileItNames()
        {
            StandIn.NewClient().DemoLogin();
            // A fresh directory, so the file path can be found in the message text.
            DigiROP_win_lib.TmpDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            using (var list = new PatientSelectionDlg())
            {
                // Placed whole on the screen: Mono copies no window that reaches past its edge, and
                // the windows that earlier tests opened move a new one down and right.
                list.StartPosition = FormStartPosition.Manual;
                list.Location = System.Drawing.Point.Empty;
                list.Show();
                Application.DoEvents();
                string text = null;
                Ui.Answer<AttentionDlg>(d => { text = Ui.Get<System.Windows.Forms.Label>(d, "lbl_text").Text; d.Close(); }, () => Ui.Call(list, "but_print_screen_Click"));
                // Takes the path from the first occurrence of the directory to the end of the
                // message. The saved image must then be exactly the window's size.
                string file = text.Substring(text.IndexOf(DigiROP_win_lib.TmpDirectory));
                using (var image = System.Drawing.Image.FromFile(file))
                    Assert.Equal(list.Bounds.Size, image.Size);
            }
        }
    }
}
