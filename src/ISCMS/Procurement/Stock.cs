using System.Windows.Forms;

using ISCMS.DataAccess;
using ISCMS.Main;

namespace ISCMS.Procurement
{
    /// <summary>
    /// Summary description for Stock.
    /// </summary>
    public class Stock : BaseVisibility
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;




        /// <summary>
        /// Stock adds no controls of its own to BaseVisibility. Its components container exists
        /// only so Dispose has something to release.
        /// </summary>
        public Stock() : base(false,0,0)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

          
            
        }


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is released only on explicit disposal, not on the finalizer path where
            // disposing is false.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

      
    }
}
