/*
 * View model for the extension chooser: two enable flags plus an observable list of extension
 * names taken from the keys of the dictionary passed in. Each setter raises PropertyChanged with
 * its own property name, so bound controls refresh.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CalsaNix.Model;

namespace CalsaNix.ViewModel
{
    public class ExtensionViewModel : BaseViewModel
    {
       
        private bool isenabled;
        private bool isenabled_number;
        private List<string> extensions = new List<string>();
        private ObservableCollection<string> source = new ObservableCollection<string>();
        private Dictionary<string, Extensions> extensionsdictionary = new Dictionary<string, Extensions>();

        public ExtensionViewModel(bool isenabled, bool isenablednumber, Dictionary<string, Extensions> ext)
        {
            this.isenabled = isenabled;
            this.isenabled_number = isenablednumber;
            this.extensions = ext.Keys.ToList();
            // Adds one entry for each key, in the dictionary's key order; an empty dictionary
            // leaves Source empty.
            for(int i=0;i<ext.Count;i++)
            {
                Source.Add(extensions[i]);
            }
            
            
        }

        public bool Isenabled
        {
            get { return isenabled; }
            set
            {
                isenabled = value;
                RaisePropertyChanged("Isenabled");
            }
        }

        public bool Isenabled_Number
        {
            get { return isenabled_number; }
            set
            {
                isenabled_number = value;
                RaisePropertyChanged("Isenabled_Number");
            }
        }



        public ObservableCollection<string> Source
        {
            get
            {
                return source;
            }
            // Replacing the whole collection raises Source, while items added to the existing
            // collection notify through ObservableCollection itself.
            set
            {
                source = value;
                RaisePropertyChanged("Source");
            }

            
        }
    }
}
