/*
 * Confirmation dialog that puts the video name into the label's {0} placeholder; only Delete
 * returns OK, while Cancel, Escape and Enter return Cancel.
 */
using System.Windows.Forms;

namespace RecordIt.Forms
{
    public partial class ConfirmDeleteForm : Form
    {
        public ConfirmDeleteForm()
        {
            InitializeComponent();
        }

        public ConfirmDeleteForm(string video) : this()
        {
            lblVideo.Text = string.Format(lblVideo.Text, video);

            cmdDelete.Click += (sender, e) =>
            {
                this.DialogResult = DialogResult.OK;
            };
        }
    }
}
