using System.ComponentModel;

using ISCMS.Main;


namespace ISCMS.Invoice.Control
{
	public class SalesItem : Item
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public SalesItem()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Docking to the top stretches each item to the parent's width and stacks sibling
			// items vertically.
			this.Dock = System.Windows.Forms.DockStyle.Top;
			SetToolTip();
		}
		private void SetToolTip()
		{
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose call, not from the
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Item
			// 
			this.Name = "Item";
			this.Size = new System.Drawing.Size(655, 23);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
