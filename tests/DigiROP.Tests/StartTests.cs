using System;
using System.IO;
using System.Linq;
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
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            var dlg = new LoginDlg(client.GetLoginMethods(LoginRole.Practitioner), dir);
            Ui.Answer<AttentionDlg>(d => d.Close(), () => Ui.Answer<LoginDlg>(login, () => dlg.ShowDialog()));
            return dlg.Result;
        }

        [Fact]
        public void Login_DemoAndPairingCode_WrongCodeRefused()
        {
            var client = StandIn.NewClient();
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
        public void PatientList_FilledBySearch()
        {
            var client = StandIn.NewClient();
            client.DemoLogin();
            string family = "List" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var rp = new ROPPatient(new Patient { guid = Guid.NewGuid().ToString(), name = new HumanName(family, "Eva"), active = true });
            rp.LocationCode = client.LocationCode;
            StandIn.Save(client, rp);

            var dlg = new PatientSelectionDlg();
            Ui.Get<TextBox>(dlg, "txt_search").Text = family;
            Ui.Call(dlg, "but_search_Click");
            var row = Assert.Single(Ui.Get<ListView>(dlg, "list_patient").Items.Cast<ListViewItem>());
            Assert.Contains(row.SubItems.Cast<ListViewItem.ListViewSubItem>(), s => s.Text == family);
            Assert.Contains(row.SubItems.Cast<ListViewItem.ListViewSubItem>(), s => s.Text == "Eva");
        }
    }
}
