/*
 * Hosts a Windows Forms window for trying regular expressions against a block of text. Each of the
 * three query buttons builds a Regex from the pattern box and the option check boxes through
 * getRegExOptions, runs it over the test text, and writes the outcome into the result area. That
 * area holds a text box and a read-only grid in the same spot, and only one is shown at a time. A
 * context menu shared by the pattern and replacement boxes offers editing commands and copying the
 * selection as an escaped C# or VB string literal. Patterns are opened from a library and written
 * back to it, and the entry last opened is kept in _loadedRegEx so a later save knows which named
 * entry to overwrite.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Data;

namespace RegExEditor
{
	public class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtRegEx;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtReplace;
		private System.Windows.Forms.TextBox txtTestText;
		private System.Windows.Forms.Button btnIsMatch;
		private System.Windows.Forms.CheckBox cbIgnoreCase;
		private System.Windows.Forms.Button btnReplace;
		private System.Windows.Forms.Button btnMatches;
		private System.Windows.Forms.TextBox txtResult;
		private System.Windows.Forms.CheckBox cbCompiled;
		private System.Windows.Forms.CheckBox cbCultureInvariant;
		private System.Windows.Forms.CheckBox cbIgnoreWhiteSpace;
		private System.Windows.Forms.CheckBox cbECMAScript;
		private System.Windows.Forms.CheckBox cbExplicitCapture;
		private System.Windows.Forms.CheckBox cbMultiline;
		private System.Windows.Forms.CheckBox cbRightToLeft;
		private System.Windows.Forms.CheckBox cbSingleLine;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox cbMatchResultsAsGrid;
		private System.Windows.Forms.DataGrid grdResult;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem FileMenu;
		private System.Windows.Forms.MenuItem FileExitMenu;
		private System.Windows.Forms.MenuItem LibraryMenu;
		private System.Windows.Forms.MenuItem LibraryBrowseMenu;
		private System.Windows.Forms.MenuItem LibrarySaveMenu;
		private System.Windows.Forms.MenuItem LibrarySaveAsMenu;
		private System.Windows.Forms.MenuItem HelpMenu;
		private System.Windows.Forms.MenuItem HelpAboutMenu;
		private System.Windows.Forms.MenuItem EditMenu;
		private System.Windows.Forms.MenuItem EditCopyRegexMenu;
		private System.Windows.Forms.MenuItem EditCopyRegExCSMenu;
		private System.Windows.Forms.ContextMenu regExPopupMenu;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem RegExPopCopyCSMenu;
		private System.Windows.Forms.MenuItem RegExPopCopyVBMenu;
		private System.Windows.Forms.MenuItem RegExPopUndoMenu;
		private System.Windows.Forms.MenuItem RegExPopCutMenu;
		private System.Windows.Forms.MenuItem RegExPopCopyMenu;
		private System.Windows.Forms.MenuItem RegExPopPasteMenu;
		private System.Windows.Forms.MenuItem RegExPopSelectAllMenu;
		private System.Windows.Forms.MenuItem RegExPopDeleteMenu;
		private System.Windows.Forms.MenuItem EditCopyRegExVBMenu;
		private System.Windows.Forms.MenuItem FileOpenTestMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem FileSaveResultsAsMenu;
		private System.Windows.Forms.MenuItem FileLoadTestFromUrlMenu;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.MenuItem HelpFeedbackMenu;
		/// <summary>
		/// Library entry last opened through the Library menu; null until then. LibraryMenu_Select
		/// enables Save To Library only when this is set, and LibrarySaveMenu_Click writes the
		/// current pattern into it.
		/// </summary>
		private RegEx _loadedRegEx;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		/// <summary>
		/// Builds and lays out every control. regExPopupMenu is attached to both txtRegEx and
		/// txtReplace, so its handlers find their target through SourceControl rather than a fixed
		/// field. grdResult and txtResult have the same location and size, and the grid starts
		/// hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbMatchResultsAsGrid = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbSingleLine = new System.Windows.Forms.CheckBox();
			this.cbRightToLeft = new System.Windows.Forms.CheckBox();
			this.cbMultiline = new System.Windows.Forms.CheckBox();
			this.cbExplicitCapture = new System.Windows.Forms.CheckBox();
			this.cbECMAScript = new System.Windows.Forms.CheckBox();
			this.cbIgnoreWhiteSpace = new System.Windows.Forms.CheckBox();
			this.cbCultureInvariant = new System.Windows.Forms.CheckBox();
			this.cbCompiled = new System.Windows.Forms.CheckBox();
			this.cbIgnoreCase = new System.Windows.Forms.CheckBox();
			this.btnReplace = new System.Windows.Forms.Button();
			this.btnMatches = new System.Windows.Forms.Button();
			this.btnIsMatch = new System.Windows.Forms.Button();
			this.txtReplace = new System.Windows.Forms.TextBox();
			this.regExPopupMenu = new System.Windows.Forms.ContextMenu();
			this.RegExPopUndoMenu = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.RegExPopCutMenu = new System.Windows.Forms.MenuItem();
			this.RegExPopCopyMenu = new System.Windows.Forms.MenuItem();
			this.RegExPopCopyCSMenu = new System.Windows.Forms.MenuItem();
			this.RegExPopCopyVBMenu = new System.Windows.Forms.MenuItem();
			this.RegExPopPasteMenu = new System.Windows.Forms.MenuItem();
			this.RegExPopDeleteMenu = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.RegExPopSelectAllMenu = new System.Windows.Forms.MenuItem();
			this.label2 = new System.Windows.Forms.Label();
			this.txtRegEx = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtTestText = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.grdResult = new System.Windows.Forms.DataGrid();
			this.txtResult = new System.Windows.Forms.TextBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.FileMenu = new System.Windows.Forms.MenuItem();
			this.FileOpenTestMenu = new System.Windows.Forms.MenuItem();
			this.FileLoadTestFromUrlMenu = new System.Windows.Forms.MenuItem();
			this.FileSaveResultsAsMenu = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.FileExitMenu = new System.Windows.Forms.MenuItem();
			this.EditMenu = new System.Windows.Forms.MenuItem();
			this.EditCopyRegexMenu = new System.Windows.Forms.MenuItem();
			this.EditCopyRegExCSMenu = new System.Windows.Forms.MenuItem();
			this.EditCopyRegExVBMenu = new System.Windows.Forms.MenuItem();
			this.LibraryMenu = new System.Windows.Forms.MenuItem();
			this.LibraryBrowseMenu = new System.Windows.Forms.MenuItem();
			this.LibrarySaveMenu = new System.Windows.Forms.MenuItem();
			this.LibrarySaveAsMenu = new System.Windows.Forms.MenuItem();
			this.HelpMenu = new System.Windows.Forms.MenuItem();
			this.HelpFeedbackMenu = new System.Windows.Forms.MenuItem();
			this.HelpAboutMenu = new System.Windows.Forms.MenuItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdResult)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
				| System.Windows.Forms.AnchorStyles.Top);
			this.groupBox1.Controls.Add(this.cbMatchResultsAsGrid);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.cbSingleLine);
			this.groupBox1.Controls.Add(this.cbRightToLeft);
			this.groupBox1.Controls.Add(this.cbMultiline);
			this.groupBox1.Controls.Add(this.cbExplicitCapture);
			this.groupBox1.Controls.Add(this.cbECMAScript);
			this.groupBox1.Controls.Add(this.cbIgnoreWhiteSpace);
			this.groupBox1.Controls.Add(this.cbCultureInvariant);
			this.groupBox1.Controls.Add(this.cbCompiled);
			this.groupBox1.Controls.Add(this.cbIgnoreCase);
			this.groupBox1.Controls.Add(this.btnReplace);
			this.groupBox1.Controls.Add(this.btnMatches);
			this.groupBox1.Controls.Add(this.btnIsMatch);
			this.groupBox1.Controls.Add(this.txtReplace);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtRegEx);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 192);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 160);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Query";
			// 
			// cbMatchResultsAsGrid
			// 
			this.cbMatchResultsAsGrid.Checked = true;
			this.cbMatchResultsAsGrid.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbMatchResultsAsGrid.Location = new System.Drawing.Point(56, 120);
			this.cbMatchResultsAsGrid.Name = "cbMatchResultsAsGrid";
			this.cbMatchResultsAsGrid.Size = new System.Drawing.Size(168, 16);
			this.cbMatchResultsAsGrid.TabIndex = 17;
			this.cbMatchResultsAsGrid.Text = "Show match results as grid";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(46, 16);
			this.label3.TabIndex = 16;
			this.label3.Text = "Options:";
			// 
			// cbSingleLine
			// 
			this.cbSingleLine.Location = new System.Drawing.Point(336, 104);
			this.cbSingleLine.Name = "cbSingleLine";
			this.cbSingleLine.Size = new System.Drawing.Size(88, 16);
			this.cbSingleLine.TabIndex = 15;
			this.cbSingleLine.Text = "Singleline";
			// 
			// cbRightToLeft
			// 
			this.cbRightToLeft.Location = new System.Drawing.Point(176, 104);
			this.cbRightToLeft.Name = "cbRightToLeft";
			this.cbRightToLeft.Size = new System.Drawing.Size(88, 16);
			this.cbRightToLeft.TabIndex = 14;
			this.cbRightToLeft.Text = "Right To Left";
			// 
			// cbMultiline
			// 
			this.cbMultiline.Location = new System.Drawing.Point(56, 104);
			this.cbMultiline.Name = "cbMultiline";
			this.cbMultiline.Size = new System.Drawing.Size(88, 16);
			this.cbMultiline.TabIndex = 13;
			this.cbMultiline.Text = "Multiline";
			// 
			// cbExplicitCapture
			// 
			this.cbExplicitCapture.Location = new System.Drawing.Point(336, 72);
			this.cbExplicitCapture.Name = "cbExplicitCapture";
			this.cbExplicitCapture.Size = new System.Drawing.Size(104, 16);
			this.cbExplicitCapture.TabIndex = 12;
			this.cbExplicitCapture.Text = "Explicit Capture";
			// 
			// cbECMAScript
			// 
			this.cbECMAScript.Location = new System.Drawing.Point(176, 88);
			this.cbECMAScript.Name = "cbECMAScript";
			this.cbECMAScript.Size = new System.Drawing.Size(88, 16);
			this.cbECMAScript.TabIndex = 11;
			this.cbECMAScript.Text = "ECMA Script";
			// 
			// cbIgnoreWhiteSpace
			// 
			this.cbIgnoreWhiteSpace.Location = new System.Drawing.Point(176, 72);
			this.cbIgnoreWhiteSpace.Name = "cbIgnoreWhiteSpace";
			this.cbIgnoreWhiteSpace.Size = new System.Drawing.Size(160, 16);
			this.cbIgnoreWhiteSpace.TabIndex = 10;
			this.cbIgnoreWhiteSpace.Text = "Ignore Pattern Whitespace";
			// 
			// cbCultureInvariant
			// 
			this.cbCultureInvariant.Location = new System.Drawing.Point(56, 88);
			this.cbCultureInvariant.Name = "cbCultureInvariant";
			this.cbCultureInvariant.Size = new System.Drawing.Size(112, 16);
			this.cbCultureInvariant.TabIndex = 9;
			this.cbCultureInvariant.Text = "Culture Invariant";
			// 
			// cbCompiled
			// 
			this.cbCompiled.Location = new System.Drawing.Point(336, 88);
			this.cbCompiled.Name = "cbCompiled";
			this.cbCompiled.Size = new System.Drawing.Size(72, 16);
			this.cbCompiled.TabIndex = 8;
			this.cbCompiled.Text = "Compiled";
			// 
			// cbIgnoreCase
			// 
			this.cbIgnoreCase.Location = new System.Drawing.Point(56, 72);
			this.cbIgnoreCase.Name = "cbIgnoreCase";
			this.cbIgnoreCase.Size = new System.Drawing.Size(88, 16);
			this.cbIgnoreCase.TabIndex = 4;
			this.cbIgnoreCase.Text = "Ignore Case";
			// 
			// btnReplace
			// 
			this.btnReplace.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnReplace.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(187)), ((System.Byte)(91)));
			this.btnReplace.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnReplace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnReplace.ForeColor = System.Drawing.Color.Black;
			this.btnReplace.Location = new System.Drawing.Point(376, 128);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(72, 24);
			this.btnReplace.TabIndex = 7;
			this.btnReplace.Text = "Replace";
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// btnMatches
			// 
			this.btnMatches.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnMatches.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(187)), ((System.Byte)(91)));
			this.btnMatches.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMatches.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMatches.ForeColor = System.Drawing.Color.Black;
			this.btnMatches.Location = new System.Drawing.Point(302, 128);
			this.btnMatches.Name = "btnMatches";
			this.btnMatches.Size = new System.Drawing.Size(72, 24);
			this.btnMatches.TabIndex = 6;
			this.btnMatches.Text = "Matches";
			this.btnMatches.Click += new System.EventHandler(this.btnMatches_Click);
			// 
			// btnIsMatch
			// 
			this.btnIsMatch.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnIsMatch.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(215)), ((System.Byte)(187)), ((System.Byte)(91)));
			this.btnIsMatch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnIsMatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnIsMatch.ForeColor = System.Drawing.Color.Black;
			this.btnIsMatch.Location = new System.Drawing.Point(228, 128);
			this.btnIsMatch.Name = "btnIsMatch";
			this.btnIsMatch.Size = new System.Drawing.Size(72, 24);
			this.btnIsMatch.TabIndex = 5;
			this.btnIsMatch.Text = "Is Match?";
			this.btnIsMatch.Click += new System.EventHandler(this.btnIsMatch_Click);
			// 
			// txtReplace
			// 
			this.txtReplace.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Top);
			this.txtReplace.ContextMenu = this.regExPopupMenu;
			this.txtReplace.Location = new System.Drawing.Point(56, 48);
			this.txtReplace.Name = "txtReplace";
			this.txtReplace.Size = new System.Drawing.Size(392, 20);
			this.txtReplace.TabIndex = 3;
			this.txtReplace.Text = "";
			// 
			// regExPopupMenu
			// 
			this.regExPopupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.RegExPopUndoMenu,
																							this.menuItem4,
																							this.RegExPopCutMenu,
																							this.RegExPopCopyMenu,
																							this.RegExPopCopyCSMenu,
																							this.RegExPopCopyVBMenu,
																							this.RegExPopPasteMenu,
																							this.RegExPopDeleteMenu,
																							this.menuItem9,
																							this.RegExPopSelectAllMenu});
			this.regExPopupMenu.Popup += new System.EventHandler(this.regExPopupMenu_Popup);
			// 
			// RegExPopUndoMenu
			// 
			this.RegExPopUndoMenu.Index = 0;
			this.RegExPopUndoMenu.Text = "&Undo";
			this.RegExPopUndoMenu.Click += new System.EventHandler(this.RegExPopUndoMenu_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "-";
			// 
			// RegExPopCutMenu
			// 
			this.RegExPopCutMenu.Index = 2;
			this.RegExPopCutMenu.Text = "Cu&t";
			this.RegExPopCutMenu.Click += new System.EventHandler(this.RegExPopCutMenu_Click);
			// 
			// RegExPopCopyMenu
			// 
			this.RegExPopCopyMenu.Index = 3;
			this.RegExPopCopyMenu.Text = "&Copy";
			this.RegExPopCopyMenu.Click += new System.EventHandler(this.RegExPopCopyMenu_Click);
			// 
			// RegExPopCopyCSMenu
			// 
			this.RegExPopCopyCSMenu.Index = 4;
			this.RegExPopCopyCSMenu.Text = "Copy as C&# ";
			this.RegExPopCopyCSMenu.Click += new System.EventHandler(this.RegExPopCopyCSMenu_Click);
			// 
			// RegExPopCopyVBMenu
			// 
			this.RegExPopCopyVBMenu.Index = 5;
			this.RegExPopCopyVBMenu.Text = "Copy as &VB";
			this.RegExPopCopyVBMenu.Click += new System.EventHandler(this.RegExPopCopyVBMenu_Click);
			// 
			// RegExPopPasteMenu
			// 
			this.RegExPopPasteMenu.Index = 6;
			this.RegExPopPasteMenu.Text = "&Paste";
			this.RegExPopPasteMenu.Click += new System.EventHandler(this.RegExPopPasteMenu_Click);
			// 
			// RegExPopDeleteMenu
			// 
			this.RegExPopDeleteMenu.Index = 7;
			this.RegExPopDeleteMenu.Text = "&Delete";
			this.RegExPopDeleteMenu.Click += new System.EventHandler(this.RegexPopDeleteMenu_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 8;
			this.menuItem9.Text = "-";
			// 
			// RegExPopSelectAllMenu
			// 
			this.RegExPopSelectAllMenu.Index = 9;
			this.RegExPopSelectAllMenu.Text = "Select &All";
			this.RegExPopSelectAllMenu.Click += new System.EventHandler(this.RegExPopSelectAllMenu_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Replace:";
			// 
			// txtRegEx
			// 
			this.txtRegEx.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Top);
			this.txtRegEx.ContextMenu = this.regExPopupMenu;
			this.txtRegEx.Location = new System.Drawing.Point(56, 24);
			this.txtRegEx.Name = "txtRegEx";
			this.txtRegEx.Size = new System.Drawing.Size(392, 20);
			this.txtRegEx.TabIndex = 1;
			this.txtRegEx.Text = "^$";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Reg Ex:";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
				| System.Windows.Forms.AnchorStyles.Top);
			this.groupBox2.Controls.Add(this.txtTestText);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(456, 176);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Text To Query";
			// 
			// txtTestText
			// 
			this.txtTestText.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)
				| System.Windows.Forms.AnchorStyles.Top);
			this.txtTestText.HideSelection = false;
			this.txtTestText.Location = new System.Drawing.Point(8, 16);
			this.txtTestText.Multiline = true;
			this.txtTestText.Name = "txtTestText";
			this.txtTestText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtTestText.Size = new System.Drawing.Size(440, 152);
			this.txtTestText.TabIndex = 0;
			this.txtTestText.Text = "";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox3.Controls.Add(this.grdResult);
			this.groupBox3.Controls.Add(this.txtResult);
			this.groupBox3.Location = new System.Drawing.Point(8, 360);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(456, 163);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Results";
			// 
			// grdResult
			// 
			this.grdResult.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.grdResult.CaptionVisible = false;
			this.grdResult.DataMember = "";
			this.grdResult.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grdResult.Location = new System.Drawing.Point(8, 16);
			this.grdResult.Name = "grdResult";
			this.grdResult.ReadOnly = true;
			this.grdResult.Size = new System.Drawing.Size(440, 139);
			this.grdResult.TabIndex = 18;
			this.grdResult.Visible = false;
			// 
			// txtResult
			// 
			this.txtResult.AcceptsReturn = true;
			this.txtResult.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtResult.Location = new System.Drawing.Point(8, 16);
			this.txtResult.Multiline = true;
			this.txtResult.Name = "txtResult";
			this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtResult.Size = new System.Drawing.Size(440, 139);
			this.txtResult.TabIndex = 0;
			this.txtResult.Text = "";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.FileMenu,
																					   this.EditMenu,
																					   this.LibraryMenu,
																					   this.HelpMenu});
			// 
			// FileMenu
			// 
			this.FileMenu.Index = 0;
			this.FileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.FileOpenTestMenu,
																					 this.FileLoadTestFromUrlMenu,
																					 this.FileSaveResultsAsMenu,
																					 this.menuItem1,
																					 this.FileExitMenu});
			this.FileMenu.Text = "&File";
			// 
			// FileOpenTestMenu
			// 
			this.FileOpenTestMenu.Index = 0;
			this.FileOpenTestMenu.Text = "Open Test File...";
			this.FileOpenTestMenu.Click += new System.EventHandler(this.FileOpenTestMenu_Click);
			// 
			// FileLoadTestFromUrlMenu
			// 
			this.FileLoadTestFromUrlMenu.Index = 1;
			this.FileLoadTestFromUrlMenu.Text = "Load Test From URL...";
			// 
			// FileSaveResultsAsMenu
			// 
			this.FileSaveResultsAsMenu.Index = 2;
			this.FileSaveResultsAsMenu.Text = "Save Results As...";
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 3;
			this.menuItem1.Text = "-";
			// 
			// FileExitMenu
			// 
			this.FileExitMenu.Index = 4;
			this.FileExitMenu.Text = "E&xit";
			this.FileExitMenu.Click += new System.EventHandler(this.FileExitMenu_Click);
			// 
			// EditMenu
			// 
			this.EditMenu.Index = 1;
			this.EditMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.EditCopyRegexMenu,
																					  this.EditCopyRegExCSMenu,
																					  this.EditCopyRegExVBMenu});
			this.EditMenu.Text = "&Edit";
			this.EditMenu.Popup += new System.EventHandler(this.EditMenu_Popup);
			// 
			// EditCopyRegexMenu
			// 
			this.EditCopyRegexMenu.Index = 0;
			this.EditCopyRegexMenu.Text = "Copy Whole RegEx";
			this.EditCopyRegexMenu.Click += new System.EventHandler(this.EditCopyRegexMenu_Click);
			// 
			// EditCopyRegExCSMenu
			// 
			this.EditCopyRegExCSMenu.Index = 1;
			this.EditCopyRegExCSMenu.Text = "Copy Whole RegEx as C#";
			this.EditCopyRegExCSMenu.Click += new System.EventHandler(this.EditCopyRegExCSMenu_Click);
			// 
			// EditCopyRegExVBMenu
			// 
			this.EditCopyRegExVBMenu.Index = 2;
			this.EditCopyRegExVBMenu.Text = "Copy Whole RegEx as VB";
			this.EditCopyRegExVBMenu.Click += new System.EventHandler(this.EditCopyRegExVBMenu_Click);
			// 
			// LibraryMenu
			// 
			this.LibraryMenu.Index = 2;
			this.LibraryMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.LibraryBrowseMenu,
																						 this.LibrarySaveMenu,
																						 this.LibrarySaveAsMenu});
			this.LibraryMenu.Text = "&Library";
			this.LibraryMenu.Select += new System.EventHandler(this.LibraryMenu_Select);
			// 
			// LibraryBrowseMenu
			// 
			this.LibraryBrowseMenu.Index = 0;
			this.LibraryBrowseMenu.Text = "&Open From Library";
			this.LibraryBrowseMenu.Click += new System.EventHandler(this.LibraryBrowseMenu_Click);
			// 
			// LibrarySaveMenu
			// 
			this.LibrarySaveMenu.Index = 1;
			this.LibrarySaveMenu.Text = "&Save To Library";
			this.LibrarySaveMenu.Click += new System.EventHandler(this.LibrarySaveMenu_Click);
			// 
			// LibrarySaveAsMenu
			// 
			this.LibrarySaveAsMenu.Index = 2;
			this.LibrarySaveAsMenu.Text = "Save To Library &As";
			// 
			// HelpMenu
			// 
			this.HelpMenu.Index = 3;
			this.HelpMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.HelpFeedbackMenu,
																					  this.HelpAboutMenu});
			this.HelpMenu.Text = "&Help";
			// 
			// HelpAboutMenu
			// 
			this.HelpAboutMenu.Index = 1;
			this.HelpAboutMenu.Text = "&About RegEx Editor";
			this.HelpAboutMenu.Click += new System.EventHandler(this.HelpAboutMenu_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "txt";
			this.openFileDialog.Filter = "Text File (*.txt)|*.txt|All Files (*.*)|*.*";
			this.openFileDialog.InitialDirectory = "C:\\";
			this.openFileDialog.RestoreDirectory = true;
			// 
			// HelpFeedbackMenu
			// 
			this.HelpFeedbackMenu.Index = 0;
			this.HelpFeedbackMenu.Text = "Send &Feedback";
			this.HelpFeedbackMenu.Click += new System.EventHandler(this.HelpFeedbackMenu_Click);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(245)), ((System.Byte)(238)), ((System.Byte)(214)));
			this.ClientSize = new System.Drawing.Size(472, 537);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.MinimumSize = new System.Drawing.Size(480, 472);
			this.Name = "frmMain";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "RegEx Editor";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdResult)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Windows Forms, its dialogs and the clipboard calls need the main thread to be
		/// single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new frmMain());
		}

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			this.txtResult.Text = "";
		}

		/// <summary>
		/// Reports only whether the first attempt succeeds. An invalid pattern or a rejected option
		/// mix makes the Regex constructor throw, and the catch shows the message instead of a
		/// result.
		/// </summary>
		private void btnIsMatch_Click(object sender, System.EventArgs e)
		{
			try
			{
				ClearResultBox();

				var options = getRegExOptions();
				var regExTest = new Regex(this.txtRegEx.Text, options);
				var match = regExTest.Match(this.txtTestText.Text);
				if(match.Success)
					this.txtResult.Text = "Match";
				else
					this.txtResult.Text = "No Match";
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

	
		/// <summary>
		/// Every match in the test text is replaced. The replacement box is read as a .NET
		/// replacement pattern, so $1 or ${name} insert captured groups.
		/// </summary>
		private void btnReplace_Click(object sender, System.EventArgs e)
		{
			try
			{
				ClearResultBox();
				Regex regExTest;

				var options = getRegExOptions();
				regExTest = new Regex(this.txtRegEx.Text, options);
				this.txtResult.Text = regExTest.Replace(this.txtTestText.Text, this.txtReplace.Text);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

		}

		/// <summary>
		/// Writes a header line into the text box and then either appends each match as text or
		/// switches to the grid. In the grid case txtResult is hidden, so the header is not seen.
		/// </summary>
		private void btnMatches_Click(object sender, System.EventArgs e)
		{
			try
			{
				ClearResultBox();
				this.txtResult.Text += "Attempting to match: " + this.txtRegEx.Text;

				var options = getRegExOptions();			
				var regExTest = new Regex(this.txtRegEx.Text, options);

				var match = regExTest.Match(this.txtTestText.Text);

				if(!match.Success)
				{
					this.txtResult.Text += "\r\nNo matches found!";
					return;
				}

				if(cbMatchResultsAsGrid.Checked)
					DisplayMatchResultsInGrid(regExTest, match);
				else
					DisplayMatchResultsAsText(regExTest, match);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			
		}

		/// <summary>
		/// Shows one row per match and one column per group. GetGroupNames lists names in
		/// group-number order, so column i lines up with Groups[i]. Example: (\d)(?&lt;x&gt;\w) on
		/// "1a2b" gives the columns 0, 1 and x, and the rows 1a,1,a and 2b,2,b. Groups that did not
		/// take part in a match give an empty string.
		/// </summary>
		private void DisplayMatchResultsInGrid(Regex regExTest, Match match)
		{
			this.txtResult.Visible = false;
			this.grdResult.Visible = true;
			var dt = new System.Data.DataTable("MatchResult");

			// Define Columns in Data Table
			foreach (var groupName in regExTest.GetGroupNames())
				dt.Columns.Add(groupName);

			// The match passed in has already succeeded. NextMatch returns a failed match after
			// the last one, which ends the loop.
			while (match.Success)
			{
				// Define row based on number of group matches
				var dr = new object[match.Groups.Count];
						
				// For each each match group add value
				for (var i = 0; i < match.Groups.Count; i++)
				{
					dr[i] = match.Groups[i].Value;
				}

				// Add Row to table
				dt.Rows.Add(dr);
				match = match.NextMatch();
			}

			// Databind Grid To Table contents
			grdResult.DataSource = dt;
		}

		/// <summary>
		/// Each match adds one header line with its text and start index, then one tab-indented
		/// line per group giving the number, name, value, index and length. Group 0 is always the
		/// whole match.
		/// </summary>
		private void DisplayMatchResultsAsText(Regex regExTest, Match match)
		{
			while (match.Success)
			{
				this.txtResult.Text += "\r\nMatch '" + match.ToString() +  "' found at position " + match.Index;
				for (var n = 0; n < match.Groups.Count; n++)
					this.txtResult.Text += "\r\n\t" +  (n.ToString() + " Group name='" + regExTest.GroupNameFromNumber(n) + "' value='" + match.Groups[n] + "' location='" + match.Groups[n].Index + "' length='" + match.Groups[n].Length + "'");
				match = match.NextMatch();
			}
		}

		/// <summary>
		/// Each query button calls this first, so a grid from an earlier Matches run never stays on
		/// top of new text output.
		/// </summary>
		private void ClearResultBox()
		{
			this.txtResult.Visible = true;
			this.grdResult.Visible = false;
			this.txtResult.Text = "";
		}



		/// <summary>
		/// Starts from no options and ORs in one flag per checked box. With RightToLeft checked,
		/// matching scans from the end, so Matches lists results last to first. ECMAScript combined
		/// with flags other than IgnoreCase, Multiline or Compiled makes the Regex constructor
		/// throw, and the calling button shows that error.
		/// </summary>
		private System.Text.RegularExpressions.RegexOptions  getRegExOptions()
		{
			System.Text.RegularExpressions.RegexOptions options = new System.Text.RegularExpressions.RegexOptions();
	
			if(this.cbCompiled.Checked)
				options = options | System.Text.RegularExpressions.RegexOptions.Compiled;

			if(this.cbCultureInvariant.Checked)
				options = options | System.Text.RegularExpressions.RegexOptions.CultureInvariant;

			if(this.cbECMAScript.Checked)
				options = options | System.Text.RegularExpressions.RegexOptions.ECMAScript;

			if(this.cbExplicitCapture.Checked)
				options = options | System.Text.RegularExpressions.RegexOptions.ExplicitCapture;

			if(this.cbIgnoreCase.Checked)
				options = options | System.Text.RegularExpressions.RegexOptions.IgnoreCase;

			if(this.cbIgnoreWhiteSpace.Checked)
				options = options | System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace;

			if(this.cbMultiline.Checked)
				options = options | System.Text.RegularExpressions.RegexOptions.Multiline;

			if(this.cbRightToLeft.Checked)
				options = options | System.Text.RegularExpressions.RegexOptions.RightToLeft;

			if(this.cbSingleLine.Checked)
				options = options | System.Text.RegularExpressions.RegexOptions.Singleline;

			return options;
		}

		private void FileExitMenu_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The pattern is loaded only when the library dialog returns OK. Cancelling leaves the
		/// form and _loadedRegEx as they were.
		/// </summary>
		private void LibraryBrowseMenu_Click(object sender, System.EventArgs e)
		{
			frmLibrary libForm = new frmLibrary();
			DialogResult dr = libForm.ShowDialog();
			if(dr == DialogResult.OK)
			{
				LoadRegEx(libForm.SelectedRegEx);
			}
		}

		/// <summary>
		/// The window title shows the entry name, which tells the user which entry a save will
		/// overwrite.
		/// </summary>
		private void LoadRegEx(RegEx regEx)
		{
			this.txtRegEx.Text = regEx.expression;
			this.Text = regEx.name + " - RegEx Editor";
			_loadedRegEx = regEx;
		}

		private void LibraryMenu_Select(object sender, System.EventArgs e)
		{
			this.LibrarySaveMenu.Enabled = (this._loadedRegEx != null);
		}

		/// <summary>
		/// Only the expression is taken from the form. The library is reloaded and the first entry
		/// whose name equals the loaded one is replaced. If no name matches, the library is saved
		/// back unchanged.
		/// </summary>
		private void LibrarySaveMenu_Click(object sender, System.EventArgs e)
		{
			_loadedRegEx.expression = this.txtRegEx.Text;

			RegExLibraryBEM BEM = new RegExLibraryBEM();
			RegExLibrary RL = BEM.GetLibrary();
			for(int i = 0; i < RL.regEx.Length; i++)
			{
				if(RL.regEx[i].name == _loadedRegEx.name)
				{
					RL.regEx[i] = _loadedRegEx;
					break;
				}
			}
			BEM.SaveLibrary(RL);
		}

		private void HelpAboutMenu_Click(object sender, System.EventArgs e)
		{
			frmAbout frm = new frmAbout();
			frm.ShowDialog(this);
		}

		private void RegExPopSelectAllMenu_Click(object sender, System.EventArgs e)
		{
			// The menu is shared by two text boxes, and SourceControl is whichever one was
			// right-clicked.
			System.Windows.Forms.TextBox txt = (TextBox)(((MenuItem)sender).GetContextMenu().SourceControl);
			txt.SelectAll();
		}

		private void RegExPopUndoMenu_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox txt = (TextBox)(((MenuItem)sender).GetContextMenu().SourceControl);
			txt.Undo();
		}

		private void RegExPopCutMenu_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox txt = (TextBox)(((MenuItem)sender).GetContextMenu().SourceControl);
			txt.Cut();
		}

		private void RegExPopCopyMenu_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox txt = (TextBox)(((MenuItem)sender).GetContextMenu().SourceControl);
			txt.Copy();
		}

		private void RegExPopPasteMenu_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox txt = (TextBox)(((MenuItem)sender).GetContextMenu().SourceControl);
			txt.Paste();
		}

		private void RegexPopDeleteMenu_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox txt = (TextBox)(((MenuItem)sender).GetContextMenu().SourceControl);
			// Setting the selection to an empty string removes the selected text without touching
			// the clipboard, unlike Cut.
			txt.SelectedText = "";
		}

		/// <summary>
		/// Runs before the shared menu opens, so the item states follow the box that was clicked.
		/// Select All is turned off when the selection already covers all the text, and that
		/// includes an empty box, where 0 equals 0.
		/// </summary>
		private void regExPopupMenu_Popup(object sender, System.EventArgs e)
		{
			ContextMenu cm = ((System.Windows.Forms.ContextMenu)sender).GetContextMenu();
			System.Windows.Forms.TextBox txt = (System.Windows.Forms.TextBox)cm.SourceControl;

			RegExPopUndoMenu.Enabled = txt.CanUndo;

			bool hasSelectedText = (txt.SelectionLength > 0);
			RegExPopCutMenu.Enabled = hasSelectedText;
			RegExPopCopyMenu.Enabled = hasSelectedText;
			RegExPopCopyCSMenu.Enabled = hasSelectedText;
			RegExPopCopyVBMenu.Enabled = hasSelectedText;
			RegExPopDeleteMenu.Enabled = hasSelectedText;

			bool hasAllTextSelected = txt.SelectionLength == txt.Text.Length;
			RegExPopSelectAllMenu.Enabled = !hasAllTextSelected;

			bool clipBoardHasText = Clipboard.ContainsText();
			RegExPopPasteMenu.Enabled = clipBoardHasText;
		}

		private void RegExPopCopyCSMenu_Click(object sender, System.EventArgs e)
		{
			ContextMenu cm = ((System.Windows.Forms.MenuItem)sender).GetContextMenu();
			System.Windows.Forms.TextBox txt = (System.Windows.Forms.TextBox)cm.SourceControl;

			// Copies only the escaped selection, without surrounding quotes, unlike the Edit menu
			// version. Passing true keeps the data on the clipboard after the program exits.
			Clipboard.SetDataObject(this.FormatStringForCS(txt.SelectedText), true);
		}

		private void RegExPopCopyVBMenu_Click(object sender, System.EventArgs e)
		{
			ContextMenu cm = ((System.Windows.Forms.MenuItem)sender).GetContextMenu();
			System.Windows.Forms.TextBox txt = (System.Windows.Forms.TextBox)cm.SourceControl;

			Clipboard.SetDataObject(this.FormatStringForVB(txt.SelectedText), true);
		}

		/// <summary>
		/// The three Edit commands are enabled only while the pattern box holds at least one
		/// character.
		/// </summary>
		private void EditMenu_Popup(object sender, System.EventArgs e)
		{
			bool hasRegEx = this.txtRegEx.Text.Length > 0;
			this.EditCopyRegexMenu.Enabled = hasRegEx;
			this.EditCopyRegExCSMenu.Enabled = hasRegEx;
			this.EditCopyRegExVBMenu.Enabled = hasRegEx;
		}

		private void EditCopyRegexMenu_Click(object sender, System.EventArgs e)
		{
			Clipboard.SetDataObject(this.txtRegEx.Text, true);
		}

		/// <summary>
		/// Backslashes must be doubled before quotes are escaped. Example: a\"b becomes a\\"b and
		/// then a\\\"b, which is a valid C# literal for the original text. In the reverse order the
		/// backslash added for the quote would itself be doubled, giving a\\\\"b, which is wrong.
		/// </summary>
		private string FormatStringForCS(string unformattedString)
		{
			unformattedString = unformattedString.Replace(@"\", @"\\");
			return unformattedString.Replace(@"""", @"\""");
	
		}
		/// <summary>
		/// In a VB string the backslash is an ordinary character, so the only escape needed is
		/// doubling each quote: say "x" becomes say ""x"".
		/// </summary>
		private string FormatStringForVB(string unformattedString)
		{
			return unformattedString.Replace(@"""", @"""""");
		}


		private void EditCopyRegExCSMenu_Click(object sender, System.EventArgs e)
		{
			// Wraps the escaped pattern in double quotes so it can be pasted directly as a C#
			// string literal.
			Clipboard.SetDataObject(@"""" + this.FormatStringForCS(this.txtRegEx.Text) + @"""", true);
		}

		private void EditCopyRegExVBMenu_Click(object sender, System.EventArgs e)
		{
			Clipboard.SetDataObject(@"""" + this.FormatStringForVB(this.txtRegEx.Text) + @"""", true);
		}

		private void FileOpenTestMenu_Click(object sender, System.EventArgs e)
		{
			openFileDialog.Title = "Open Test File";
			DialogResult dr = openFileDialog.ShowDialog(this);

			if(dr == DialogResult.OK)
			{
				// The whole file replaces the test text, and the using block closes the reader
				// once it has been read.
				using(StreamReader sr = new StreamReader(openFileDialog.FileName))
				{
					this.txtTestText.Text = sr.ReadToEnd();
				}
			}
		}

		private void HelpFeedbackMenu_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.feedback.example/ContactMe.aspx");	
		}

	}
}
