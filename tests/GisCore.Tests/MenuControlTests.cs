using Xunit;

namespace GisCore.Tests
{
    public class MenuControlTests
    {
        [Fact]
        public void PathRules()
        {
            // the layout buttons' path: relative, looked up anywhere in the ribbon
            Assert.False(MenuControl.IsRooted("HomeRibbonTab/LayoutRibbonGroup"));
            Assert.Equal(new[] { "HomeRibbonTab", "LayoutRibbonGroup" }, MenuControl.PathElements("HomeRibbonTab/LayoutRibbonGroup"));

            // rooted: the first element among the ribbon's own items, empty elements dropped
            Assert.True(MenuControl.IsRooted("/HomeRibbonTab//LayoutRibbonGroup/"));
            Assert.Equal(new[] { "HomeRibbonTab", "LayoutRibbonGroup" }, MenuControl.PathElements("/HomeRibbonTab//LayoutRibbonGroup/"));

            // a control that needs no path
            Assert.False(MenuControl.IsRooted(""));
            // Splitting an empty path gives no elements, so such a control names no parent.
            Assert.Empty(MenuControl.PathElements(""));
        }
    }
}
