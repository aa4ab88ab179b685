/*
 * Checks that the window title ends with the version MF.Version reports.
 */
using Xunit;

namespace R8V11_Controller.Tests {
	public class MainWindowTests : Ui {
		[Fact]
		public void TitleCarriesVersion() {
			Assert.EndsWith(" v1.8.8.9", mf.Text);
			Assert.Equal("1.8.8.9", MF.Version.ToString());
		}
	}
}
