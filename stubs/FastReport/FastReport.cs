// Stand-in for the FastReport report library (not served): a report is its .frx XML; the preview
// shows the texts of its objects in page order, the designer control its objects as a tree.
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace FastReport
{
    public class Report
    {
        public Report()
        {
            Dictionary = new Dictionary();
        }

        public Dictionary Dictionary { get; private set; }

        public XDocument Document { get; private set; }

        public FastReport.Preview.PreviewControl Preview { get; set; }

        public void Load(string fileName)
        {
            Document = XDocument.Load(fileName);
        }

        /// <summary>Shows the report in Preview: the Text of each object, in document order.</summary>
        public void Show()
        {
            Preview.Lines = Document.Root.Descendants().Select(x => (string)x.Attribute("Text")).Where(x => x != null).ToArray();
        }
    }

    public class Dictionary
    {
        public XElement Element { get; private set; }

        /// <summary>Reads the Dictionary element (data sources, parameters) of a .frx file.</summary>
        public void Load(string fileName)
        {
            Element = XDocument.Load(fileName).Root.Element("Dictionary");
        }
    }
}

namespace FastReport.Utils
{
    public enum UIStyle
    {
        Office2007Silver
    }

    public static class Res
    {
        public static XDocument Locale { get; private set; }

        public static void LoadLocale(string fileName)
        {
            Locale = XDocument.Load(fileName);
        }
    }
}

namespace FastReport.Preview
{
    public class PreviewControl : UserControl
    {
        private readonly TextBox text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };

        public PreviewControl()
        {
            Controls.Add(text);
        }

        public string[] Lines
        {
            get { return text.Lines; }
            set { text.Lines = value; }
        }
    }
}

namespace FastReport.Design.StandardDesigner
{
    public class DesignerControl : UserControl, ISupportInitialize
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill };

        public DesignerControl()
        {
            Controls.Add(tree);
        }

        public bool AskSave { get; set; }

        public string LayoutState { get; set; }

        public bool ShowMainMenu { get; set; }

        public FastReport.Utils.UIStyle UIStyle { get; set; }

        public Report Report { get; set; }

        /// <summary>Shows the report's objects (pages, bands, texts) by name.</summary>
        public void RefreshLayout()
        {
            tree.Nodes.Clear();
            if (Report?.Document != null)
            {
                tree.Nodes.Add(Node(Report.Document.Root));
                tree.ExpandAll();
            }
        }

        private static TreeNode Node(XElement element)
        {
            TreeNode node = new TreeNode(element.Name.LocalName + " " + (string)element.Attribute("Name"));
            foreach (XElement child in element.Elements())
            {
                node.Nodes.Add(Node(child));
            }
            return node;
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}
