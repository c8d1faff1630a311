/*
 * Base form that other forms inherit for shared dialog helpers: modal message boxes, yes/no
 * prompts and a timed toast, plus a SelectionMode value for subclasses. The helpers open
 * XtraMessageBox or FrmDialog modally. Only the prompt variants return the dialog's ShowDialog
 * result; the rest discard it.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using EvveRen.Dialogs;
using System.Windows.Forms;

namespace GalvaNo.DevExpressBase
{
    public partial class JJDevBaseForm : XtraForm
    {
        /// <summary>
        /// ShowList, SelectOne and SelectList each have a distinct value, so SelectionMode can tell them apart.
        /// </summary>
        public const short ShowList = 0;
        public const short SelectOne = 1;
        public const short SelectList = 2;

        /// <summary>
        /// Meant to hold one of the three constants above, but nothing here checks it, so any short
        /// can be stored.
        /// </summary>
        public short SelectionMode { get; set; }


        public JJDevBaseForm()
        {
            InitializeComponent();
        }
        public void MyMessageBox(string title, string message, MessageBoxButtons boxButtons)
        {
            XtraMessageBox.Show(message, title, boxButtons);
        }
        /// <summary>
        /// Unlike the three-argument overload, this one goes through FrmDialog with a fixed title
        /// and button code 1, exactly like PMessageBox(string).
        /// </summary>
        public void MyMessageBox(string message)
        {
            FrmDialog frm = new(title: "توجه", message: message, 1);
            frm.ShowDialog();
        }


        /// <summary>
        /// ShowDialog blocks the caller until the toast closes; interval is passed to FrmToast and
        /// defaults to 1500.
        /// </summary>
        public void Toast(string message, int interval = 1500)
        {
            FrmToast frm = new FrmToast(message, interval);
            frm.ShowDialog();
        }

        public void PMessageBox(string title, string message)
        {
            FrmDialog frm = new(title: title, message: message, 1);
            frm.ShowDialog();

        }

  

        public void PMessageBox(string message)
        {
            FrmDialog frm = new(title: "توجه", message: message, 1);
            frm.ShowDialog();

        }
        public DialogResult PMessageBoxYesNo(string message)
        {
            FrmDialog frm = new(title: "توجه", message: message, (int)FrmDialog.btnenum.YesNo);
            return frm.ShowDialog();


        }
        public DialogResult PMessageBoxYesNoOk(string message)
        {
            FrmDialog frm = new(title: "توجه", message: message, (int)FrmDialog.btnenum.YesNoOk);
            DialogResult diagResult = frm.ShowDialog();
            return diagResult;
        }



    }
}
