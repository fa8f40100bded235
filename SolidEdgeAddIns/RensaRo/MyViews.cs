using System.Windows.Forms;

namespace RensaRo
{
    /// <summary>The add-in's overlay on a 3D view: whether it shows the cutout picks.</summary>
    public class MyViewOverlay : SolidEdgeCommunity.AddIn.ViewOverlay
    {
        public bool Showcutout { get; set; }
    }

    /// <summary>The document's EdgeBar page: it names the document.</summary>
    public class MyEdgeBarControl : SolidEdgeCommunity.AddIn.EdgeBarControl
    {
        private readonly Label _label = new Label { Dock = DockStyle.Fill };

        public MyEdgeBarControl()
        {
            Text = "Robot simulator";
            Controls.Add(_label);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            _label.Text = Document?.Name ?? "";
        }
    }

    /// <summary>The draft environment's ribbon: the settings only (its documents have no 3D picks).</summary>
    internal class Ribbon2d : SolidEdgeCommunity.AddIn.Ribbon
    {
        public Ribbon2d()
        {
            LoadXml(System.Reflection.Assembly.GetExecutingAssembly(), "RensaRo.Ribbon2d.xml");
        }

        public override void OnControlClick(SolidEdgeCommunity.AddIn.RibbonControl control)
        {
            if (control.CommandId == 4)
            {
                var options = new BriroLin.Options(BriroLin.CompType.UNSET, SolidEdgeCommunity.Extensions.ApplicationExtensions.GetActiveDocument(SolidEdgeCommunity.AddIn.SolidEdgeAddIn.Instance.Application));
                options.LoadSettings();
                new Forms.FormSettings(options).ShowDialog();
                options.SaveSettings();
            }
        }
    }
}
