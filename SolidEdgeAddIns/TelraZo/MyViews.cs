using System;
using System.Windows.Forms;
using SolidEdgeSDK.AddIn;

namespace TelraZo
{
    /// <summary>The add-in's overlay on the 3D view: it follows the active window.</summary>
    public class MyViewOverlay3D : IDisposable
    {
        public MyViewOverlay3D(MyAddIn addIn)
        {
        }

        public SolidEdgeFramework.Window Window { get; set; }

        public void Dispose() => Window = null;
    }

    public class MyEdgeBarPage : EdgeBarPage
    {
    }

    /// <summary>The document's EdgeBar page: it names the document it belongs to.</summary>
    public class MyDocumentEdgeBarControl : UserControl
    {
        private readonly Label _label = new Label { Dock = DockStyle.Fill };
        private SolidEdgeFramework.SolidEdgeDocument _document;

        public MyDocumentEdgeBarControl() => Controls.Add(_label);

        public SolidEdgeFramework.Application Application { get; set; }
        public EdgeBarPage EdgeBarPage { get; set; }

        public SolidEdgeFramework.SolidEdgeDocument Document
        {
            get => _document;
            set
            {
                _document = value;
                _label.Text = value?.Name ?? "";
            }
        }
    }

    /// <summary>The add-in's second EdgeBar page ("Native Messages").</summary>
    public class NativeMessageEdgeBarControl : UserControl
    {
        public EdgeBarPage EdgeBarPage { get; set; }
    }

    public class AboutDialog : Form
    {
        public AboutDialog() => Text = "About " + Properties.Resources.AddInDescription;
    }

    public class MyCustomDialog : Form
    {
    }
}
