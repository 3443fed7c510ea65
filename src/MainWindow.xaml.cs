/*
 * Hosts a WebView2 browser that loads an HTML page from the user's roaming app-data folder. When
 * the browser core finishes starting, it turns off browser shortcut keys and the default context
 * menu, and blocks new windows; if startup fails, it shows the error message and stops.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Windows;

namespace AnalyzerSDCardDataViewer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Expands %appdata% to the roaming profile path before the string becomes a file URI.
            string appdataUri = Environment.ExpandEnvironmentVariables(@"file:///%appdata%/AnalyzerSDCardDataViewer/html/index.html");
            Console.WriteLine(appdataUri);
            this.webView.Source = new System.Uri(appdataUri);
        }

        private void webView_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (!e.IsSuccess)
            {
                MessageBox.Show(e.InitializationException.Message);
                return;
            }

            this.webView.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            this.webView.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;

            this.webView.CoreWebView2.NewWindowRequested += (object sender, CoreWebView2NewWindowRequestedEventArgs args) =>
            {
                // Marks the request handled without supplying a window, so no popup opens.
                args.Handled = true;
            };
        }
    }
}
