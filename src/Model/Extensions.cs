/*
 * Holds one extension module's name, article number, extension bus power draw and per-node module
 * limit as read-only values, and lists the dictionary keys of modules whose power draw exceeds a
 * remaining budget.
 */
namespace CalsaNix.Model
{
    using System.Collections.Generic;
    using System.Linq;

    public class Extensions
    {
        private string name;
        private int artnr;
        private int powerextbus_mw;
        private int maxmoduleonnode;

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public int Artnr
        {
            get
            {
                return this.artnr;
            }
        }

        public int Powerextbus_mw
        {
            get
            {
                return this.powerextbus_mw;
            }
        }

        public int Maxmoduleonnode
        {
            get
            {
                return this.maxmoduleonnode;
            }
        }

        public Extensions(string name, int artnr, int powerextbus, int maxmodulesnode)
        {
            this.name = name;
            this.artnr = artnr;
            this.powerextbus_mw = powerextbus;
            this.maxmoduleonnode = maxmodulesnode;
        }

        /// <summary>
        /// returns all extension.modules that are above the remaining power 
        /// </summary>
        public static List<string> SearchOverLimiteModules(Dictionary<string, Extensions> modules, int remainingpower)
        {
            // An empty dictionary yields an empty list, and result keys follow the dictionary's
            // enumeration order.
            List<string> errorlist = new List<string>();
            List<Extensions> extensionstolist = modules.Values.ToList();

            int index = 0;

            foreach (var item in extensionstolist)
            {
                // The comparison is strict: with remainingpower 100 and draws of 80, 100 and 120,
                // only the 120 module is reported.
                if (extensionstolist[index].Powerextbus_mw > remainingpower)
                {
                    // Keys are paired with values by position, which works because the Values and
                    // Keys of an unchanged Dictionary enumerate in the same order.
                    errorlist.Add(modules.Keys.ElementAt(index));
                }

                index++;
            }

            return errorlist;
        }
    }
}
