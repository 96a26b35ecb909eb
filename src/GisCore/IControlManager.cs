using System;

namespace GisCore
{
    /// <summary>
    /// Attaches the plugin windows and the menu controls to the main form
    /// </summary>
    public interface IControlManager
    {
        void Init();

        MenuControl GetMenuControl(Type type);
    }
}
