/*
 * Exercises the library round trip. A data file shipped beside the test binaries is copied into a
 * per-test config folder, read through frmLibrary and RegExLibraryBEM, loaded into the main form
 * and written back. xUnit builds a fresh instance for each test, so every test gets its own
 * folder. Dispose restores the old variable and deletes that folder. The forms' private controls
 * and methods are reached through FormDriver.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RegExEditor.Tests
{
	/// <summary>
	/// ApplicationData is pointed at a temporary folder, so the user's own library is never touched.
	/// </summary>
	public class LibraryTests : IDisposable
	{
		/// <summary>
		/// A new GUID in "N" format (32 hex digits, no dashes) keeps the folders of separate tests
		/// apart.
		/// </summary>
		private readonly string configHome = Path.Combine(Path.GetTempPath(), "RegExEditor.Tests." + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Saved so Dispose can put it back; if it was unset this is null, and setting null removes
		/// the variable again.
		/// </summary>
		private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
		/// <summary>
		/// Field initializers run before the constructor body, so this form is built before
		/// XDG_CONFIG_HOME is redirected.
		/// </summary>
		private readonly frmMain form = new frmMain();

		public LibraryTests()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.configHome);
		}

		public void Dispose()
		{
			this.form.Dispose();
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.oldConfigHome);
			// Tests that write nothing leave no folder, hence the check; the recursive delete
			// removes any copied or saved file.
			if(Directory.Exists(this.configHome))
				Directory.Delete(this.configHome, true);
		}

		private void InstallShippedLibrary()
		{
			string folder = Path.Combine(this.configHome, "SampleVendor.example", "RegExEditor");
			Directory.CreateDirectory(folder);
			// File.Copy throws if the target exists, which the fresh per-test folder rules out.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegExLibrary.dat"), Path.Combine(folder, "RegExLibrary.dat"));
		}

		private bool SaveEnabled()
		{
			// PerformSelect raises the Library menu's Select event, so the Save item's Enabled
			// state is read after that event has run.
			FormDriver.Get<MenuItem>(this.form, "LibraryMenu").PerformSelect();
			return FormDriver.Get<MenuItem>(this.form, "LibrarySaveMenu").Enabled;
		}

		[Fact]
		public void OpenFromLibrary_ListsTheEntriesAndLoadsTheChosenOne()
		{
			this.InstallShippedLibrary();
			RegEx chosen;
			using(frmLibrary libForm = new frmLibrary())
			{
				libForm.Show();
				ListBox list = FormDriver.Get<ListBox>(libForm, "lstRegEx");
				Button ok = FormDriver.Get<Button>(libForm, "btnOK");
				// The names appear in the same order as the shipped file's entries.
				Assert.Equal(new[] { "US Zip Code", "ISO Date", "Email Address" }, list.Items.Cast<string>());
				Assert.False(ok.Enabled);

				// Setting the index fires SelectedIndexChanged, which enables OK; the click then
				// sets DialogResult.OK through the button's DialogResult.
				list.SelectedIndex = 1;
				ok.PerformClick();
				Assert.Equal(DialogResult.OK, libForm.DialogResult);
				chosen = libForm.SelectedRegEx;
			}
			Assert.Equal("ISO Date", chosen.name);

			// Save is expected to stay disabled until an entry has been loaded into the main form.
			Assert.False(this.SaveEnabled());
			// LoadRegEx is private; Call finds it by walking up the type chain.
			FormDriver.Call(this.form, "LoadRegEx", chosen);
			Assert.Equal(chosen.expression, FormDriver.Get<TextBox>(this.form, "txtRegEx").Text);
			Assert.Equal("ISO Date - RegEx Editor", this.form.Text);
			Assert.True(this.SaveEnabled());
		}

		[Fact]
		public void OpenFromLibrary_WithNoLibraryFile_ListsNothing()
		{
			using(frmLibrary libForm = new frmLibrary())
			{
				// Mono only prints an exception thrown while Show loads the form, so Load is raised here.
				FormDriver.Call(libForm, "OnLoad", EventArgs.Empty);
				// With no file under the temporary config home, the library has no entries and the
				// list stays empty.
				Assert.Empty(FormDriver.Get<ListBox>(libForm, "lstRegEx").Items);
			}
		}

		[Fact]
		public void SaveToLibrary_RewritesTheLoadedEntryAlone()
		{
			this.InstallShippedLibrary();
			RegExLibraryBEM BEM = new RegExLibraryBEM();
			// A snapshot taken before saving, used to check that only the loaded entry changes.
			RegEx[] before = BEM.GetLibrary().regEx;

			FormDriver.Call(this.form, "LoadRegEx", BEM.GetLibrary().regEx[1]);
			FormDriver.Get<TextBox>(this.form, "txtRegEx").Text = @"\d{4}";
			// The save is expected to replace only the loaded entry's expression, keeping the
			// names, the order and that entry's description.
			FormDriver.Get<MenuItem>(this.form, "LibrarySaveMenu").PerformClick();

			RegEx[] after = BEM.GetLibrary().regEx;
			Assert.Equal(before.Select(r => r.name), after.Select(r => r.name));
			Assert.Equal(new[] { before[0].expression, @"\d{4}", before[2].expression }, after.Select(r => r.expression));
			Assert.Equal(before[1].description, after[1].description);
		}

		[Fact]
		public void SaveLibrary_CreatesTheMissingFolder()
		{
			RegExLibraryBEM BEM = new RegExLibraryBEM();
			RegExLibrary library = new RegExLibrary();
			library.regEx = new[] { new RegEx() };
			library.regEx[0].name = "Digits";
			library.regEx[0].expression = @"\d+";

			// InstallShippedLibrary is not called here, so the config folder does not exist yet;
			// the read-back works only if SaveLibrary creates it.
			BEM.SaveLibrary(library);

			Assert.Equal(@"\d+", BEM.GetLibrary().regEx.Single().expression);
		}
	}
}
