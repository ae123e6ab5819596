/*
 * Creates and shows the power calculator window when the application starts up.
 */
using System.Windows;
using CalsaNix.View;

namespace CalsaNix
{
    public partial class App : Application
    {
        void OnStartup(object sender, StartupEventArgs e)
        {
            PowerCalculatorView mainWindow = new PowerCalculatorView();
            mainWindow.Show();
        }
    }
}
