using System.Windows.Forms;

namespace UnitedUI
{
    partial class FormLogin : Form
    {
        public FormLogin()
        {
            InitializeComponent();
        }
    }
}
