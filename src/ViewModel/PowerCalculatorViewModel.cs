using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CalsaNix.Model;

namespace CalsaNix.ViewModel
{
    /// <summary>
    /// Joins PowerCalculatorView to the node and module data: the node list, the extension rows,
    /// the used and remaining modules and power, and the warnings.
    /// </summary>
    public class PowerCalculatorViewModel : BaseViewModel
    {
        /// <summary>
        /// The current node, plain or with a power supply module. Static, so that getextensions
        /// can read it for the extension rows.
        /// </summary>
        private static Nodes node;
        private FillNode selectednode;
        private bool warnmodule;
        private bool warnpower;
        private string overlimitmodules = "";
        private Dictionary<string, Nodes> nodes = new Dictionary<string, Nodes>();
        private Dictionary<string, Nodes> nodespsm = new Dictionary<string, Nodes>();
        private List<string> usedextensions = new List<string>();
        private Dictionary<string, Extensions> receivedextensions = new Dictionary<string, Extensions>();
        private ObservableCollection<FillNode> nodelist = new ObservableCollection<FillNode>();
        private ObservableCollection<ExtensionViewModel> usercontrols = new ObservableCollection<ExtensionViewModel>();
        private ObservableCollection<FillListViewViewModel> listviewitems = new ObservableCollection<FillListViewViewModel>();

        public ObservableCollection<FillNode> NodeList
        {
            get { return nodelist; }
        }

        public ObservableCollection<ExtensionViewModel> UserControls
        {
            get { return usercontrols; }
        }

        public ObservableCollection<FillListViewViewModel> ListViewItems
        {
            get { return listviewitems; }
        }

        public FillNode SelectedNode
        {
            get { return selectednode; }
            set
            {
                selectednode = value;
                RaisePropertyChanged("SelectedNode");
            }
        }

        public bool WarnModule
        {
            get { return warnmodule; }
            set
            {
                warnmodule = value;
                RaisePropertyChanged("WarnModule");
            }
        }

        public bool WarnPower
        {
            get { return warnpower; }
            set
            {
                warnpower = value;
                RaisePropertyChanged("WarnPower");
            }
        }

        public string OverLimitModules
        {
            get { return overlimitmodules; }
            set
            {
                overlimitmodules = value;
                RaisePropertyChanged("OverLimitModules");
            }
        }

        /// <summary>
        /// The extension modules of the current node, read anew each time: a create_extension_dictionary
        /// adds to its map over calls, so each read takes a new one.
        /// </summary>
        public static Dictionary<string, Extensions> getextensions
        {
            get
            {
                if (node == null)
                {
                    return new Dictionary<string, Extensions>();
                }
                return new create_extension_dictionary().CreateExtensionDictionary(node.Name);
            }
        }

        public void startup(PowerCalculatorViewModel pcvm)
        {
            new Startup().startup(pcvm);
        }

        public void startupPsm(PowerCalculatorViewModel pcvm)
        {
            new StartupPsm12Ex().Startup(pcvm);
        }

        public void startupPsm6Ex(PowerCalculatorViewModel pcvm)
        {
            new StartupPsm6Ex().Startup(pcvm);
        }

        public void AddNodes(string name, Nodes node)
        {
            nodes.Add(name, node);
            NodeList.Add(new FillNode(name));
        }

        /// <summary>
        /// Each tick of a PSM box loads its section again, so a later node of the same name
        /// replaces the earlier one.
        /// </summary>
        public void AddnodesPsm(string name, Nodes node)
        {
            nodespsm[name] = node;
        }

        public void GetNode()
        {
            if (SelectedNode != null)
            {
                node = nodes[SelectedNode.Node];
            }
        }

        public void GetNodePsm()
        {
            if (SelectedNode != null)
            {
                node = nodespsm[SelectedNode.Node];
            }
        }

        public void ClearObservableCollection()
        {
            UserControls.Clear();
            ListViewItems.Clear();
            WarnModule = false;
            WarnPower = false;
            OverLimitModules = "";
        }

        public void ClearDictionary()
        {
            usedextensions.Clear();
            receivedextensions = new Dictionary<string, Extensions>();
        }

        /// <summary>
        /// Adds an extension row that offers the current node's modules less the types already used.
        /// </summary>
        public void AddUserControl(bool isenabled, bool isenablednumber)
        {
            Dictionary<string, Extensions> unused = getextensions.Where(e => !usedextensions.Contains(e.Key)).ToDictionary(e => e.Key, e => e.Value);
            UserControls.Add(new ExtensionViewModel(isenabled, isenablednumber, unused));
        }

        public void SavePowerCalculationViewModel(PowerCalculatorViewModel vm)
        {
            SaveandGetViewModel.powerCalculationViewModel = vm;
        }

        public void StartInfo()
        {
            if (SelectedNode != null)
            {
                ListViewItems.Add(new FillListViewViewModel(node.Maxmodulecount, 0, node.Maxpowerextbus_mw, 0));
            }
        }

        /// <summary>
        /// GetNodePsm has made the PSM node the current one, so its row is built like the plain one.
        /// </summary>
        public void StartInfoPsm()
        {
            StartInfo();
        }

        public void UsedExtenions(string name)
        {
            usedextensions.Add(name);
        }

        public void ReceiveExtensions(Dictionary<string, Extensions> dictionary)
        {
            receivedextensions = dictionary;
        }

        /// <summary>
        /// modulecount is the change of a row's count and can be negative, so the totals are
        /// adjusted rather than recalculated.
        /// </summary>
        public void ListViewInfo(int power_mw, int modulecount)
        {
            foreach (FillListViewViewModel item in ListViewItems)
            {
                item.ModuleCount += modulecount;
                item.RemModule -= modulecount;
                item.PowerCount += power_mw * modulecount;
                item.Rempower -= power_mw * modulecount;
                WarnModule = item.RemModule < 0;
                WarnPower = item.Rempower < 0;
                OverLimitModules = string.Join(", ", Extensions.SearchOverLimiteModules(receivedextensions, item.Rempower));
            }
        }
    }
}
