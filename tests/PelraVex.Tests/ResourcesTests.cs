using PelraVex.Properties;
using Xunit;

namespace PelraVex.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void ImagesAndStringsLoadFromTheBuiltResources()
        {
            Assert.NotNull(Resources.dialog_ok_24);
            Assert.NotNull(Resources._100yil_24);
            Assert.NotNull(Resources.excel_export_16);
            Assert.False(string.IsNullOrEmpty(Lang.ExcelNotInstalledOrVersionNotMeet));
        }
    }
}
