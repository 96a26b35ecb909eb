/*
 * Declares the main form contract: Init receives a MEF manager, which MefManager exposes.
 */
namespace GisCore
{
    public interface IGisMainForm
    {
        IMEFManager MefManager { get; }

        void Init(IMEFManager mefManager);
    }
}
