using System;
using System.Windows;

using GisCore;

namespace GisMainFormCore
{
    /// <summary>
    /// The start: composes the main form and shows the dock manager in the main window
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            var app = new App();
            var mefManager = new MEFManager();
            // The container builds the main form with its imports; Init then gives it the manager
            // so it can reach the container.
            var gisMainForm = mefManager.Container.GetExportedValue<IGisMainForm>();
            gisMainForm.Init(mefManager);
            //saves the plugin settings and disposes the MEF manager
            app.Exit += (sender, e) => ((IDisposable)gisMainForm).Dispose();
            // Run blocks until the window closes, after which Exit fires.
            app.Run(new Window()
            {
                Title = "GIS",
                Content = mefManager.Container.GetExportedValue<IDockManager>()
            });
        }
    }
}
