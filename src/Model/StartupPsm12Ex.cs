/*
 * Reads the children of /Modullist/Modules/Nodes_with_PSM12ex from the module list XML file and
 * turns each into a Nodes object. Startup stores the view model and loads the file again on every
 * call. Each object is stored in the public Nodes dictionary by its Name attribute and then passed
 * to the view model's AddnodesPsm. A load failure shows a message and exits the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Xml;
using CalsaNix.ViewModel;

namespace CalsaNix.Model
{
    public class StartupPsm12Ex : BaseViewModel
    {
        public Dictionary<String, Nodes> Nodes = new Dictionary<string, Nodes>();
        readonly XmlDocument _doc = new XmlDocument();
        PowerCalculatorViewModel _pcvm;

        public void Startup(PowerCalculatorViewModel pcvm)
        {
            _pcvm = pcvm;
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
                // Exit follows any exception from Load, including kinds that get no message.
                Environment.Exit(0);
            }

            try
            {

                foreach (XmlNode elem in _doc.DocumentElement.SelectSingleNode("/Modullist/Modules/Nodes_with_PSM12ex"))
                {
                    Nodes n = new Nodes(elem.Attributes["Name"]?.InnerText, Convert.ToInt32(elem.Attributes["Artnr"]?.InnerText),
                        Convert.ToInt32(elem.Attributes["Maxpowerextbus_mw"]?.InnerText), elem.Attributes["MAS"]?.InnerText,
                        Convert.ToInt32(elem.Attributes["Maxmodulecount"]?.InnerText));

                    // Dictionary.Add throws ArgumentException on a repeated Name. It runs before
                    // AddnodesPsm, so the view model never receives that duplicate.
                    Nodes.Add(elem.Attributes["Name"]?.InnerText, n);
                    _pcvm.AddnodesPsm(n.Name, n);
                }
            }
            catch (XmlException)
            {
                MessageBox.Show("Error in XML File 'ModulList'", "Error in XML File");
                Environment.Exit(0);
            }
        }
    }
}
