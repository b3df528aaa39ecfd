using System.Windows.Forms;

namespace UnitedUI
{
    partial class FormChangeI2cSpeed : Form
    {
        public FormChangeI2cSpeed()
        {
            InitializeComponent();
        }
    }
}
