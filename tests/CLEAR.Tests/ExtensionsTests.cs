using System.Drawing;
using System.Windows.Forms;
using Extensions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CLEAR.Tests
{
    public class ExtensionsTests
    {
        [Fact]
        public void Init_ShowsGrayPrompt_ClearsItOnFocus_AndBringsItBackWhenLeftEmpty()
        {
            using (var form = new Form())
            {
                var other = new TextBox();
                var login = new TextBox();
                form.Controls.Add(other);
                form.Controls.Add(login);
                login.Init("Login");
                form.Show();
                other.Focus();
                Application.DoEvents();

                Assert.Equal("Login", login.Text);
                Assert.Equal(Color.Gray, login.ForeColor);

                login.Focus();
                Application.DoEvents();
                Assert.Equal("", login.Text);
                Assert.Equal(Color.Black, login.ForeColor);

                other.Focus();
                Application.DoEvents();
                Assert.Equal("Login", login.Text);
                Assert.Equal(Color.Gray, login.ForeColor);

                login.Focus();
                Application.DoEvents();
                login.Text = "admin";
                other.Focus();
                Application.DoEvents();
                Assert.Equal("admin", login.Text);
                Assert.Equal(Color.Black, login.ForeColor);
            }
        }
    }
}
