using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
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
        private SortedList<int, ILoad> _loads = new SortedList<int, ILoad>();

        #endregion

        public MainForm()
        {
            Text = "Drive sizing";
            ClientSize = new System.Drawing.Size(1000, 700);

            ToolStripMenuItem fileMenu = new ToolStripMenuItem("File");
            fileMenu.DropDownItems.Add("Exit", null, delegate { Close(); });
            _menuStrip.Items.Add(fileMenu);
            ToolStripMenuItem toolsMenu = new ToolStripMenuItem("Tools");
            toolsMenu.DropDownItems.Add("Settings", null, delegate { ShowInProperties(Settings.MainSettings); });
            _menuStrip.Items.Add(toolsMenu);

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
            _navigator.AddInsertLoadEvent += Navigator_AddInsertLoadEvent;
            _navigator.MoveRemoveLoadEvent += Navigator_MoveRemoveLoadEvent;
            _navigator.treeView_Navigator.AfterSelect += TreeView_AfterSelect;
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

        /// <summary>
        /// The load chain, keyed 0..n-1; the first is nearest the motor.
        /// </summary>
        public SortedList<int, ILoad> Loads
        {
            get { return _loads; }
        }

        #endregion

        #region Loads

        private void Navigator_AddInsertLoadEvent(object sender, AddInsertLoadEventArgs e)
        {
            ILoad load = CreateLoad(e.MainType, FreeName(e.MainType.ToString(), _loads.Values.Select(l => l.Name)));
            List<ILoad> chain = _loads.Values.ToList();
            int index = chain.FindIndex(l => l.Name == e.NodeName);
            if (e.NodeName == "Loads" || index < 0)
                index = chain.Count;
            chain.Insert(index, load);
            SetLoads(chain);
            AttachLoad(load);
            _navigator.AddLoadNode(index, load, load.Name);
        }

        private void Navigator_MoveRemoveLoadEvent(object sender, MoveRemoveLoadEventArgs e)
        {
            List<ILoad> chain = _loads.Values.ToList();
            int index = chain.FindIndex(l => l.Name == e.NodeName);
            if (index < 0)
                return;
            ILoad load = chain[index];
            int newIndex = index;
            if (e.MoveRemoveEvent == MoveRemoveEvent.MoveUp) newIndex = index - 1;
            if (e.MoveRemoveEvent == MoveRemoveEvent.MoveDown) newIndex = index + 1;

            if (e.MoveRemoveEvent == MoveRemoveEvent.Remove)
            {
                chain.RemoveAt(index);
                SetLoads(chain);
                DetachLoad(load);
                _navigator.RemoveLoadNode(load.Name);
                if (_propertyGrid.SelectedObject == load)
                    _propertyGrid.SelectedObject = null;
            }
            else if (newIndex != index && newIndex >= 0 && newIndex < chain.Count)
            {
                chain.RemoveAt(index);
                chain.Insert(newIndex, load);
                SetLoads(chain);
                _navigator.RemoveLoadNode(load.Name);
                _navigator.AddLoadNode(newIndex, load, load.Name);
                _navigator.SelectLoadNode(load.Name);
            }
        }

        private static ILoad CreateLoad(MainType mainType, string name)
        {
            switch (mainType)
            {
                case MainType.BallScrew: return new BallScrew(name);
                case MainType.Coupling: return new Coupling(name);
                case MainType.GearBox: return new GearBox(name);
                case MainType.ToothedBelt: return new ToothedBelt(name);
                case MainType.RackAndPinion: return new RackAndPinion(name);
                case MainType.TurnTable: return new TurnTable(name);
                case MainType.Mass: return new LoadMass(name);
                case MainType.Inertia: return new LoadInertia(name);
                case MainType.Torque: return new LoadTorque(name);
                case MainType.Force: return new LoadForce(name);
            }
            throw new ArgumentException("No load of type " + mainType + ".");
        }

        /// <summary>
        /// The prefix with the first number from 1 that no name in use has.
        /// </summary>
        private static string FreeName(string prefix, IEnumerable<string> names)
        {
            int number = 1;
            while (names.Contains(prefix + number))
                number++;
            return prefix + number;
        }

        private void SetLoads(IList<ILoad> chain)
        {
            _loads.Clear();
            for (int i = 0; i < chain.Count; i++)
                _loads.Add(i, chain[i]);
        }

        private void AttachLoad(ILoad load)
        {
            ((INotifyPropertyChanged)load).PropertyChanged += Load_PropertyChanged;
            System.Reflection.EventInfo refresh = load.GetType().GetEvent("RefreshPropertyGridEvent");
            if (refresh != null)
                refresh.AddEventHandler(load, new EventHandler<RefreshPropertyGridEventArgs>(Load_RefreshPropertyGridEvent));
        }

        private void DetachLoad(ILoad load)
        {
            ((INotifyPropertyChanged)load).PropertyChanged -= Load_PropertyChanged;
            System.Reflection.EventInfo refresh = load.GetType().GetEvent("RefreshPropertyGridEvent");
            if (refresh != null)
                refresh.RemoveEventHandler(load, new EventHandler<RefreshPropertyGridEventArgs>(Load_RefreshPropertyGridEvent));
        }

        private void Load_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ILoad load = (ILoad)sender;
            if (e.PropertyName == "Name")
            {
                TreeNode node = _navigator.FindNode(_navigator.FindNode(_navigator.treeView_Navigator.Nodes[0], "Loads"), load.OldName);
                if (node != null)
                {
                    node.Name = load.Name;
                    node.Text = load.Name;
                }
            }
            if (e.PropertyName == "AutoSelect" && load is GenericLoadComponent)
            {
                ((GenericLoadComponent)load).SetOrResetReadOnlyAttributes(load);
                _propertyGrid.Refresh();
            }
        }

        private void Load_RefreshPropertyGridEvent(object sender, RefreshPropertyGridEventArgs e)
        {
            _propertyGrid.Refresh();
        }

        #endregion

        #region Properties window

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null || e.Node.Parent == null)
                return;
            if (e.Node.Parent.Name == "Loads")
            {
                ILoad load = _loads.Values.FirstOrDefault(l => l.Name == e.Node.Name);
                if (load != null)
                    ShowInProperties(load);
            }
        }

        /// <summary>
        /// Shows an object in the Properties window; a load with ratings first gets its read-only
        /// rules applied.
        /// </summary>
        private void ShowInProperties(object item)
        {
            GenericLoadComponent component = item as GenericLoadComponent;
            if (component != null)
                component.SetOrResetReadOnlyAttributes((ILoad)component);
            _propertyGrid.SelectedObject = item;
        }

        #endregion
    }
}
