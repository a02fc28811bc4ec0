/*
 * Base class giving subclasses OnPropertyChanged, which raises PropertyChanged for a named
 * property.
 */
using System.ComponentModel;

namespace LorriVo.Model_Online
{
    public class BaseModel : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;
        protected internal virtual void OnPropertyChanged(string propertyName)
        {
            // Nothing is raised when no handler is subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
