using System.ComponentModel;

namespace VelvaVo.Core.ViewModels
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for a named property.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
