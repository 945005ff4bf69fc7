using System;
using System.Windows.Forms;

namespace AnimationEditor
{
    /// <summary>
    /// Asks for one line of text; strText holds it once OK is pressed.
    /// </summary>
    public partial class StringInput : Form
    {
        public string strText = "";

        public StringInput()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            strText = tb_text.Text;
        }
    }
}
