/*
 * Builds a message dialog in code: the message in a text block above an OK button, centered on
 * screen and sized to fit its content with resizing off.
 */
using System.Windows;
using System.Windows.Controls;

namespace QCLibraryTekla
{
    /// <summary>
    /// Ventana de diálogo que muestra un mensaje al usuario.
    /// </summary>
    public class MessageView : Window
    {
        public MessageView(string title, string message)
        {
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // Being both default and cancel, the button answers Enter and Escape, and its Click
            // handler closes the window.
            Button accept = new Button { Content = "OK", IsDefault = true, IsCancel = true, Width = 80, HorizontalAlignment = HorizontalAlignment.Right };
            accept.Click += (sender, e) => Close();

            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = message, Margin = new Thickness(0, 0, 0, 12) });
            panel.Children.Add(accept);
            Content = panel;
        }
    }
}
