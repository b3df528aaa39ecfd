using System.Windows.Forms;

namespace UnitedUI
{
    partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
        }
    }
}
