/*
 * Drives PowerCalculatorViewModel through choosing a node, building its totals row and changing
 * counts, using made-up nodes and modules, then checks the totals, warnings and over-limit list.
 * Each scenario first selects a node and calls GetNode or GetNodePsm, which set the shared static
 * current node. It then clears and calls StartInfo, so exactly one totals row exists for
 * ListViewInfo to adjust.
 */
using System.Collections.Generic;
using CalsaNix.Model;
using CalsaNix.ViewModel;
using Xunit;

namespace CalsaNix.Tests
{
    /// <summary>
    /// Calls the view model in the order that the handlers of PowerCalculatorView and
    /// ExtensionView use, with made-up nodes and modules.
    /// </summary>
    public class PowerCalculatorViewModelTests
    {
        private static PowerCalculatorViewModel ChooseNode(string name)
        {
            PowerCalculatorViewModel vm = new PowerCalculatorViewModel();
            vm.AddNodes("N1", new Nodes("N1", 1, 1000, "M1", 2));
            // The 4 and 2000 given here come back as the row's remaining modules and power. The
            // first node only gives NodeList an earlier entry to pick past.
            vm.AddNodes(name, new Nodes(name, 2, 2000, "M2", 4));
            vm.SelectedNode = vm.NodeList[1];
            vm.GetNode();
            // Clearing before StartInfo keeps a single row, because ListViewInfo adjusts every row
            // and leftover rows would change too.
            vm.ClearObservableCollection();
            vm.StartInfo();
            return vm;
        }

        [Fact]
        public void ChoosingANodeShowsItsModulesAndPower()
        {
            PowerCalculatorViewModel vm = ChooseNode("N 2/B");

            Assert.Equal(new[] { "N1", "N 2/B" }, new[] { vm.NodeList[0].Node, vm.NodeList[1].Node });
            FillListViewViewModel row = Assert.Single(vm.ListViewItems);
            Assert.Equal(new[] { 4, 0, 2000, 0 }, new[] { row.RemModule, row.ModuleCount, row.Rempower, row.PowerCount });
        }

        [Fact]
        public void ChoosingCountsAdjustsTotalsAndWarnsPastTheLimits()
        {
            PowerCalculatorViewModel vm = ChooseNode("N2");
            // The draws of 100 and 900 are what SearchOverLimiteModules compares against the
            // remaining power.
            vm.ReceiveExtensions(new Dictionary<string, Extensions>
            {
                { "small", new Extensions("small", 10, 100, 5) },
                { "large", new Extensions("large", 20, 900, 5) },
            });
            FillListViewViewModel row = vm.ListViewItems[0];

            // With 3 modules at 300 each, 4-3=1 module is left, 900 is used and 2000-900=1100 is
            // left, which is above both draws, so nothing is listed.
            vm.ListViewInfo(300, 3);
            Assert.Equal(new[] { 1, 3, 1100, 900 }, new[] { row.RemModule, row.ModuleCount, row.Rempower, row.PowerCount });
            Assert.False(vm.WarnModule || vm.WarnPower);
            Assert.Equal("", vm.OverLimitModules);

            // A negative count takes one module back off the totals, leaving 2 modules, 600 used
            // and 1400 left.
            vm.ListViewInfo(300, -1);
            Assert.Equal(new[] { 2, 2, 1400, 600 }, new[] { row.RemModule, row.ModuleCount, row.Rempower, row.PowerCount });

            // Adding 4 makes 6 of 4 allowed, so remaining modules fall to -2. The power left,
            // 1400-1200=200, is now below only the large module's 900.
            vm.ListViewInfo(300, 4);
            Assert.Equal(new[] { -2, 6, 200, 1800 }, new[] { row.RemModule, row.ModuleCount, row.Rempower, row.PowerCount });
            Assert.True(vm.WarnModule);
            Assert.False(vm.WarnPower);
            Assert.Equal("large", vm.OverLimitModules);

            // 300 more takes remaining power to -100, which is below zero and below the small
            // module's 100 as well.
            vm.ListViewInfo(100, 3);
            Assert.True(vm.WarnPower);
            Assert.Equal("small, large", vm.OverLimitModules);

            vm.ClearObservableCollection();
            Assert.Empty(vm.ListViewItems);
            Assert.False(vm.WarnModule || vm.WarnPower);
            Assert.Equal("", vm.OverLimitModules);
        }

        [Fact]
        public void PsmBoxesUseThePsmBudgetAndNeedAChosenNode()
        {
            PowerCalculatorViewModel vm = new PowerCalculatorViewModel();
            vm.AddnodesPsm("N1", new Nodes("N1", 1, 6000, "M1", 2));
            // No node is selected yet, so GetNodePsm leaves the current node as it is and
            // StartInfoPsm adds no row.
            vm.GetNodePsm();
            vm.ClearObservableCollection();
            vm.StartInfoPsm();
            Assert.Empty(vm.ListViewItems);

            vm.AddNodes("N1", new Nodes("N1", 1, 1000, "M1", 2));
            // This replaces the earlier 6000 entry of the same name, so the row shows 4000, while
            // the plain map keeps 1000 for the final check.
            vm.AddnodesPsm("N1", new Nodes("N1", 1, 4000, "M1", 2));
            vm.SelectedNode = vm.NodeList[0];
            vm.GetNodePsm();
            vm.ClearObservableCollection();
            vm.StartInfoPsm();

            FillListViewViewModel row = Assert.Single(vm.ListViewItems);
            Assert.Equal(new[] { 2, 4000 }, new[] { row.RemModule, row.Rempower });

            vm.GetNode();
            vm.ClearObservableCollection();
            vm.StartInfo();
            Assert.Equal(1000, Assert.Single(vm.ListViewItems).Rempower);
        }

        [Fact]
        public void SearchOverLimiteModulesListsOnlyDrawsAboveTheRemainingPower()
        {
            Dictionary<string, Extensions> modules = new Dictionary<string, Extensions>
            {
                { "below", new Extensions("below", 1, 100, 1) },
                { "equal", new Extensions("equal", 2, 200, 1) },
                { "above", new Extensions("above", 3, 250, 1) },
            };

            // Only draws strictly above 200 are listed, so the module drawing exactly 200 is not.
            Assert.Equal(new List<string> { "above" }, Extensions.SearchOverLimiteModules(modules, 200));
            Assert.Empty(Extensions.SearchOverLimiteModules(new Dictionary<string, Extensions>(), 200));
        }
    }
}
