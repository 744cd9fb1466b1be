/*
 * Provides a base user control for screens that are shown one at a time inside a main form's
 * panel. Subclasses call SetReadOnlyProcess to switch their input controls between editable and
 * read-only looks, and UnBindControl to drop data bindings from those controls. Both methods walk
 * one container's direct children and pick controls by testing the runtime type name as a
 * substring. LoadForm swaps the panel content for a given control and focuses it. KeyUpEvent is
 * the hook that subclasses override for key handling.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Data.SqlClient;
using Hasan;

namespace ISCMS.Main
{
    /// <summary>
    /// Summary description for BaseControl.
    /// </summary>
    public class BaseControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Static, so one thread reference is shared by every BaseControl instance and subclass.
        /// </summary>
        public static System.Threading.Thread loadingThread;
        public int STATE = 1;
        public int isFormDispaly = 1;
        public Guid currentGuid = Guid.Empty;   //关键 : 指向当前修改记录
        public Guid lastGuid = Guid.Empty;      //备用 : 指向的最近一次修改的记录

        public BaseControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The disposing flag is false on the finalizer path, where managed components must not
            // be touched; the null check covers the case where InitializeComponent never ran.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        /// <summary>
        /// 设置一个窗体的Readonly方法
        /// </summary>
        /// <param name="C"></param>
        /// <param name="b"></param>
        public void SetReadOnlyProcess(System.Windows.Forms.Control C, bool b)
        {
            string k = "";
            // Only direct children are visited; controls nested inside a GroupBox or Panel are
            // reached only if the caller passes that container as well.
            foreach (System.Windows.Forms.Control c2 in C.Controls)
            {
                // The full type name, for example "System.Windows.Forms.TextBox", is matched by
                // substring in the tests below.
                k = c2.GetType().ToString();
                // There is no leading dot here, so any type name containing CheckBox matches;
                // CheckedListBox does not, because "CheckedListBox" does not contain "CheckBox".
                if (k.IndexOf("CheckBox") >= 0)
                {
                    CheckBox n = (CheckBox)c2;
                    n.Enabled = b;
                }
                // The leading dot keeps RichTextBox and MaskedTextBox out, since their names do
                // not contain ".TextBox".
                if (k.IndexOf(".TextBox") >= 0)
                {
                    TextBox n = (TextBox)c2;
                    // When b is true the control is editable with a white background. When it is
                    // false the control is read-only with a Gainsboro background. The branches
                    // below follow the same convention.
                    if (b == true)
                    {
                        n.ReadOnly = false;
                        n.BackColor = Color.White;
                    }
                    else
                    {
                        n.ReadOnly = true;
                        n.BackColor = Color.Gainsboro;
                    }
                }
                if (k.IndexOf("ComboBox") >= 0)
                {
                    ComboBox n = (ComboBox)c2;
                    if (b == true)
                    {
                        // In its editable state the combo box uses DropDownList, so the user can
                        // only pick listed items and cannot type free text.
                        n.DropDownStyle = ComboBoxStyle.DropDownList;
                        n.Enabled = true;
                        n.BackColor = Color.White;
                        n.ForeColor = Color.Black;
                    }
                    else
                    {
                        // In its read-only state the combo box switches to the Simple style and is
                        // also disabled, so the list cannot be changed.
                        n.DropDownStyle = ComboBoxStyle.Simple;
                        n.Enabled = false;
                        n.BackColor = Color.Gainsboro;
                        n.ForeColor = Color.Black;
                    }
                }
                if (k.IndexOf(".RadioButton") >= 0)
                {
                    RadioButton n = (RadioButton)c2;
                    n.Enabled = b;                    
                }
                if (k.IndexOf(".Button") >= 0) { }
                if (k.IndexOf(".DateTimePicker") >= 0)
                {
                    DateTimePicker n = (DateTimePicker)c2;
                    n.Enabled = b;
                    if (b == true)
                        n.BackColor = Color.White;
                    else
                        n.BackColor = Color.Gainsboro;
                }
                if (k.IndexOf(".CheckedListBox") >= 0)
                {
                    CheckedListBox n = (CheckedListBox)c2;
                    if (b == true)
                    {
                        n.Enabled = true;
                        n.BackColor = Color.White;
                    }
                    else
                    {
                        n.Enabled = false;
                        n.BackColor = Color.Gainsboro;
                    }
                }
                // ".ListBox" does not occur in "System.Windows.Forms.CheckedListBox", so a checked
                // list box is styled only once, by the branch above.
                if (k.IndexOf(".ListBox") >= 0)
                {
                    ListBox n = (ListBox)c2;
                    if (b == true)
                    {
                        n.Enabled = true;
                        n.BackColor = Color.White;
                    }
                    else
                    {
                        n.Enabled = false;
                        n.BackColor = Color.Gainsboro;
                    }
                }
                if (k.IndexOf(".NumericUpDown") >= 0)
                {
                    NumericUpDown n = (NumericUpDown)c2;
                }
                if (k.IndexOf(".GroupBox") >= 0)
                {
                    GroupBox n = (GroupBox)c2;
                    
                }
            }
        }

        /// <summary>
        /// UnBinding
        /// </summary>
        /// <param name="C"></param>
        /// <param name="b"></param>
        public void UnBindControl(System.Windows.Forms.Control C, bool b)
        {
            string k = "";
            // Like SetReadOnlyProcess, this walks only the direct children of C and matches them
            // by type-name substring.
            foreach (System.Windows.Forms.Control c2 in C.Controls)
            {
                k = c2.GetType().ToString();
                if (k.IndexOf("CheckBox") >= 0)
                {
                    CheckBox n = (CheckBox)c2;
                    // Only the binding at index 0 is removed, so a control with several bindings
                    // keeps the others. The count check avoids an out-of-range error on controls
                    // that have no binding.
                    if (n.DataBindings.Count > 0)
                        n.DataBindings.RemoveAt(0);
                }
                if (k.IndexOf(".TextBox") >= 0)
                {
                    TextBox n = (TextBox)c2;
                    if (n.DataBindings.Count > 0)
                        n.DataBindings.RemoveAt(0);
                }
                if (k.IndexOf("ComboBox") >= 0)
                {
                    ComboBox n = (ComboBox)c2;
                    if (n.DataBindings.Count > 0)
                        n.DataBindings.RemoveAt(0);
                }
                if (k.IndexOf(".RadioButton") >= 0)
                {
                    RadioButton n = (RadioButton)c2;
                    if (n.DataBindings.Count > 0)
                        n.DataBindings.RemoveAt(0);
                }
                if (k.IndexOf(".Button") >= 0) { }
                if (k.IndexOf(".DateTimePicker") >= 0)
                {
                    DateTimePicker n = (DateTimePicker)c2;
                    if (n.DataBindings.Count > 0)
                        n.DataBindings.RemoveAt(0);
                }
                // Labels are unbound here, though SetReadOnlyProcess leaves them alone. LinkLabel
                // does not match, because ".LinkLabel" does not contain ".Label".
                if (k.IndexOf(".Label") >= 0)
                {
                    Label n = (Label)c2;
                    if (n.DataBindings.Count > 0)
                        n.DataBindings.RemoveAt(0);
                }
            }
        }

        public void startLoadingDialog()
        {
        }


        public void stopLoadingDialog()
        {
            ;
        }

        public void setLoading()
        {
        }

        protected void LoadForm(MainForm mF, BaseControl baseClass)
        {
            // Clearing first leaves the new control alone at index 0, which the Focus call relies
            // on. Clear only detaches the old controls and does not dispose them.
            mF.mainPanel.Controls.Clear();
            mF.mainPanel.Controls.Add(baseClass);
            mF.mainPanel.Controls[0].Focus();
        }

        /// <summary>
        /// This is a virtual method with an empty body; subclasses override it to handle key
        /// releases, and the base does nothing.
        /// </summary>
        public virtual void KeyUpEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

    }
}
