/*
 * Builds the main window: a docking panel holding a navigator tree on the left, a Properties
 * window with a PropertyGrid on the right and a graph window as the document, plus File and Tools
 * menus. The form owns the project state (load chain, moves, motor, application data and
 * accessories) and keeps it in step with the tree. Navigator events edit ordered copies that are
 * re-keyed 0..n-1, loads are hooked for change and refresh events, and every change ends in
 * Calculate. Calculate recomputes each move, rebuilds the move nodes and redraws the graphs of
 * _graphMove. New and Open swap all state in SetProject, which unhooks the old objects before
 * hooking the new ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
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

        /// <summary>
        /// The docking panel, menu and three tool windows are created with the form and live for
        /// its whole lifetime, and SetProject swaps only the project objects below.
        /// </summary>
        private DockPanel _dockPanel = new DockPanel();
        private MenuStrip _menuStrip = new MenuStrip();
        private ToolWindow _propertiesWindow = new ToolWindow();
        private PropertyGrid _propertyGrid = new PropertyGrid();
        private FrmNavigator _navigator = new FrmNavigator();
        private FrmGraph _graph = new FrmGraph();

        private ApplicationData _applicationData = new ApplicationData();
        /// <summary>
        /// SetLoads rewrites the keys to 0..n-1 after every change, so a key is the load's current
        /// position, not a stable id, and loads are looked up by Name instead.
        /// </summary>
        private SortedList<int, ILoad> _loads = new SortedList<int, ILoad>();
        private Moves _moves = new Moves();
        private Motor _motor = new Motor();
        private SortedList<int, IAccessory> _accessories = NewAccessories();
        /// <summary>
        /// This is the move whose graphs DrawGraphs shows, and null clears all three graphs.
        /// </summary>
        private Move _graphMove;
        /// <summary>
        /// This flag is true while Calculate removes and re-adds move nodes, so
        /// TreeView_AfterSelect ignores the selection changes the rebuild fires.
        /// </summary>
        private bool _rebuildingTree;

        #endregion

        public MainForm()
        {
            Text = "Drive sizing";
            ClientSize = new System.Drawing.Size(1000, 700);

            ToolStripMenuItem fileMenu = new ToolStripMenuItem("File");
            fileMenu.DropDownItems.Add("New", null, delegate { NewProject(); });
            fileMenu.DropDownItems.Add("Open...", null, FileOpen_Click);
            fileMenu.DropDownItems.Add("Save As...", null, FileSaveAs_Click);
            fileMenu.DropDownItems.Add(new ToolStripSeparator());
            fileMenu.DropDownItems.Add("Exit", null, delegate { Close(); });
            _menuStrip.Items.Add(fileMenu);
            ToolStripMenuItem toolsMenu = new ToolStripMenuItem("Tools");
            toolsMenu.DropDownItems.Add("Settings", null, delegate { ShowInProperties(Settings.MainSettings); });
            _menuStrip.Items.Add(toolsMenu);

            _dockPanel.Dock = DockStyle.Fill;
            _dockPanel.Theme = new PlainTheme();
            _dockPanel.DocumentStyle = DocumentStyle.DockingWindow;

            // The fill panel is added before the menu strip so layout docks the menu along the top
            // first and the panel fills only the space left below it.
            Controls.Add(_dockPanel);
            Controls.Add(_menuStrip);
            MainMenuStrip = _menuStrip;

            _propertyGrid.Dock = DockStyle.Fill;
            _propertiesWindow.Text = "Properties";
            // Closing the Properties window hides it instead of disposing it, so _propertyGrid
            // stays alive for later selections.
            _propertiesWindow.HideOnClose = true;
            _propertiesWindow.Controls.Add(_propertyGrid);
            _propertiesWindow.Show(_dockPanel, DockState.DockRight);

            _navigator.CreateTreeView();
            _navigator.AddInsertLoadEvent += Navigator_AddInsertLoadEvent;
            _navigator.MoveRemoveLoadEvent += Navigator_MoveRemoveLoadEvent;
            _navigator.AddInsertMoveEvent += Navigator_AddInsertMoveEvent;
            _navigator.MoveRemoveMoveEvent += Navigator_MoveRemoveMoveEvent;
            _navigator.treeView_Navigator.AfterSelect += TreeView_AfterSelect;
            _propertyGrid.PropertyValueChanged += PropertyGrid_PropertyValueChanged;
            _motor.PropertyChanged += Motor_PropertyChanged;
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

        /// <summary>
        /// The load chain, keyed 0..n-1; the first is nearest the motor.
        /// </summary>
        public SortedList<int, ILoad> Loads
        {
            get { return _loads; }
        }

        public Moves Moves
        {
            get { return _moves; }
        }

        public Motor Motor
        {
            get { return _motor; }
        }

        public ApplicationData ApplicationData
        {
            get { return _applicationData; }
        }

        /// <summary>
        /// The 16 accessory slots, in the order XML.LoadFromXml fills them.
        /// </summary>
        public SortedList<int, IAccessory> Accessories
        {
            get { return _accessories; }
        }

        #endregion

        #region Loads

        private void Navigator_AddInsertLoadEvent(object sender, AddInsertLoadEventArgs e)
        {
            // New loads are named from their type with the first free number, e.g. a second ball
            // screw becomes BallScrew2 when BallScrew1 exists.
            ILoad load = CreateLoad(e.MainType, FreeName(e.MainType.ToString(), _loads.Values.Select(l => l.Name)));
            List<ILoad> chain = _loads.Values.ToList();
            int index = chain.FindIndex(l => l.Name == e.NodeName);
            // The new load goes before the clicked load, and clicking the Loads node itself or a
            // name not in the chain appends it. For example, chain [Coupling1, BallScrew1] with
            // BallScrew1 clicked puts a new GearBox1 at index 1, giving [Coupling1, GearBox1,
            // BallScrew1].
            if (e.NodeName == "Loads" || index < 0)
                index = chain.Count;
            chain.Insert(index, load);
            // _loads must hold the new chain before the moves update, since UpdateLoadResults is
            // passed it, and ActivateLoadResult then uses the index the load now has.
            SetLoads(chain);
            AttachLoad(load);
            foreach (Move move in _moves.MovesList.Values)
            {
                move.UpdateLoadResults(_loads);
                move.ActivateLoadResult(index);
            }
            _navigator.AddLoadNode(index, load, load.Name);
            Calculate();
        }

        private void Navigator_MoveRemoveLoadEvent(object sender, MoveRemoveLoadEventArgs e)
        {
            // This works on a copy of the chain, since SetLoads clears _loads before refilling it.
            // An unknown node name returns with no change.
            List<ILoad> chain = _loads.Values.ToList();
            int index = chain.FindIndex(l => l.Name == e.NodeName);
            if (index < 0)
                return;
            ILoad load = chain[index];
            int newIndex = index;
            // MoveUp at index 0 or MoveDown at the end gives an index outside the chain, and
            // Insert leaves newIndex equal to index. The else-if below skips both cases, with no
            // change and no recalculation.
            if (e.MoveRemoveEvent == MoveRemoveEvent.MoveUp) newIndex = index - 1;
            if (e.MoveRemoveEvent == MoveRemoveEvent.MoveDown) newIndex = index + 1;

            if (e.MoveRemoveEvent == MoveRemoveEvent.Remove)
            {
                chain.RemoveAt(index);
                SetLoads(chain);
                // The load is unhooked so it no longer renames tree nodes or refreshes the grid,
                // and it is cleared from the grid so it cannot be edited after removal.
                DetachLoad(load);
                _navigator.RemoveLoadNode(load.Name);
                if (_propertyGrid.SelectedObject == load)
                    _propertyGrid.SelectedObject = null;
                UpdateMovesAndCalculate();
            }
            else if (newIndex != index && newIndex >= 0 && newIndex < chain.Count)
            {
                chain.RemoveAt(index);
                chain.Insert(newIndex, load);
                SetLoads(chain);
                // The node is removed and re-added at its new position, then selected again so the
                // grid follows the moved load.
                _navigator.RemoveLoadNode(load.Name);
                _navigator.AddLoadNode(newIndex, load, load.Name);
                _navigator.SelectLoadNode(load.Name);
                UpdateMovesAndCalculate();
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
            // Any other main type has no load class here and throws.
            throw new ArgumentException("No load of type " + mainType + ".");
        }

        /// <summary>
        /// The prefix with the first number from 1 that no name in use has.
        /// </summary>
        private static string FreeName(string prefix, IEnumerable<string> names)
        {
            // For example, prefix Move with names Move1 and Move3 tests Move1, then Move2, which
            // is free and is returned.
            int number = 1;
            while (names.Contains(prefix + number))
                number++;
            return prefix + number;
        }

        /// <summary>
        /// After the chain changed: each move keeps the active flags of its loads, then all is
        /// calculated again.
        /// </summary>
        private void UpdateMovesAndCalculate()
        {
            foreach (Move move in _moves.MovesList.Values)
                move.UpdateLoadResults(_loads);
            Calculate();
        }

        private void SetLoads(IList<ILoad> chain)
        {
            // Keys are renumbered from list order. The chain passed must not be _loads.Values
            // itself, because _loads is cleared first, so callers pass a ToList copy.
            _loads.Clear();
            for (int i = 0; i < chain.Count; i++)
                _loads.Add(i, chain[i]);
        }

        /// <summary>
        /// Every load must implement INotifyPropertyChanged, or the cast below throws.
        /// </summary>
        private void AttachLoad(ILoad load)
        {
            ((INotifyPropertyChanged)load).PropertyChanged += Load_PropertyChanged;
            // The refresh event is looked up by name through reflection, so only load types
            // declaring a public RefreshPropertyGridEvent get the handler, and the others are
            // skipped.
            System.Reflection.EventInfo refresh = load.GetType().GetEvent("RefreshPropertyGridEvent");
            if (refresh != null)
                refresh.AddEventHandler(load, new EventHandler<RefreshPropertyGridEventArgs>(Load_RefreshPropertyGridEvent));
        }

        /// <summary>
        /// Removal works with new delegate instances because delegates for the same method and
        /// target compare equal. Callers detach before dropping a load so it stops calling this
        /// form.
        /// </summary>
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
                // The tree node still carries the old name, so it is found by OldName under Loads
                // and renamed in both Name and Text so later lookups by the new name succeed.
                TreeNode node = _navigator.FindNode(_navigator.FindNode(_navigator.treeView_Navigator.Nodes[0], "Loads"), load.OldName);
                if (node != null)
                {
                    node.Name = load.Name;
                    node.Text = load.Name;
                }
            }
            // AutoSelect changes which properties are read-only, so the rules are applied again
            // and the grid is redrawn to show them.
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

        #region Moves

        private void Navigator_AddInsertMoveEvent(object sender, AddInsertMoveEventArgs e)
        {
            // Predefined moves start with a Symmetric profile, which SetSectors gives three
            // sectors, while user-defined moves start Undefined with a single sector.
            Profile profile = e.MoveType == MoveType.PreDefined ? Profile.Symmetric : Profile.Undefined;
            Move move = new Move(FreeName("Move", _moves.MovesList.Values.Select(m => m.Name)), e.MoveType, profile);
            // The handler is hooked here and unhooked on removal and in SetProject, so only moves
            // in the project react to sector edits.
            move.SectorsList.CollectionChanged += move.Sectors_CollectionChanged;
            move.ActivateLoadResults(_loads);

            List<Move> moves = _moves.MovesList.Values.ToList();
            int index = moves.FindIndex(m => m.Name == e.NodeName);
            // Placement follows the same rule as loads: before the clicked move, or appended for
            // the Moves node or an unknown name.
            if (e.NodeName == "Moves" || index < 0)
                index = moves.Count;
            moves.Insert(index, move);
            SetMoves(moves);
            _graphMove = move;
            // Calculate creates the move's node, so the node can be selected only afterwards.
            Calculate();
            SelectMoveNode(move);
        }

        private void Navigator_MoveRemoveMoveEvent(object sender, MoveRemoveMoveEventArgs e)
        {
            List<Move> moves = _moves.MovesList.Values.ToList();
            int index = moves.FindIndex(m => m.Name == e.NodeName);
            // Insert requests and unknown names return before anything changes.
            if (index < 0 || e.MoveRemoveEvent == MoveRemoveEvent.Insert)
                return;
            Move move = moves[index];
            int newIndex = index;
            if (e.MoveRemoveEvent == MoveRemoveEvent.MoveUp) newIndex = index - 1;
            if (e.MoveRemoveEvent == MoveRemoveEvent.MoveDown) newIndex = index + 1;

            if (e.MoveRemoveEvent == MoveRemoveEvent.Remove)
            {
                moves.RemoveAt(index);
                move.SectorsList.CollectionChanged -= move.Sectors_CollectionChanged;
                if (_propertyGrid.SelectedObject == move)
                    _propertyGrid.SelectedObject = null;
                // Removing the graphed move makes the next draw clear the graphs.
                if (_graphMove == move)
                    _graphMove = null;
            }
            else if (newIndex != index && newIndex >= 0 && newIndex < moves.Count)
            {
                moves.RemoveAt(index);
                moves.Insert(newIndex, move);
            }
            else
                return;
            // Out-of-range moves have already returned, so renumbering and recalculation only run
            // after a real change. The node is reselected afterwards because Calculate rebuilds
            // all move nodes.
            SetMoves(moves);
            Calculate();
            if (e.MoveRemoveEvent != MoveRemoveEvent.Remove)
                SelectMoveNode(move);
        }

        private void SetMoves(IList<Move> moves)
        {
            // The same renumbering rule as SetLoads applies here: keys 0..n-1 come from a copied
            // list.
            _moves.MovesList.Clear();
            for (int i = 0; i < moves.Count; i++)
                _moves.MovesList.Add(i, moves[i]);
        }

        /// <summary>
        /// One sector per phase of the profile: 2 for Triangular, 3 for Symmetric and Asymmetric,
        /// 1 for a user-defined move, none for a predefined move without a profile.
        /// </summary>
        private static void SetSectors(Move move)
        {
            int count = 0;
            if (move.MoveType == MoveType.UserDefined)
                count = 1;
            else if (move.Profile == Profile.Triangular)
                count = 2;
            else if (move.Profile == Profile.Symmetric || move.Profile == Profile.Asymmetric)
                count = 3;
            // Sectors are trimmed from the end or appended as new, so the first sectors keep their
            // data, e.g. Symmetric to Triangular drops only the third sector.
            while (move.SectorsList.Count > count)
                move.SectorsList.RemoveAt(move.SectorsList.Count - 1);
            while (move.SectorsList.Count < count)
                move.SectorsList.Add(new Sector());
        }

        /// <summary>
        /// Calculates every move (profile, load chain, motor), rebuilds the move nodes and draws
        /// the graphs of the selected move.
        /// </summary>
        public void Calculate()
        {
            foreach (Move move in _moves.MovesList.Values)
            {
                // Sectors are sized before the result calls, so each move is calculated with the
                // phase count of its current profile and type.
                SetSectors(move);
                move.CalcMoveResults();
                move.CalcLoadResults(_loads);
                move.CalcMotorResults(_motor);
            }

            _rebuildingTree = true;
            _navigator.treeView_Navigator.BeginUpdate();
            // The finally block resets _rebuildingTree and calls EndUpdate, so an exception during
            // the rebuild cannot leave the tree frozen or its selection events ignored.
            try
            {
                TreeNode movesNode = _navigator.FindNode(_navigator.treeView_Navigator.Nodes[0], "Moves");
                // The children are copied to a list first, so RemoveMoveNode can change the Moves
                // node's children during the loop.
                foreach (TreeNode node in movesNode.Nodes.Cast<TreeNode>().ToList())
                    _navigator.RemoveMoveNode(node.Name);
                foreach (KeyValuePair<int, Move> pair in _moves.MovesList)
                {
                    _navigator.AddMoveNode(pair.Key, pair.Value, pair.Value.Name);
                    // Sector nodes are named Sector1, Sector2 and so on in list order, so a
                    // sector's node name follows its position, not the sector itself.
                    for (int i = 0; i < pair.Value.SectorsList.Count; i++)
                        _navigator.AddSectorNode(pair.Value.SectorsList[i], pair.Value.Name, "Sector" + (i + 1), i);
                }
                // The move shown in the grid gets its node selected again after the rebuild, and
                // because _rebuildingTree is set, that selection skips TreeView_AfterSelect's
                // work.
                Move shown = _propertyGrid.SelectedObject as Move;
                if (shown != null)
                    SelectMoveNode(shown);
            }
            finally
            {
                _navigator.treeView_Navigator.EndUpdate();
                _rebuildingTree = false;
            }
            _propertyGrid.Refresh();
            DrawGraphs();
        }

        private void DrawGraphs()
        {
            if (_graphMove == null)
            {
                _graph.ClearJerkAccAndVelDistGraph();
                _graph.ClearTorqueAndRegenPwrGraph();
                _graph.ClearTorquePerComponentsGraph();
                return;
            }
            List<SectorElement> elements = _graphMove.GetAllSectorElements();
            _graph.CreateJerkAccAndVelDistGraphs(elements);
            // The speed factor passed is 60 / InpMovePerRev of the move's total load results, e.g.
            // 0.01 gives 6000.
            _graph.AddMotorSpeedToVelGraph(elements, 60 / _graphMove.TotalLoadResults.InpMovePerRev, _motor.NomSpd, _motor.MaxSpd);
            _graph.CreateTorqueGraph(elements, _motor.NomTrq, _motor.MaxTrq);
            _graph.CreateTorquePerComponentGraph(_graphMove.MotorResults, _graphMove.LoadResultsList);
        }

        private void SelectMoveNode(Move move)
        {
            TreeNode node = _navigator.FindNode(_navigator.FindNode(_navigator.treeView_Navigator.Nodes[0], "Moves"), move.Name);
            // Setting SelectedNode raises AfterSelect, which shows the move in the grid and makes
            // it the graphed move unless a rebuild is running.
            _navigator.treeView_Navigator.SelectedNode = node;
        }

        private void Motor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AutoSelect")
            {
                _motor.SetOrResetReadOnlyAttributes(_motor);
                _propertyGrid.Refresh();
            }
        }

        #endregion

        #region Project file

        private static SortedList<int, IAccessory> NewAccessories()
        {
            // Every project gets fresh instances, in a fixed order that gives the keys 0..15.
            IAccessory[] slots =
            {
                new Cable(MainType.EncoderCable), new Cable(MainType.MotorCable), new Cable(MainType.BrakeCable),
                new Drive(), new BrakeResistor(), new Filter(MainType.EMCFilter), new Filter(MainType.DCFilter),
                new Option(MainType.Battery), new Option(MainType.Safety), new Option(MainType.IOCard),
                new Option(MainType.IOCable), new Option(MainType.BusCable), new Option(MainType.Controller),
                new Option(MainType.ExtensionCard), new Option(MainType.ExtensionCable), new Option(MainType.ExtensionTerminal)
            };
            SortedList<int, IAccessory> accessories = new SortedList<int, IAccessory>();
            for (int i = 0; i < slots.Length; i++)
                accessories.Add(i, slots[i]);
            return accessories;
        }

        public void NewProject()
        {
            SetProject(new ApplicationData(), new Moves(), new SortedList<int, ILoad>(), new Motor(), NewAccessories());
        }

        /// <summary>
        /// Reads a project into fresh objects and shows it; a file that XML rejects throws and
        /// leaves the open project as it was.
        /// </summary>
        public void OpenProject(string fileName)
        {
            ApplicationData applicationData = new ApplicationData();
            Moves moves = new Moves();
            SortedList<int, ILoad> loads = new SortedList<int, ILoad>();
            Motor motor = new Motor();
            SortedList<int, IAccessory> accessories = NewAccessories();
            // The file stream is closed as soon as reading ends, before the new objects are shown.
            using (FileStream stream = File.OpenRead(fileName))
                new XML().LoadFromXml(stream, applicationData, moves, loads, motor, accessories);
            SetProject(applicationData, moves, loads, motor, accessories);
        }

        public void SaveProject(string fileName)
        {
            // Calculate runs first so the objects written reflect the current inputs.
            Calculate();
            new XML().SaveAsXml(fileName, _applicationData, _moves, _loads, _motor, _accessories);
        }

        private void SetProject(ApplicationData applicationData, Moves moves, SortedList<int, ILoad> loads, Motor motor, SortedList<int, IAccessory> accessories)
        {
            TreeNode root = _navigator.treeView_Navigator.Nodes[0];
            _navigator.treeView_Navigator.BeginUpdate();
            // The old objects are unhooked before the fields are replaced, otherwise the old
            // loads, moves and motor would still call into this form.
            foreach (ILoad load in _loads.Values)
            {
                DetachLoad(load);
                _navigator.RemoveLoadNode(load.Name);
            }
            foreach (Move move in _moves.MovesList.Values)
                move.SectorsList.CollectionChanged -= move.Sectors_CollectionChanged;
            _motor.PropertyChanged -= Motor_PropertyChanged;
            _navigator.FindNode(root, "ApplicationData").Nodes.Clear();
            // Clearing the selection keeps the grid from editing an object of the old project.
            _propertyGrid.SelectedObject = null;

            _applicationData = applicationData;
            _motor = motor;
            _motor.PropertyChanged += Motor_PropertyChanged;
            _accessories = accessories;
            // The loads passed are copied and renumbered 0..n-1, and the given list itself is not
            // kept.
            SetLoads(loads.Values.ToList());
            foreach (KeyValuePair<int, ILoad> pair in _loads)
            {
                AttachLoad(pair.Value);
                _navigator.AddLoadNode(pair.Key, pair.Value, pair.Value.Name);
            }
            _moves = moves;
            foreach (Move move in _moves.MovesList.Values)
            {
                move.SectorsList.CollectionChanged += move.Sectors_CollectionChanged;
                move.UpdateLoadResults(_loads);
            }
            // The first move becomes the graphed move, and with no moves the graphs are cleared.
            // Old move nodes are not removed here because Calculate rebuilds all of them.
            _graphMove = _moves.MovesList.Values.FirstOrDefault();
            _navigator.AddApplicationDataNode(_applicationData);
            Calculate();
            _navigator.treeView_Navigator.EndUpdate();
            root.EnsureVisible();
        }

        private void FileOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Project files (*.xml)|*.xml";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    OpenProject(dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Open", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void FileSaveAs_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Project files (*.xml)|*.xml";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SaveProject(dialog.FileName);
            }
        }

        #endregion

        #region Properties window

        private void PropertyGrid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // The ApplicationData node is rebuilt from the edited object, and any grid edit then
            // recalculates everything.
            if (_propertyGrid.SelectedObject == _applicationData)
            {
                _navigator.FindNode(_navigator.treeView_Navigator.Nodes[0], "ApplicationData").Nodes.Clear();
                _navigator.AddApplicationDataNode(_applicationData);
            }
            Calculate();
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root node and selections fired during a rebuild are ignored.
            if (_rebuildingTree || e.Node == null || e.Node.Parent == null)
                return;
            if (e.Node.Name == "ApplicationData")
                ShowInProperties(_applicationData);
            if (e.Node.Name == "Motor")
            {
                // The motor's read-only rules are applied before it is shown, as ShowInProperties
                // does for loads.
                _motor.SetOrResetReadOnlyAttributes(_motor);
                _propertyGrid.SelectedObject = _motor;
            }
            TreeNode moveNode = e.Node;
            // This climbs to the node directly under Moves, so selecting a sector shows its move,
            // e.g. Sector2 under Move1 climbs to Move1. For a node outside Moves the climb ends at
            // the root, whose missing parent gives no move.
            while (moveNode.Parent != null && moveNode.Parent.Name != "Moves")
                moveNode = moveNode.Parent;
            Move move = moveNode.Parent == null ? null : _moves.MovesList.Values.FirstOrDefault(m => m.Name == moveNode.Name);
            if (move != null)
            {
                ShowInProperties(move);
                _graphMove = move;
                DrawGraphs();
            }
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
            // Applying the rules before setting SelectedObject means the grid reads the updated
            // read-only state on first display.
            if (component != null)
                component.SetOrResetReadOnlyAttributes((ILoad)component);
            _propertyGrid.SelectedObject = item;
        }

        #endregion
    }
}
