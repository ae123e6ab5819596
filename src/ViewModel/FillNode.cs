/*
 * Wraps one node name in a Node property that raises PropertyChanged when it is set, so bound
 * controls update.
 */
namespace CalsaNix.ViewModel
{
    public class FillNode : BaseViewModel
    {

        private string nodes;

        public FillNode(string Node)
        {
            this.nodes = Node;
        }
        public string Node
        {
            get { return nodes; }
            set
            {
                nodes = value;
                RaisePropertyChanged("Node");
            }
        }

    }
}
