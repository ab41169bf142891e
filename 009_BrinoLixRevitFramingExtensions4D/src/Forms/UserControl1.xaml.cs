/*
 * Code-behind for a WPF Window that exposes one bindable EndType property, defaulting to
 * FrameEndType._0Y2X and raising PropertyChanged on every set.
 */
using BrinoLix.Revit.FramingExtensions4D.FramingJoins;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace BrinoLix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Логика взаимодействия для UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window , INotifyPropertyChanged
    {

    

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // The handler is copied to a local so the null check and the call use the same
            // delegate.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private FrameEndType _endType = FrameEndType._0Y2X;

        public FrameEndType EndType
        {
            get { return _endType; }
            // Notification is raised on every assignment, even when the value is unchanged.
            set { _endType = value; RaisePropertyChanged("EndType"); }
        }

        public UserControl1()
        {
            InitializeComponent();
        }
    }
}
