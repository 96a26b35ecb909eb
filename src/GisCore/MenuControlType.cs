namespace GisCore
{
    /// <summary>
    /// Where a menu control is attached
    /// </summary>
    public enum MenuControlType
    {
        Ribbon,
        ApplicationMenu,
        ContextRibbonGroup,
        LeftPanel
    }
}
