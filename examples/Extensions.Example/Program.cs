using System;
using System.Windows.Forms;
using Extensions;

namespace Extensions.Example
{
    /// <summary>
    /// A login form whose two boxes show the gray prompts "Login" and "Password".
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "Extensions example", Width = 260, Height = 150 };
            var login = new TextBox { Left = 20, Top = 15, Width = 200 };
            var password = new TextBox { Left = 20, Top = 45, Width = 200 };
            login.Init("Login");
            password.Init("Password");
            var signIn = new Button { Text = "Sign in", Left = 20, Top = 75, Width = 200 };
            form.Controls.Add(login);
            form.Controls.Add(password);
            form.Controls.Add(signIn);
            // The button starts with the focus, so both prompts show until a box is clicked.
            form.ActiveControl = signIn;
            Application.Run(form);
        }
    }
}
