/*
 * Builds the MEF container from the assemblies of MEFManager, GisMainForm and IGisMainForm. If a
 * Plugins folder exists beside the executable, its assemblies are added too. Dispose disposes the
 * container.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;

using GisCore;

namespace GisMainFormCore
{
    /// <summary>
    /// Composes the program's own parts and the plugins of the Plugins folder beside the program
    /// </summary>
    public class MEFManager : IMEFManager
    {
        readonly CompositionContainer _container;

        public MEFManager()
        {
            var catalog = new AggregateCatalog(
                new AssemblyCatalog(typeof(MEFManager).Assembly),
                new AssemblyCatalog(typeof(GisMainForm).Assembly),
                new AssemblyCatalog(typeof(IGisMainForm).Assembly));
            string pluginsFolder = Path.Combine(AppContext.BaseDirectory, "Plugins");
            // Without the folder, only the program's own parts compose, since DirectoryCatalog
            // throws on a missing path.
            if (Directory.Exists(pluginsFolder))
                catalog.Catalogs.Add(new DirectoryCatalog(pluginsFolder));
            _container = new CompositionContainer(catalog);
        }

        public CompositionContainer Container
        {
            get { return _container; }
        }

        public void Dispose()
        {
            // Disposing the container also disposes the parts it created.
            _container.Dispose();
        }
    }
}
