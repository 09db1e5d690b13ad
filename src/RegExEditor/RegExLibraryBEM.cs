/*
 * Reads and writes the regex library as UTF-8 XML at one fixed path under the user's application
 * data folder, via XmlSerializer. Both methods build that path separately, so a change to it must
 * be made in both.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RegExEditor
{
	public class RegExLibraryBEM
	{
		public RegExLibrary GetLibrary()
		{
			RegExLibrary regExLibrary;

			string libFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"SampleVendor.example\RegExEditor\RegExLibrary.dat");

			if (File.Exists(libFilePath))
			{
				StreamReader sr = new StreamReader(libFilePath, Encoding.UTF8);
				XmlTextReader xtr = new XmlTextReader(sr);
				// A null resolver keeps the reader from fetching external DTDs or entities named
				// in the file.
				xtr.XmlResolver = null;
				XmlSerializer s = new XmlSerializer(typeof(RegExLibrary));

				try
				{
					regExLibrary = (RegExLibrary)s.Deserialize(xtr);
				}
				finally
				{
					xtr.Close();
					sr.Close();
				}
			}
			else
			{
				// With no file yet, the result is an empty library whose regEx array is null.
				regExLibrary = new RegExLibrary();
			}

			return regExLibrary;
		}

		public void SaveLibrary(RegExLibrary regExLibrary)
		{
			string libFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"SampleVendor.example\RegExEditor\RegExLibrary.dat");

			// Needed on first save, when the folder may not exist yet.
			Directory.CreateDirectory(Path.GetDirectoryName(libFilePath));
			XmlTextWriter xmlWriter = new XmlTextWriter(libFilePath, Encoding.UTF8);

			XmlSerializerNamespaces myNS = new XmlSerializerNamespaces();
			myNS.Add("regExLib", "http://www.regexeditor.example/RegExLibraryV1.xsd");

			XmlSerializer s = new XmlSerializer(typeof(RegExLibrary));
			s.Serialize(xmlWriter, regExLibrary, myNS);

			xmlWriter.Close();
		}
	}
}
