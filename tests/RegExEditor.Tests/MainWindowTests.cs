/*
 * Drives the main form through its private controls. Each test builds and shows a fresh frmMain,
 * fills the pattern and test-text boxes, and clicks a button or menu item. It then reads back the
 * result box, the grid, the clipboard or menu states. Run is the common path for the evaluate
 * buttons. Popup raises a menu's popup handler directly. OpenPopupMenuOn makes the context menu
 * look opened on a chosen box, so its item states follow that box's selection.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace RegExEditor.Tests
{
	public class MainWindowTests : IDisposable
	{
		private readonly frmMain form;

		public MainWindowTests()
		{
			this.form = new frmMain();
			// Showing the form gives the controls handles; Visible reads false for any child of a
			// hidden form, so the Visible checks need this.
			this.form.Show();
		}

		public void Dispose()
		{
			// Dispose may be called again after FileExit has already closed the form.
			this.form.Dispose();
		}

		private T Get<T>(string field)
		{
			return FormDriver.Get<T>(this.form, field);
		}

		/// <summary>
		/// Both inputs are set before the click so the handler sees them; the result box text is
		/// returned even when results go to the grid.
		/// </summary>
		private string Run(string button, string pattern, string text)
		{
			this.Get<TextBox>("txtRegEx").Text = pattern;
			this.Get<TextBox>("txtTestText").Text = text;
			this.Get<Button>(button).PerformClick();
			return this.Get<TextBox>("txtResult").Text;
		}

		private void Popup(Menu menu)
		{
			// OnPopup is protected; calling it raises the Popup event without putting the menu on
			// screen.
			FormDriver.Call(menu, "OnPopup", EventArgs.Empty);
		}

		private TextBox OpenPopupMenuOn(string box, string text, int selectionStart, int selectionLength)
		{
			TextBox txt = this.Get<TextBox>(box);
			txt.Text = text;
			// Select(1, 0) puts the caret after the first character with nothing selected;
			// Select(0, 3) selects all of "abc".
			txt.Select(selectionStart, selectionLength);
			ContextMenu menu = this.Get<ContextMenu>("regExPopupMenu");
			// Mono keeps the control a context menu was opened on in src_control.
			typeof(ContextMenu).GetField("src_control", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(menu, txt);
			this.Popup(menu);
			return txt;
		}

		[Fact]
		public void IsMatch_SaysMatchOrNoMatch_WithTheOptionsChecked()
		{
			// With all options off the match is case-sensitive, so "abc" misses "ABC".
			Assert.Equal("No Match", this.Run("btnIsMatch", "abc", "xx ABC xx"));
			this.Get<CheckBox>("cbIgnoreCase").Checked = true;
			Assert.Equal("Match", this.Run("btnIsMatch", "abc", "xx ABC xx"));
		}

		[Fact]
		public void Replace_ReplacesEveryMatchAndExpandsSubstitutions()
		{
			this.Get<TextBox>("txtReplace").Text = "<$1>";
			// $1 expands to the first group, so "1" and "22" are wrapped, giving "a<1> b<22>".
			Assert.Equal("a<1> b<22>", this.Run("btnReplace", @"(\d+)", "a1 b22"));
		}

		[Fact]
		public void Matches_AsText_ListsEachMatchWithEveryGroup()
		{
			// Cleared here because the grid test shows grid output is used when this box is left
			// untouched.
			this.Get<CheckBox>("cbMatchResultsAsGrid").Checked = false;
			// Group 0 is the whole match, and "num" is group 1. Positions are zero-based: "1" in
			// "a1 b22" is at 1 and "22" is at 4.
			string expected = @"Attempting to match: (?<num>\d+)"
				+ "\r\nMatch '1' found at position 1"
				+ "\r\n\t0 Group name='0' value='1' location='1' length='1'"
				+ "\r\n\t1 Group name='num' value='1' location='1' length='1'"
				+ "\r\nMatch '22' found at position 4"
				+ "\r\n\t0 Group name='0' value='22' location='4' length='2'"
				+ "\r\n\t1 Group name='num' value='22' location='4' length='2'";
			Assert.Equal(expected, this.Run("btnMatches", @"(?<num>\d+)", "a1 b22"));
			Assert.True(this.Get<TextBox>("txtResult").Visible);
		}

		[Fact]
		public void Matches_AsGrid_HasAColumnPerGroupNameAndARowPerMatch()
		{
			// .NET numbers named groups after unnamed ones, so the columns are 0 (whole match), 1
			// (\d+), then "letter".
			this.Run("btnMatches", @"(?<letter>[a-z])(\d+)", "a1 b22");

			DataTable table = (DataTable)this.Get<DataGrid>("grdResult").DataSource;
			Assert.Equal(new[] { "0", "1", "letter" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName });
			Assert.Equal(new object[] { "a1", "1", "a" }, table.Rows[0].ItemArray);
			Assert.Equal(new object[] { "b22", "22", "b" }, table.Rows[1].ItemArray);
			Assert.Equal(2, table.Rows.Count);
			Assert.True(this.Get<DataGrid>("grdResult").Visible);
			Assert.False(this.Get<TextBox>("txtResult").Visible);
		}

		[Fact]
		public void Matches_WithNoMatch_SaysSoInTheTextEvenInGridMode()
		{
			// With no match the text box is shown, even though grid output is on by default.
			Assert.Equal("Attempting to match: z\r\nNo matches found!", this.Run("btnMatches", "z", "abc"));
			Assert.True(this.Get<TextBox>("txtResult").Visible);
			Assert.False(this.Get<DataGrid>("grdResult").Visible);
		}

		[Fact]
		public void OptionBoxes_EachAddOnlyTheirOwnFlag()
		{
			// All boxes start cleared, so the combined options are None.
			Assert.Equal(RegexOptions.None, FormDriver.Call(this.form, "getRegExOptions"));

			var boxes = new[]
			{
				Tuple.Create("cbCompiled", RegexOptions.Compiled),
				Tuple.Create("cbCultureInvariant", RegexOptions.CultureInvariant),
				Tuple.Create("cbECMAScript", RegexOptions.ECMAScript),
				Tuple.Create("cbExplicitCapture", RegexOptions.ExplicitCapture),
				Tuple.Create("cbIgnoreCase", RegexOptions.IgnoreCase),
				Tuple.Create("cbIgnoreWhiteSpace", RegexOptions.IgnorePatternWhitespace),
				Tuple.Create("cbMultiline", RegexOptions.Multiline),
				Tuple.Create("cbRightToLeft", RegexOptions.RightToLeft),
				Tuple.Create("cbSingleLine", RegexOptions.Singleline),
			};
			foreach(var box in boxes)
			{
				// Each box alone must give exactly its own flag, so a box wired to a wrong flag or
				// to two flags fails.
				this.Get<CheckBox>(box.Item1).Checked = true;
				Assert.Equal(box.Item2, FormDriver.Call(this.form, "getRegExOptions"));
				// Cleared again so the next box is checked on its own.
				this.Get<CheckBox>(box.Item1).Checked = false;
			}
		}

		[Fact]
		public void FileExit_ClosesTheWindow()
		{
			this.Get<MenuItem>("FileExitMenu").PerformClick();
			// Closing a shown modeless form disposes it, so IsDisposed is the visible effect of
			// Exit.
			Assert.True(this.form.IsDisposed);
		}

		[Fact]
		public void EditMenu_CopiesTheWholePatternPlainAsCSharpAndAsVB()
		{
			// The pattern a"b\ holds a quote and a backslash, the two characters that C# and VB
			// escape differently.
			this.Get<TextBox>("txtRegEx").Text = @"a""b\";

			this.Get<MenuItem>("EditCopyRegexMenu").PerformClick();
			Assert.Equal(@"a""b\", Clipboard.GetText());
			this.Get<MenuItem>("EditCopyRegExCSMenu").PerformClick();
			// The C# copy escapes the quote as \" and the backslash as \\, then adds surrounding
			// quotes: "a\"b\\".
			Assert.Equal(@"""a\""b\\""", Clipboard.GetText());
			this.Get<MenuItem>("EditCopyRegExVBMenu").PerformClick();
			// The VB copy doubles the quote, leaves the backslash and adds surrounding quotes:
			// "a""b\".
			Assert.Equal(@"""a""""b\""", Clipboard.GetText());
		}

		[Fact]
		public void EditMenu_DisablesTheCopiesWhileThePatternIsEmpty()
		{
			MenuItem editMenu = this.Get<MenuItem>("EditMenu");
			this.Get<TextBox>("txtRegEx").Text = "";
			this.Popup(editMenu);
			Assert.All(editMenu.MenuItems.Cast<MenuItem>(), item => Assert.False(item.Enabled));

			this.Get<TextBox>("txtRegEx").Text = "a";
			this.Popup(editMenu);
			Assert.All(editMenu.MenuItems.Cast<MenuItem>(), item => Assert.True(item.Enabled));
		}

		[Fact]
		public void PopupMenu_EnablesItemsByTheSelectionOfTheBoxItOpenedOn()
		{
			string[] selectionItems = { "RegExPopCutMenu", "RegExPopCopyMenu", "RegExPopCopyCSMenu", "RegExPopCopyVBMenu", "RegExPopDeleteMenu" };

			// A caret with no selection disables the selection items, while Select All stays
			// enabled because the box has text.
			this.OpenPopupMenuOn("txtReplace", "abc", 1, 0);
			Assert.All(selectionItems, item => Assert.False(this.Get<MenuItem>(item).Enabled));
			Assert.True(this.Get<MenuItem>("RegExPopSelectAllMenu").Enabled);

			this.OpenPopupMenuOn("txtReplace", "abc", 0, 3);
			Assert.All(selectionItems, item => Assert.True(this.Get<MenuItem>(item).Enabled));
			// With the whole text already selected, Select All is disabled.
			Assert.False(this.Get<MenuItem>("RegExPopSelectAllMenu").Enabled);

			// An empty box has nothing to select, so Select All is disabled.
			this.OpenPopupMenuOn("txtRegEx", "", 0, 0);
			Assert.False(this.Get<MenuItem>("RegExPopSelectAllMenu").Enabled);
		}

		[Fact]
		public void PopupMenu_CopiesTheSelectionAsCodeWithoutQuotesAndDeletesIt()
		{
			// Selects characters 1 and 2 of x"\y: the quote and the backslash.
			TextBox txt = this.OpenPopupMenuOn("txtRegEx", @"x""\y", 1, 2);

			this.Get<MenuItem>("RegExPopCopyCSMenu").PerformClick();
			// Popup copies leave out the surrounding quotes: \"\\ for C# and ""\ for VB.
			Assert.Equal(@"\""\\", Clipboard.GetText());
			this.Get<MenuItem>("RegExPopCopyVBMenu").PerformClick();
			Assert.Equal(@"""""\", Clipboard.GetText());
			this.Get<MenuItem>("RegExPopDeleteMenu").PerformClick();
			// Delete removes the two selected characters, leaving "xy".
			Assert.Equal("xy", txt.Text);
			this.Get<MenuItem>("RegExPopSelectAllMenu").PerformClick();
			// Select All then covers both remaining characters.
			Assert.Equal(2, txt.SelectionLength);
		}
	}
}
