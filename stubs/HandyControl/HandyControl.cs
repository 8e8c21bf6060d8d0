// Stand-in for the HandyControl UI library (not served by NuGet): the members the program uses.
using System;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("https://handyorg.github.io/handycontrol", "HandyControl.Controls")]

namespace HandyControl.Controls
{
    public class Window : System.Windows.Window
    {
    }

    public class ScrollViewer : System.Windows.Controls.ScrollViewer
    {
    }

    /// <summary>Shows a notice to the user in a message box on the UI thread; the token names no panel here.</summary>
    public static class Growl
    {
        public static void Info(string message, string token = "") => Show(message, MessageBoxImage.Information);

        public static void Success(string message, string token = "") => Show(message, MessageBoxImage.Information);

        public static void Error(string message, string token = "") => Show(message, MessageBoxImage.Error);

        private static void Show(string message, MessageBoxImage image)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.HasShutdownStarted)
            {
                return;
            }
            dispatcher.BeginInvoke(new Action(() => MessageBox.Show(message, Application.Current.MainWindow?.Title ?? "", MessageBoxButton.OK, image)));
        }
    }
}

namespace HandyControl.Tools
{
    public class ConfigHelper
    {
        public static ConfigHelper Instance { get; } = new ConfigHelper();

        /// <summary>Language of the library's own control texts.</summary>
        public string Lang { get; private set; } = "zh-cn";

        public void SetLang(string lang)
        {
            Lang = lang;
        }
    }
}

namespace HandyControl.Tools.Extension
{
    public interface IDialogResultable<T>
    {
        T Result { get; set; }

        Action CloseAction { get; set; }
    }
}
