/*
 * Code-behind for a control that picks an extension and how many of its modules to use, and
 * reports each change to the shared power calculator view model. Choosing an extension loads the
 * extension table and the shared view model, then refills the number combobox with 1 up to that
 * extension's module maximum. Choosing a number sends only the difference from the previous
 * number, with the extension's bus power, so counts are adjusted step by step.
 * Extension_SelectionChanged has to run first, because it sets the view model and extension that
 * the number handler uses.
 */
using CalsaNix.Model;
using CalsaNix.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace CalsaNix.View
{
    /// <summary>
    /// Interaction logic for ExtensionView.xaml
    /// </summary>
    public partial class ExtensionView : UserControl
    {
        int maxmodule;
        int modulecount;
        bool nextrowadded = false;
        /// <summary>
        /// Starts at 0, so the first number chosen is counted in full; after that it holds the last
        /// choice, so later choices send only the difference.
        /// </summary>
        int oldchosennumber;
        int chosenmodulenumber;
        string chosenextension;
        Dictionary<string, Extensions> extensionInfo = new Dictionary<string, Extensions>();
        private CalsaNix.ViewModel.ExtensionViewModel extensionViewModel;
        private CalsaNix.ViewModel.PowerCalculatorViewModel powerCalculationViewModel;
        create_extension_dictionary CreateExtensionDictionary = new create_extension_dictionary();
        public ExtensionView()
        {
            InitializeComponent();
        }

        // Extension Combobox valuechanged chosen
        private void Extension_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A NullReferenceException from any step, such as a null SelectedValue, ends the
            // handler with no further steps.
            try
            {

                extensionInfo = PowerCalculatorViewModel.getextensions;
                extensionViewModel = new CalsaNix.ViewModel.ExtensionViewModel(false, false, extensionInfo);
                powerCalculationViewModel = SaveandGetViewModel.powerCalculationViewModel;
                // Clear Combobox Item each time a new extension is chosen, before chosenextension
                // changes, so the old count is taken off at the old extension's power.
                Number.Items.Clear();
                // Choose Extensions
                chosenextension = Extension.SelectedValue.ToString();
                powerCalculationViewModel.UsedExtenions(chosenextension);
                // Knowing extension and knowing how much modules are maximal. defining combobox item count
                maxmodule = extensionInfo[chosenextension].Maxmoduleonnode;
                // An extension with Maxmoduleonnode 3 gives items 1, 2 and 3; a maximum of 0
                // leaves the list empty.
                for (int j = 0; j < maxmodule; j++)
                {
                    Number.Items.Add(j + 1);
                }
                Number.IsEnabled = true;
            }
            catch (NullReferenceException)
            {
               
            }

        }


        // Number of Combobox valuechanged chosen
        private void Number_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Convert.ToUInt16 turns a null SelectedValue, as after the items are cleared, into 0,
            // so all modules chosen before are taken off.
            chosenmodulenumber = Convert.ToUInt16(Number.SelectedValue);
            if (oldchosennumber <= chosenmodulenumber)
            {
                // Both branches give the same signed difference: going from 2 to 5 sends 3, then
                // going from 5 to 1 sends -4.
                modulecount = (chosenmodulenumber - oldchosennumber);

            }
            else if (oldchosennumber > chosenmodulenumber)
            {
                modulecount = (chosenmodulenumber - oldchosennumber);
            }

            oldchosennumber = chosenmodulenumber;

            powerCalculationViewModel.ReceiveExtensions(extensionInfo);
            powerCalculationViewModel.ListViewInfo(extensionInfo[chosenextension].Powerextbus_mw, modulecount);
            // AddUserControl runs only on this control's first number choice; later choices only
            // adjust the counts.
            if (!nextrowadded)
            {
                powerCalculationViewModel.AddUserControl(true, false);
            }

            nextrowadded = true;
        }
    }
}
