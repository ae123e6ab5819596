using System.ComponentModel;

namespace CalsaNix.ViewModel
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for the bindings of the views.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
