/*
 * Declares a disposable owner of a MEF composition container, exposed through Container.
 */
using System;
using System.ComponentModel.Composition.Hosting;

namespace GisCore
{
    public interface IMEFManager : IDisposable
    {
        CompositionContainer Container { get; }
    }
}
