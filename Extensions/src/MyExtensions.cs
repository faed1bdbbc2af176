/*
 * Shows a grey placeholder prompt in a WinForms TextBox by writing the prompt as real text,
 * clearing it on focus and restoring it on blur if the box is left empty. The three handlers share
 * a captured promptShown flag and use the fore colour (grey for the prompt, black for typed text)
 * to tell the two apart.
 */
using System.Windows.Forms;

namespace Extensions
{
    public static class MyExtensions
    {
        public static void Init(this TextBox textBox, string prompt)
        {
            textBox.Text = prompt;

            // Captured by the handlers below, so each TextBox passed to Init keeps its own flag.
            bool promptShown = true;

            textBox.ForeColor = System.Drawing.Color.Gray;

            // focused
            textBox.GotFocus += (source, ex) => {
                var box = (TextBox)source;

                // text is black - user has typed
                if (box.ForeColor == System.Drawing.Color.Black)
                    return;

                // erase prompt
                if (promptShown)
                {
                    promptShown = false;
                    textBox.Text = "";
                    textBox.ForeColor = System.Drawing.Color.Black;
                }
            };

            textBox.LostFocus += (source, ex) => {
                var box = (TextBox)source;

                // bring back prompt
                if (box.Text.Length == 0)
                {
                    promptShown = true;
                    box.Text = prompt;
                    // Colour is set after the text because assigning the prompt raises
                    // TextChanged, which turns the box black; setting grey afterwards keeps the
                    // prompt grey.
                    box.ForeColor = System.Drawing.Color.Gray;
                }

                // set promptShown flag again when the text is empty
                else if (!promptShown && string.IsNullOrEmpty(textBox.Text))
                {
                    promptShown = true;
                    textBox.Text = prompt;
                    textBox.ForeColor = System.Drawing.Color.Gray;
                }
                return;
            };

            // text inserted - put black color
            textBox.TextChanged += (source, ex) => {
                var box = (TextBox)source;

                if (box.Text.Length > 0)
                {
                    textBox.ForeColor = System.Drawing.Color.Black;
                }
                return;
            };
        }
    }
}
