/*
 * Main window code-behind that binds a PowerCalculatorViewModel and drives it from the node choice
 * and the PSM and PSM6Ex check boxes. Each of these events runs the same reset order: load the
 * nodes, clear the collections and the extension dictionary, add a first user control, store the
 * view model, then load the start info. The PSM variants first run their own startup call and use
 * the PSM node and start info calls. The constructor also loads a warning icon into two images.
 */
using CalsaNix.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace CalsaNix.View
{
    /// <summary>
    /// Interaction logic for PowerCalculatorView.xaml
    /// </summary>
    public partial class PowerCalculatorView : Window
    {
        Startup start = new Startup();
        ExtensionView extensionView = new ExtensionView();
        CalsaNix.ViewModel.PowerCalculatorViewModel viewModel = new CalsaNix.ViewModel.PowerCalculatorViewModel();
        create_extension_dictionary createextdic = new create_extension_dictionary();
        public Dictionary<string, Extensions> extensions = new Dictionary<string, Extensions>();
        public PowerCalculatorView()
        {
            InitializeComponent();
            this.DataContext = viewModel;
            viewModel.startup(viewModel);
            // Picks the first loaded assembly that has an entry point and whose type named after
            // the assembly plus .App derives from Application; FirstOrDefault gives null when no
            // assembly matches.
            var entryAssembly = AppDomain.CurrentDomain.GetAssemblies()
    .Where(item => item.EntryPoint != null)
    .Select(item => new { item, applicationType = item.GetType(item.GetName().Name + ".App") })
    .Where(a => a.applicationType != null && typeof(Application).IsAssignableFrom(a.applicationType))
    .Select(a => a.item)
    .FirstOrDefault();
            // The icon is expected in the exe's folder plus /images/warn.ico.
            string warn = Path.GetDirectoryName(entryAssembly.Location) + "/images/warn.ico";
            
            // The same icon path is converted separately for each image, so warnmodule and
            // warnpower each get their own ImageSource.
            warnmodule.Source = (ImageSource)new ImageSourceConverter().ConvertFromString(warn);
            warnpower.Source = (ImageSource)new ImageSourceConverter().ConvertFromString(warn);
            
        }

        // Node changed
        private void Node_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // GetnNode
            viewModel.GetNode();
            // Clear ObservableCollections
            viewModel.ClearObservableCollection();
            // Clear Dictionary after User Extension View Used
            viewModel.ClearDictionary();
            // AddUsercontrol
            viewModel.AddUserControl(true, false);
            // The view model is stored before StartInfo runs; ExtensionView reads
            // SaveandGetViewModel.powerCalculationViewModel when an extension is picked.
            viewModel.SavePowerCalculationViewModel(viewModel);
            viewModel.StartInfo();
            // Both check boxes are cleared, so a newly chosen node starts without the PSM
            // settings.
            PSM.IsChecked = false;
            PSM6Ex.IsChecked = false;

        }

        // Setting for PSM processing
        private void PSM_Checked(object sender, RoutedEventArgs e)
        {
            viewModel.startupPsm(viewModel);
            viewModel.GetNodePsm();
            viewModel.ClearObservableCollection();
            viewModel.ClearDictionary();
            viewModel.AddUserControl(true, false);
            viewModel.SavePowerCalculationViewModel(viewModel);
            // StartInfo
            viewModel.StartInfoPsm();
        }

        private void PSM_UnChecked(object sender, RoutedEventArgs e)
        {
            // GetnNode
            viewModel.GetNode();
            // Clear ObservableCollections
            viewModel.ClearObservableCollection();
            // Clear Dictionary after User Extension View Used
            viewModel.ClearDictionary();
            // AddUsercontrol
            viewModel.AddUserControl(true, false);
            viewModel.SavePowerCalculationViewModel(viewModel);
            // StartInfo
            viewModel.StartInfo();

        }

        private void PSM6Ex_Checked(object sender, RoutedEventArgs e)
        {
            // Differs from PSM_Checked only in calling startupPsm6Ex instead of startupPsm.
            viewModel.startupPsm6Ex(viewModel);
            viewModel.GetNodePsm();
            viewModel.ClearObservableCollection();
            viewModel.ClearDictionary();
            viewModel.AddUserControl(true, false);
            viewModel.SavePowerCalculationViewModel(viewModel);
            // StartInfo
            viewModel.StartInfoPsm();
        }
    }
}
