/*
 * Base class that lets derived view data raise INotifyPropertyChanged notifications through one
 * overridable helper.
 */
using System.ComponentModel;

namespace LorriVo
{
    public class BaseModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected internal virtual void OnPropertyChanged(string propertyName)
        {
            // With no handlers attached, the event field is null, so this check skips raising the
            // event.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
