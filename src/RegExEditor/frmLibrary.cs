/*
 * Loads the library through RegExLibraryBEM when the form's Load event fires. It lists each
 * entry's name in array order, so a list index is also an index into the library array. OK starts
 * disabled and is enabled only while an entry is selected. After the dialog returns OK, the caller
 * reads the choice from SelectedRegEx.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RegExEditor
{
	/// <summary>
	/// Lists the entries of the library file by name; OK hands the chosen one back through
	/// SelectedRegEx.
	/// </summary>
	public class frmLibrary : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lstRegEx;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// This stays null until frmLibrary_Load runs, and SelectedRegEx reads through it.
		/// </summary>
		private RegExLibrary _library;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmLibrary()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The entry chosen in the list.
		/// </summary>
		public RegEx SelectedRegEx
		{
			get
			{
				// This relies on list positions matching array positions. Read it only after OK,
				// which needs a selection; with nothing chosen, SelectedIndex is -1.
				return this._library.regEx[this.lstRegEx.SelectedIndex];
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.lstRegEx = new System.Windows.Forms.ListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstRegEx
			// 
			this.lstRegEx.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.lstRegEx.Location = new System.Drawing.Point(8, 8);
			this.lstRegEx.Name = "lstRegEx";
			this.lstRegEx.Size = new System.Drawing.Size(304, 212);
			this.lstRegEx.TabIndex = 0;
			this.lstRegEx.SelectedIndexChanged += new System.EventHandler(this.lstRegEx_SelectedIndexChanged);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(187)), ((System.Byte)(91)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.ForeColor = System.Drawing.Color.Black;
			this.btnOK.Location = new System.Drawing.Point(162, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(187)), ((System.Byte)(91)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCancel.Location = new System.Drawing.Point(240, 232);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// frmLibrary
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(245)), ((System.Byte)(238)), ((System.Byte)(214)));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 264);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lstRegEx);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(240, 200);
			this.Name = "frmLibrary";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open From Library";
			this.Load += new System.EventHandler(this.frmLibrary_Load);
			this.ResumeLayout(false);

		}

		private void frmLibrary_Load(object sender, System.EventArgs e)
		{
			RegExLibraryBEM BEM = new RegExLibraryBEM();
			// Reads the library afresh each time the form loads.
			this._library = BEM.GetLibrary();

			// An empty library leaves regEx null, and the list empty.
			if(this._library.regEx != null)
			{
				foreach(RegEx regEx in this._library.regEx)
					this.lstRegEx.Items.Add(regEx.name);
			}
		}

		private void lstRegEx_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// OK is possible only once an entry is chosen.
			this.btnOK.Enabled = (this.lstRegEx.SelectedIndex >= 0);
		}
	}
}
