/*
 * Gives view models a PropertyChanged event and a helper that raises it by property name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace FentaLia.ViewModels
{
    public class BaseViewModel: INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string  propertyName)
        {
            // When no handler is subscribed, nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
