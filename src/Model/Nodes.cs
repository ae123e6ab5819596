/*
 * Holds a node's name, article number, maximum extension bus power, MAS string and maximum module
 * count as read-only values fixed at construction, with no setters.
 */
namespace CalsaNix.Model
{
    public class Nodes
    {
        private string name;
        private int artnr;
        private int maxpowerextbus_mw;

        private string mas;

        private int maxmodulecount;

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
        public int Maxpowerextbus_mw
        {
            get
            {
                return this.maxpowerextbus_mw;
            }
        }
        public string MAS
        {
            get
            {
                return this.mas;
            }
        }
        public int Maxmodulecount
        {
            get
            {
                return this.maxmodulecount;
            }
        }

        /// <summary>
        /// Each argument is stored unchanged without range or null checks, so zero, negative or
        /// null values are kept as passed.
        /// </summary>
        public Nodes(string name, int artnr, int maxpower, string mas, int maxmodules)
        {
            this.name = name;
            this.artnr = artnr;
            this.maxpowerextbus_mw = maxpower;
            this.mas = mas;
            this.maxmodulecount = maxmodules;
        }
    }
}
