using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockSample
{
    /// <summary>
    /// Main window: a DockPanel with the tool windows and the menu.
    /// </summary>
    public class MainForm : Form
    {
        #region Fields

        private DockPanel _dockPanel = new DockPanel();
        private MenuStrip _menuStrip = new MenuStrip();
        private ToolWindow _propertiesWindow = new ToolWindow();
        private PropertyGrid _propertyGrid = new PropertyGrid();
        private FrmNavigator _navigator = new FrmNavigator();
        private FrmGraph _graph = new FrmGraph();

        private ApplicationData _applicationData = new ApplicationData();

        #endregion

        public MainForm()
        {
            Text = "Drive sizing";
            ClientSize = new System.Drawing.Size(1000, 700);

            ToolStripMenuItem fileMenu = new ToolStripMenuItem("File");
            fileMenu.DropDownItems.Add("Exit", null, delegate { Close(); });
            _menuStrip.Items.Add(fileMenu);

            _dockPanel.Dock = DockStyle.Fill;
            _dockPanel.Theme = new PlainTheme();
            _dockPanel.DocumentStyle = DocumentStyle.DockingWindow;

            Controls.Add(_dockPanel);
            Controls.Add(_menuStrip);
            MainMenuStrip = _menuStrip;

            _propertyGrid.Dock = DockStyle.Fill;
            _propertiesWindow.Text = "Properties";
            _propertiesWindow.HideOnClose = true;
            _propertiesWindow.Controls.Add(_propertyGrid);
            _propertiesWindow.Show(_dockPanel, DockState.DockRight);

            _navigator.CreateTreeView();
            _navigator.AddApplicationDataNode(_applicationData);
            _navigator.Show(_dockPanel, DockState.DockLeft);
            _graph.Show(_dockPanel, DockState.Document);
        }

        #region Properties

        public DockPanel DockPanel
        {
            get { return _dockPanel; }
        }

        public PropertyGrid PropertyGrid
        {
            get { return _propertyGrid; }
        }

        public FrmNavigator Navigator
        {
            get { return _navigator; }
        }

        public FrmGraph Graph
        {
            get { return _graph; }
        }

        #endregion
    }
}
