using System.Windows.Forms;

namespace velleTo
{
    /// <summary>
    /// The header row over TableMonitorUI's columns, with the same widths.
    /// </summary>
    public partial class HeaderMonitorUI : UserControl
    {
        public HeaderMonitorUI()
        {
            InitializeComponent();
        }
    }
}
