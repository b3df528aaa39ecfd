using System.Windows.Forms;

namespace UnitedUI
{
    partial class FormChangeMonInterval : Form
    {
        public FormChangeMonInterval()
        {
            InitializeComponent();
        }
    }
}
