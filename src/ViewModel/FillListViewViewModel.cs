/*
 * Holds one row of counts for the list view: remaining modules, module count, remaining power and
 * power count. Each setter raises PropertyChanged with the exact property name, including the
 * lower-case p in Rempower, so renaming a property means changing its string as well.
 */
namespace CalsaNix.ViewModel
{
    public class FillListViewViewModel : BaseViewModel
    {

        private int remModule;
        private int modulecnt;
        private int remPower;
        private int powercnt;


        /// <summary>
        /// The constructor sets the fields directly, so no change events fire for the starting
        /// values.
        /// </summary>
        public FillListViewViewModel(int remModule, int modulecnt, int remPower, int powercnt)
        {
            this.remModule = remModule;
            this.modulecnt = modulecnt;
            this.remPower = remPower;
            this.powercnt = powercnt;

        }

        public int RemModule
        {
            get { return remModule; }
            set
            {
                remModule = value;
                RaisePropertyChanged("RemModule");
            }
        }

        public int ModuleCount
        {
            get { return modulecnt; }
            set
            {
                modulecnt = value;
                RaisePropertyChanged("ModuleCount");
            }
        }


        public int Rempower
        {
            get { return remPower; }
            set
            {
                remPower = value;
                RaisePropertyChanged("Rempower");
            }
        }


        public int PowerCount
        {
            get { return powercnt; }
            set
            {
                powercnt = value;
                RaisePropertyChanged("PowerCount");
            }
        }
    }
}
