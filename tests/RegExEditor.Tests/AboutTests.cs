/*
 * Checks that the About box shows the fixed name and the version of the assembly holding frmMain,
 * read through the form's private labels.
 */
using System.Windows.Forms;
using Xunit;

namespace RegExEditor.Tests
{
	public class AboutTests
	{
		[Fact]
		public void About_ShowsTheNameAndTheAssemblyVersion()
		{
			using(frmAbout about = new frmAbout())
			{
				string version = typeof(frmMain).Assembly.GetName().Version.ToString();
				Assert.Equal("RegEx Editor", FormDriver.Get<Label>(about, "lblName").Text);
				Assert.Equal("Version " + version, FormDriver.Get<Label>(about, "lblVersion").Text);
			}
		}
	}
}
