/*
 * A data holder for a tool's name and one more string that supports change notification, but its
 * auto-properties never raise the event themselves; only OnPropertyChanged does.
 */
namespace quarovia.UC_Control
{
    public class ToolTipMessage : System.ComponentModel.INotifyPropertyChanged
    {
        public string ToolName { get; set; }
        public string ToolGuiGe { get; set; }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips raising when no handler is attached.
        /// </summary>
        protected internal virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
