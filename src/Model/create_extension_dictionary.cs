/*
 * Builds the dictionary of extension modules listed for one node in the module list XML file.
 * CreateExtensionDictionary turns the node name into an element name and loads the file. For each
 * child of /Modullist/Modules/Extensions/<name>, it builds an Extensions object and keeps it only
 * when its numbers and name are filled in. Results collect in the public Extmodules field, which
 * is also what the method returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Xml;
using CalsaNix.ViewModel;

namespace CalsaNix.Model
{
    class create_extension_dictionary
    {
        private readonly XmlDocument _doc = new XmlDocument();
        /// <summary>
        /// This field is never cleared, so a second call on the same instance adds to it again.
        /// </summary>
        public Dictionary<String, Extensions> Extmodules = new Dictionary<string, Extensions>();
        public List<String> NodeKey = new List<string>();

        public Dictionary<String, Extensions> CreateExtensionDictionary(string nodename) {
            // Spaces and slashes cannot appear in an XML element name, so both become underscores:
            // "A 1/2" becomes "A_1_2".
            nodename = nodename.Replace(" ", "_");
            nodename = nodename.Replace("/", "_");

            try
            {
                _doc.Load(@".\\.\\.\XML_Files\ModulList.xml");
            }
            catch (Exception e)
            {
                if (e is FileNotFoundException)
                {
                    MessageBox.Show("XML File 'ModulList' not Found. Please Contact Support.", "XML File not Found");
                }
                if (e is XmlException)
                {
                    MessageBox.Show("Error in XML File 'ModulList'", "Error in XML File");
                }
                Environment.Exit(0);
            }

            foreach (XmlNode elem in _doc.DocumentElement.SelectSingleNode("/Modullist/Modules/Extensions/" + nodename))
            {
                Extensions extension = new Extensions(elem.Attributes["Name"]?.InnerText, Convert.ToInt32(elem.Attributes["Artnr"]?.InnerText), Convert.ToInt32(elem.Attributes["Powerextbus_mw"]?.InnerText), Convert.ToInt32(elem.Attributes["Maxmoduleonnode"]?.InnerText));
                // A missing numeric attribute converts to 0, so this drops any entry that lacks
                // one.
                if (extension.Maxmoduleonnode != 0 && extension.Powerextbus_mw != 0 && extension.Artnr != 0 && extension.Name != "")
                {
                    Extmodules.Add(elem.Attributes["Name"]?.InnerText, extension);
                }
            }

            return Extmodules;
        }
    }
}
