using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace AsposeLibrary
{
    /// <summary>
    ///  Reads the SMLabel property of an Office Open XML file and keeps SMConfig.xml
    ///  beside this assembly, with the framework alone
    /// </summary>
    public static class Main
    {
        static string ConfigPath
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(Main).Assembly.Location), "SMConfig.xml"); }
        }

        // Null where the file has no custom properties or no SMLabel; a missing file or one
        // that is not a zip throws.
        public static string GetCustomProperties(string fileName)
        {
            using (ZipArchive zip = new ZipArchive(File.OpenRead(fileName)))
            {
                ZipArchiveEntry entry = zip.GetEntry("docProps/custom.xml");
                if (null == entry)
                {
                    return null;
                }
                using (Stream stream = entry.Open())
                {
                    XElement property = XDocument.Load(stream).Root.Elements()
                        .FirstOrDefault(p => "SMLabel" == (string)p.Attribute("name"));
                    return null == property ? null : property.Value;
                }
            }
        }

        public static string GetConfigVersion()
        {
            return (string)XDocument.Load(ConfigPath).Root.Attribute("version");
        }

        public static void WriteConfigFile(string configData)
        {
            File.WriteAllText(ConfigPath, configData);
        }
    }
}
