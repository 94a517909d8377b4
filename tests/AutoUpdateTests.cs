using System.IO;
using System.Xml;
using AutoUpdate;
using Xunit;

namespace BririLin.Tests
{
    public class AutoUpdateTests
    {
        [Fact]
        public void XmlController_SavesEncodedAndLoadsBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var xml = new XmlController();
            // With false the argument is the XML text itself; with true, as below, it is a file
            // path.
            Assert.True(xml.Load("<AutoUpdater><Application><Version>1.0</Version></Application></AutoUpdater>", false));
            xml.SetInnerText("AutoUpdater/Application/Version", "版本2");
            xml.SaveDoc(path);
            // The saved file must not hold the plain XML, so only Load with true reads it back.
            Assert.DoesNotContain("<AutoUpdater>", File.ReadAllText(path));

            var again = new XmlController();
            Assert.True(again.Load(path, true));
            Assert.Equal("版本2", again.GetInnerText("AutoUpdater/Application/Version", ""));
            // A missing file gives false rather than an exception.
            Assert.False(new XmlController().Load(path + ".none", true));
            File.Delete(path);
        }

        static XmlNodeList Files(string items)
        {
            var doc = new XmlDocument();
            // Wrapped in the same root and Files element as an update list.
            doc.LoadXml("<AutoUpdater><Files>" + items + "</Files></AutoUpdater>");
            return doc.SelectSingleNode("AutoUpdater/Files").ChildNodes;
        }

        [Fact]
        public void CheckForUpdate_ListsNewAndChangedFilesOnly()
        {
            var server = Files("<File Ver='2' Name='BririLin.exe' DestDir='' RunSoft='true'/>"
                + "<File Ver='1' Name='Common.dll' DestDir='' WaitEnd='false'/>"
                + "<File Ver='1' Name='new.dat' DestDir='Data'/>");
            var local = Files("<File Ver='1' Name='BririLin.exe' DestDir=''/><File Ver='1' Name='Common.dll' DestDir=''/>");

            var list = new AppUpdater().CheckForUpdate(server, local);

            // Common.dll has the same version on both sides and is left out; the order follows the
            // server list.
            Assert.Equal(new[] { "BririLin.exe", "new.dat" }, list.ConvertAll(f => f.Name));
            Assert.True(list[0].RunSoft);
            // The BririLin.exe server entry has no WaitEnd attribute, so a missing one reads as
            // true.
            Assert.True(list[0].WaitEnd);
            Assert.Equal("Data", list[1].DestDir);
        }
    }
}
