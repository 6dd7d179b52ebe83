using System.IO;
using System.IO.Compression;
using NetSMInterfsCom;
using Xunit;

public class SMInterfsGuiTests
{
    NetSMInterface sm = new SMInterfsGui();

    // A zip holding docProps/custom.xml with the given property name and value.
    static string Document(string name, string value)
    {
        string path = Path.GetTempFileName();
        using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
        using (StreamWriter writer = new StreamWriter(zip.CreateEntry("docProps/custom.xml").Open()))
        {
            writer.Write("<Properties xmlns='http://schemas.openxmlformats.org/officeDocument/2006/custom-properties' xmlns:vt='http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes'>"
                + "<property name='" + name + "'><vt:lpwstr>" + value + "</vt:lpwstr></property></Properties>");
        }
        return path;
    }

    [Fact]
    public void GetCustomPropValueGivesLabelAsStored()
    {
        string label = "x";
        Assert.Equal(0, sm.NetSM_GetCustomPropValue(Document("SMLabel", "abc|2|100"), ref label));
        Assert.Equal("abc|2|100", label);
        Assert.Equal(0, sm.NetSM_GetCustomPropValue(Document("Other", "abc|2|100"), ref label));
        Assert.Equal("", label);
    }

    [Fact]
    public void GetCustomPropertiesSplitsLabel()
    {
        string id = "", level = "", limit = "";
        Assert.Equal(0, sm.NetSM_GetCustomProperties(Document("SMLabel", "abc|2|100"), ref id, ref level, ref limit));
        Assert.Equal(new[] { "abc", "2", "100" }, new[] { id, level, limit });
    }

    [Theory]
    [InlineData(null, 1)]
    [InlineData("abc|2|100|x", 2)]
    [InlineData("0123456789012345678901234567890123456789x|2|100", 2)]
    public void GetCustomPropertiesRejectsMissingOrMalformedLabel(string label, int code)
    {
        string id = "", level = "", limit = "";
        string file = null == label ? "missing.docx" : Document("SMLabel", label);
        Assert.Equal(code, sm.NetSM_GetCustomProperties(file, ref id, ref level, ref limit));
        Assert.Equal("", id + level + limit);
    }

    [Fact]
    public void WrittenConfigGivesItsVersion()
    {
        string version = "";
        Assert.Equal(0, sm.NetSM_WriteConfigFile("<config version=\"3\"><item/></config>"));
        Assert.Equal(0, sm.NetSM_GetConfigVersion(ref version));
        Assert.Equal("3", version);
    }
}
