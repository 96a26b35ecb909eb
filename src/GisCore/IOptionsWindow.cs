/*
 * Declares an options window contract with a read-write IsOkCancelEnabled flag.
 */
namespace GisCore
{
    public interface IOptionsWindow
    {
        bool IsOkCancelEnabled { get; set; }
    }
}
