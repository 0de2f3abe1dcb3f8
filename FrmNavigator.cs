/*
 * Shows a drive application as a tree in a dockable tool window and turns right-click menu choices
 * into events for other code to handle. CreateTreeView must run first: it adds the tree control,
 * builds a fixed skeleton under one root node, and fills the five context menus. The Add, Remove
 * and Select methods all start at Nodes[0] and rely on that skeleton, so they mirror outside load,
 * move and sector lists into the tree by locating nodes by Name through the recursive FindNode.
 * Menu clicks act on the node that the right-click handler selected. They raise one of four events
 * carrying that node's Text and the chosen type or action, with a null sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;

namespace DockSample
{
    public partial class FrmNavigator : ToolWindow
    {
        /// <summary>
        /// Public tree control. It only joins the form's controls when CreateTreeView runs, and
        /// every lookup in this class begins at its first root node.
        /// </summary>
        public TreeView treeView_Navigator = new TreeView();
        /// <summary>
        /// Menu on the root node that offers expand-all and collapse-all for the whole tree.
        /// </summary>
        ContextMenuStrip contextMenuStrip_DriveApplication = new ContextMenuStrip();
        /// <summary>
        /// Menu on the Loads node; its single "New load" item opens a submenu of load types.
        /// </summary>
        ContextMenuStrip contextMenuStrip_AddInsertLoad = new ContextMenuStrip();
        /// <summary>
        /// Menu on the Moves node; its single "New move" item opens a submenu of move types.
        /// </summary>
        ContextMenuStrip contextMenuStrip_AddInsertMove = new ContextMenuStrip();
        /// <summary>
        /// Shared by every load node added through AddLoadNode, so one menu instance serves all of
        /// them.
        /// </summary>
        ContextMenuStrip contextMenuStrip_MoveRemoveLoad = new ContextMenuStrip();
        /// <summary>
        /// Shared by every move node added through AddMoveNode.
        /// </summary>
        ContextMenuStrip contextMenuStrip_MoveRemoveMove = new ContextMenuStrip();
        
        /// <summary>
        /// Raised from a load-type menu item with the selected node's Text, either "Loads" for a
        /// new load or a load node's text for an insert.
        /// </summary>
        public event EventHandler<AddInsertLoadEventArgs> AddInsertLoadEvent;
        /// <summary>
        /// Raised from a move-type menu item with the selected node's Text and the chosen move
        /// type.
        /// </summary>
        public event EventHandler<AddInsertMoveEventArgs> AddInsertMoveEvent;
        /// <summary>
        /// Raised for MoveUp, MoveDown or Remove on a load node; Insert on a load node goes through
        /// AddInsertLoadEvent instead.
        /// </summary>
        public event EventHandler<MoveRemoveLoadEventArgs> MoveRemoveLoadEvent;
        /// <summary>
        /// Raised for Insert, MoveUp, MoveDown or Remove on a move node.
        /// </summary>
        public event EventHandler<MoveRemoveMoveEventArgs> MoveRemoveMoveEvent;

        public FrmNavigator()
        {
            // Only sets window properties; the tree stays empty until CreateTreeView is called.
            InitializeComponent();
        }

        /// <summary>
        /// Call once: a second call would add another tree control and duplicate every node and
        /// menu item.
        /// </summary>
        public void CreateTreeView()
        {
            treeView_Navigator.Dock             = DockStyle.Fill;
            treeView_Navigator.HotTracking      = true;
            treeView_Navigator.Scrollable       = true;
            // Right clicks select the node first, which the menu handlers depend on because they
            // read SelectedNode.
            treeView_Navigator.NodeMouseClick  += new TreeNodeMouseClickEventHandler(treeView_Navigator_NodeMouseClick);

            Controls.Add(treeView_Navigator);

            // Passing the text alone leaves Name empty, so FindNode never matches the root; all
            // searches start from it rather than looking for it.
            TreeNode appDriveNode = new TreeNode("DriveApplication");
            treeView_Navigator.Nodes.Add(appDriveNode);

            //Create context menus for the tree view
            string[] cAMenu = { "Expand all", "Collapse all" };

            foreach (string s in cAMenu)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(s);
                item.Click += new EventHandler(ContextMenuStrip_DriveApplication_Click);
                contextMenuStrip_DriveApplication.Items.Add(item);
            }
            appDriveNode.ContextMenuStrip = contextMenuStrip_DriveApplication;
            List<string> nodeNames = new List<string>();
            List<string> nodeTexts = new List<string>();
            nodeNames.Add("OverView"); nodeTexts.Add("OverView");
            nodeNames.Add("Accessories"); nodeTexts.Add("Accessories");
            nodeNames.Add("Results"); nodeTexts.Add("Results");
            // Builds the fixed skeleton level by level: DriveApplication holds OverView,
            // Accessories and Results; OverView holds ApplicationData; Results holds Moves and
            // Components; Components holds Motor and Loads.
            AddTreeNodes(appDriveNode, nodeNames, nodeTexts);
            // The two lists are reused for each level, so they must be cleared before the next
            // batch or earlier names would be added again.
            nodeNames.Clear(); nodeTexts.Clear();
            nodeNames.Add("ApplicationData"); nodeTexts.Add("ApplicationData");
            // Each parent is found by Name after its own level exists, so the order of these
            // blocks matters: Results must exist before Moves can be placed under it.
            appDriveNode = FindNode(treeView_Navigator.Nodes[0], "OverView");
            AddTreeNodes(appDriveNode, nodeNames, nodeTexts);
            nodeNames.Clear(); nodeTexts.Clear();
            nodeNames.Add("Moves"); nodeTexts.Add("Moves");
            nodeNames.Add("Components"); nodeTexts.Add("Components");
            appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Results");
            AddTreeNodes(appDriveNode, nodeNames, nodeTexts);
            nodeNames.Clear(); nodeTexts.Clear();
            nodeNames.Add("Motor"); nodeTexts.Add("Motor");
            nodeNames.Add("Loads"); nodeTexts.Add("Loads");
            appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Components");
            AddTreeNodes(appDriveNode, nodeNames, nodeTexts);

            //The context menu for Loads node
            string[] loadItems = { "New load" };

            foreach (string s in loadItems)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(s);
                item.Click += new EventHandler(ContextMenuStrip_AddInsertLoad_Click);
                contextMenuStrip_AddInsertLoad.Items.Add(item);
            }
            appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Loads");
            appDriveNode.ContextMenuStrip = contextMenuStrip_AddInsertLoad;

            //The dropdown menu for each tool strip menu item for Loads
            string[] subLoadItems = { MainType.BallScrew.ToString(),    MainType.Coupling.ToString(),
                                      MainType.GearBox.ToString(),      MainType.ToothedBelt.ToString(),
                                      MainType.RackAndPinion.ToString(),MainType.TurnTable.ToString(),
                                      MainType.Mass.ToString(),         MainType.Inertia.ToString(),
                                      MainType.Torque.ToString(),       MainType.Force.ToString() };

            // Walks the menu to find "New load" by its text and gives it the submenu. The top item
            // and each subitem share one click handler, but "New load" matches no type name, so
            // clicking it raises nothing.
            for (int i = 0; i < contextMenuStrip_AddInsertLoad.Items.Count; i++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)contextMenuStrip_AddInsertLoad.Items[i];
                if(item.Text == "New load")
                    foreach (string s in subLoadItems)
                    {
                        ToolStripMenuItem dItem = new ToolStripMenuItem(s);
                        dItem.Click += new EventHandler(ContextMenuStrip_AddInsertLoad_Click);
                        item.DropDownItems.Add(dItem);
                        // The separator after TurnTable splits the list into the first six types
                        // and the last four (Mass, Inertia, Torque, Force).
                        if (s == MainType.TurnTable.ToString()) item.DropDownItems.Add(new ToolStripSeparator());
                    }
            }
            
            //The context menu for Moves node
            string[] moveItems = { "New move" };

            foreach (string s in moveItems)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(s);
                item.Click += new EventHandler(ContextMenuStrip_AddInsertMove_Click);
                contextMenuStrip_AddInsertMove.Items.Add(item);
            }
            appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Moves");
            appDriveNode.ContextMenuStrip = contextMenuStrip_AddInsertMove;

            //The dropdown menu for each tool strip menu item for Moves
            string[] subMoveItems = { MoveType.PreDefined.ToString(), MoveType.UserDefined.ToString() };

            for (int i = 0; i < contextMenuStrip_AddInsertMove.Items.Count; i++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)contextMenuStrip_AddInsertMove.Items[i];
                if (item.Text == "New move")
                    foreach (string s in subMoveItems)
                    {
                        ToolStripMenuItem dItem = new ToolStripMenuItem(s);
                        dItem.Click += new EventHandler(ContextMenuStrip_AddInsertMove_Click);
                        item.DropDownItems.Add(dItem);
                    }
            }

            //The context menu for each Load node and its move and remove 
            //possibilities
            string[] moveRemoveItemsLoad = { MoveRemoveEvent.Insert.ToString(),   MoveRemoveEvent.MoveUp.ToString(),
                                            MoveRemoveEvent.MoveDown.ToString(), MoveRemoveEvent.Remove.ToString() };

            // Fills the load-node menu with Insert, MoveUp, MoveDown and Remove in that order.
            foreach (string s in moveRemoveItemsLoad)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(s);
                item.Click += new EventHandler(ContextMenuStrip_MoveRemoveLoad_Click);
                contextMenuStrip_MoveRemoveLoad.Items.Add(item);
            }

            // The move-node menu reuses the same four labels but wires them to the move handler.
            foreach (string s in moveRemoveItemsLoad)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(s);
                item.Click += new EventHandler(ContextMenuStrip_MoveRemoveMove_Click);
                contextMenuStrip_MoveRemoveMove.Items.Add(item);
            }
            string[] subLoadItems2 = { MainType.BallScrew.ToString(), MainType.Coupling.ToString(),
                                      MainType.GearBox.ToString(),      MainType.ToothedBelt.ToString(),
                                      MainType.RackAndPinion.ToString(),MainType.TurnTable.ToString(),
                                      MainType.Mass.ToString(),         MainType.Inertia.ToString(),
                                      MainType.Torque.ToString(),       MainType.Force.ToString() };

            for (int i = 0; i < contextMenuStrip_MoveRemoveLoad.Items.Count; i++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)contextMenuStrip_MoveRemoveLoad.Items[i];
                // Only Insert gets a submenu, and its items go to the add/insert load handler. As
                // a result, picking Insert then GearBox on a load node raises AddInsertLoadEvent
                // with that node's text.
                if (item.Text == MoveRemoveEvent.Insert.ToString())
                    foreach (string s in subLoadItems2)
                    {
                        ToolStripMenuItem dItem = new ToolStripMenuItem(s);
                        dItem.Click += new EventHandler(ContextMenuStrip_AddInsertLoad_Click);
                        item.DropDownItems.Add(dItem);
                        if (s == MainType.TurnTable.ToString()) item.DropDownItems.Add(new ToolStripSeparator());
                    }
            }
            
            string[] subMoveItems2 = { MoveType.PreDefined.ToString(), MoveType.UserDefined.ToString() };

            for (int i = 0; i < contextMenuStrip_MoveRemoveMove.Items.Count; i++)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)contextMenuStrip_MoveRemoveMove.Items[i];
                // Insert on a move node gets the same move-type submenu as "New move", routed to
                // the add/insert move handler.
                if (item.Text == MoveRemoveEvent.Insert.ToString())
                    foreach (string s in subMoveItems2)
                    {
                        ToolStripMenuItem dItem = new ToolStripMenuItem(s);
                        dItem.Click += new EventHandler(ContextMenuStrip_AddInsertMove_Click);
                        item.DropDownItems.Add(dItem);
                    }
            }
        }

        /// <summary>
        /// Appends five label nodes under ApplicationData without clearing existing ones, so each
        /// call adds another five. A null field shows only its label, for example "Customer: ".
        /// </summary>
        public void AddApplicationDataNode(ApplicationData applicationData)
        {
            List<string> nodeNames = new List<string>();
            List<string> nodeTexts = new List<string>();
            //ApplicationData
            nodeNames.Add("AppName");
            if (applicationData.AppName != null) nodeTexts.Add("AppName: " + applicationData.AppName);
            else nodeTexts.Add("AppName: ");
            nodeNames.Add("Date");
            if (applicationData.Date != null) nodeTexts.Add("Date: " + applicationData.Date);
            else nodeTexts.Add("Date: ");
            nodeNames.Add("Customer");
            if (applicationData.Customer != null) nodeTexts.Add("Customer: " + applicationData.Customer);
            else nodeTexts.Add("Customer: ");
            nodeNames.Add("OurRef");
            if (applicationData.OurRef != null) nodeTexts.Add("OurRef: " + applicationData.OurRef);
            else nodeTexts.Add("OurRef: ");
            nodeNames.Add("YourRef");
            if (applicationData.YourRef != null) nodeTexts.Add("YourRef: " + applicationData.YourRef);
            else nodeTexts.Add("YourRef: ");
            TreeNode appDriveNode = FindNode(treeView_Navigator.Nodes[0], "ApplicationData");
            AddTreeNodes(appDriveNode, nodeNames, nodeTexts);
            // Expands the whole tree, not only the new nodes.
            treeView_Navigator.ExpandAll();
        }

        /// <summary>
        /// Inserts at the given position among the Loads children, where index may equal the
        /// current count to append. Name and Text are both set to node because later removal and
        /// selection look the node up by Name.
        /// </summary>
        public void AddLoadNode(int index, ILoad load, string node)
        {
            TreeNode appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Loads");
            
            TreeNode loadNode = new TreeNode(node);
            loadNode.Name = node;
            loadNode.Text = node;
            loadNode.ContextMenuStrip = contextMenuStrip_MoveRemoveLoad;
            appDriveNode.Nodes.Insert(index, loadNode);
            // Selects the new node so a following menu action applies to it.
            treeView_Navigator.SelectedNode = loadNode;
        }

        /// <summary>
        /// Inserts the move node, then adds six children under it. LoadResults then gets a second
        /// batch of twelve formatted totals with units.
        /// </summary>
        public void AddMoveNode(int index, Move move, string node)
        {
            TreeNode appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Moves");
            
            TreeNode moveNode = new TreeNode(node);
            moveNode.Name = node;
            moveNode.Text = node;
            moveNode.ContextMenuStrip = contextMenuStrip_MoveRemoveMove;
            appDriveNode.Nodes.Insert(index, moveNode);
            List<string> nodeNames = new List<string>();
            List<string> nodeTexts = new List<string>();
            nodeNames.Add("MoveType");          nodeTexts.Add("MoveType: " + move.MoveType.ToString());
            nodeNames.Add("Profile"); nodeTexts.Add("Profile: " + move.Profile.ToString());
            nodeNames.Add("Time"); nodeTexts.Add("Time: " + move.Time.ToString());
            nodeNames.Add("Distance"); nodeTexts.Add("Distance: " + move.Distance.ToString());
            nodeNames.Add("Sectors"); nodeTexts.Add("Sectors");
            nodeNames.Add("LoadResults"); nodeTexts.Add("LoadResults");
            appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Moves");
            // Re-finds the move node by Name from the root rather than using moveNode directly. If
            // another node earlier in depth-first order shares this name, the children land there
            // instead.
            appDriveNode = FindNode(appDriveNode, moveNode.Name);
            AddTreeNodes(appDriveNode, nodeNames, nodeTexts);
            nodeNames.Clear(); nodeTexts.Clear();
            nodeNames.Add("TotalGearing"); nodeTexts.Add("TotalGearing: " + move.TotalLoadResults.AccOutGearing.ToString()+" :1");
            nodeNames.Add("PeakSpeed");      nodeTexts.Add("PeakSpeed: " + move.TotalLoadResults.PeakSpd.ToString()+" m/s");
            nodeNames.Add("RmsSpeed"); nodeTexts.Add("RmsSpeed: " + move.TotalLoadResults.RmsSpdED.ToString()+" m/s");
            string unit = " mm";
            // Move per revolution is shown in millimetres when InpMovePerRevUnitmm is true and in
            // degrees otherwise.
            if (!move.TotalLoadResults.InpMovePerRevUnitmm) unit = " °";
            nodeNames.Add("MovePerRev"); nodeTexts.Add("MovePerRev: " + move.TotalLoadResults.InpMovePerRev.ToString()+unit);
            nodeNames.Add("Backlash");      nodeTexts.Add("Backlash: " + move.TotalLoadResults.Backlash.ToString()+" arcmin");
            nodeNames.Add("TotalEfficiency");   nodeTexts.Add("TotalEfficiency: " + move.TotalLoadResults.Efficiency.ToString()+" %");
            nodeNames.Add("TotalInertia"); nodeTexts.Add("TotalInertia: " + move.TotalLoadResults.Inertia.ToString()+" kg•cm²");
            nodeNames.Add("TotalAccTorque"); nodeTexts.Add("TotalAccTorque: " + move.TotalLoadResults.AccTorque.ToString()+" Nm");
            nodeNames.Add("TotalConstTorque"); nodeTexts.Add("TotalConstTorque: " + move.TotalLoadResults.ConstTorque.ToString()+" Nm");
            nodeNames.Add("TotalDecTorque"); nodeTexts.Add("TotalDecTorque: " + move.TotalLoadResults.DecTorque.ToString()+" Nm");
            nodeNames.Add("TotalPeakTorque");   nodeTexts.Add("TotalPeakTorque: " + move.TotalLoadResults.PeakTrq.ToString()+" Nm");
            nodeNames.Add("TotalRmsTorque");   nodeTexts.Add("TotalRmsTorque: " + move.TotalLoadResults.RmsTrqED.ToString()+" Nm");
            appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Moves");
            appDriveNode = FindNode(appDriveNode, moveNode.Name);
            // Three lookups walk from Moves to this move to its LoadResults child. Here
            // "LoadResults" is searched only inside this move, so other moves' LoadResults nodes
            // are not hit.
            appDriveNode = FindNode(appDriveNode, "LoadResults");
            AddTreeNodes(appDriveNode, nodeNames, nodeTexts);
            appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Moves");
            appDriveNode.Expand();
        }

        /// <summary>
        /// Finds the Sectors node of the move whose Name is parentNode, inserts the sector at
        /// position, and adds thirteen formatted value nodes under it. Units are metres and
        /// seconds.
        /// </summary>
        public void AddSectorNode(Sector sector, string parentNode, string node, int position)
        {
            TreeNode appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Moves");
            appDriveNode = FindNode(appDriveNode, parentNode);
            appDriveNode = FindNode(appDriveNode, "Sectors");

            TreeNode sectorNode = new TreeNode();
            sectorNode.Name = node;
            sectorNode.Text = node;
            appDriveNode.Nodes.Insert(position, sectorNode);
            // Re-locates the new sector by Name within Sectors, so sector names must be distinct
            // within one move for the values to go under the right node.
            appDriveNode = FindNode(appDriveNode, node);

            List<string> nodeNames = new List<string>();
            List<string> nodeTexts = new List<string>();
            
            nodeNames.Add("Distance");
            nodeTexts.Add("Distance: " + sector.Distance.ToString() + " m");
            nodeNames.Add("Time");
            nodeTexts.Add("Time: " + sector.Time.ToString() + " s");
            nodeNames.Add("AverageAcc");
            nodeTexts.Add("AverageAcc: " + sector.AverageAcc.ToString() + " m/s²");
            nodeNames.Add("InitialSpeed");
            nodeTexts.Add("InitialSpeed: " + sector.InitialSpeed.ToString() + " m/s");
            nodeNames.Add("FinalSpeed");
            nodeTexts.Add("FinalSpeed: " + sector.FinalSpeed.ToString() + " m/s");
            nodeNames.Add("PercentSineVel");
            nodeTexts.Add("PercentSineVel: " + sector.PercentSineVel.ToString() + " %");
            nodeNames.Add("PercentSineAcc");
            nodeTexts.Add("PercentSineAcc: " + sector.PercentSineAcc.ToString() + " %");
            nodeNames.Add("AverageSpeed");
            nodeTexts.Add("AverageSpeed: " + sector.AverageSpeed.ToString() + " m/s");
            nodeNames.Add("PeakAcc");
            nodeTexts.Add("PeakAcc: " + sector.PeakAcc.ToString() + " m/s²");
            nodeNames.Add("ChangingAccTime");
            nodeTexts.Add("ChangingAccTime: " + sector.ChangingAccTime.ToString() + " s");
            nodeNames.Add("AverageJerk");
            nodeTexts.Add("AverageJerk: " + sector.AverageJerk.ToString() + " m/s³");
            nodeNames.Add("PeakJerk");
            nodeTexts.Add("PeakJerk: " + sector.PeakJerk.ToString() + " m/s³");
            nodeNames.Add("ChangingJerkTime");
            nodeTexts.Add("ChangingJerkTime: " + sector.ChangingJerkTime.ToString() + " s");
            AddTreeNodes(appDriveNode, nodeNames, nodeTexts);
        }

        /// <summary>
        /// Removes the first node named node found under Loads, searching at any depth below it.
        /// </summary>
        public void RemoveLoadNode(string node)
        {
            TreeNode appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Loads");
            TreeNode loadNode = FindNode(appDriveNode, node);
            appDriveNode.Nodes.Remove(loadNode); 
        }

        /// <summary>
        /// Selects a load by Name so that menu handlers reading SelectedNode act on it.
        /// </summary>
        public void SelectLoadNode(string node)
        {
            TreeNode appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Loads");
            TreeNode loadNode = FindNode(appDriveNode, node);
            treeView_Navigator.SelectedNode = loadNode;
        }

        /// <summary>
        /// Removes the first node named node found under Moves.
        /// </summary>
        public void RemoveMoveNode(string node)
        {
            TreeNode appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Moves");
            TreeNode moveNode = FindNode(appDriveNode, node);
            appDriveNode.Nodes.Remove(moveNode); 
        }

        /// <summary>
        /// Sectors are removed by position rather than name, so index must match the order used
        /// when they were inserted with AddSectorNode.
        /// </summary>
        public void RemoveSectorNode(string parentNode, int index)
        {
            TreeNode appDriveNode = FindNode(treeView_Navigator.Nodes[0], "Moves");
            appDriveNode = FindNode(appDriveNode, parentNode);
            appDriveNode = FindNode(appDriveNode, "Sectors");

            appDriveNode.Nodes.RemoveAt(index);
        }

        /// <summary>
        /// Depth-first, pre-order search of the descendants of parentNode, not parentNode itself.
        /// It returns the first node whose Name matches, or null when none does. For example,
        /// searching the root for "Loads" checks OverView, its subtree, Accessories, Results, Moves
        /// and its subtree, then Components, and finds Loads under it.
        /// </summary>
        public TreeNode FindNode(TreeNode parentNode, string nodeName)
        {
            foreach(TreeNode child in parentNode.Nodes)
	        {
                if (child.Name == nodeName) 
                    return child;
                TreeNode found = FindNode(child, nodeName);
                if (found != null) return found;
	        }
            return null;
        }

        /// <summary>
        /// Pairs names and texts by position: name k gets text k. nodeTexts must hold at least as
        /// many entries as nodeNames, and any extra texts are ignored. New nodes are appended after
        /// existing children.
        /// </summary>
        public void AddTreeNodes(TreeNode parentNode, IList<string> nodeNames, IList<string> nodeTexts)
        {
            int i = 0;

            foreach (string name in nodeNames)
            {
                TreeNode newNode = new TreeNode();
                newNode.Name = name;
                newNode.Text = nodeTexts[i];
                i++;
                parentNode.Nodes.Add(newNode);
            }        
        }

        /// <summary>
        /// Left clicks keep the tree's normal selection; only right clicks are handled here.
        /// </summary>
        void treeView_Navigator_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Without this, a context menu opened on one node would act on whatever node was
                // selected before.
                treeView_Navigator.SelectedNode = e.Node;
            }
        }

        void ContextMenuStrip_DriveApplication_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // ToolStripItem.ToString yields the item's text, so the two labels choose the action;
            // any other text collapses the tree.
            if (item.ToString() == "Expand all")
                treeView_Navigator.ExpandAll();
            else
                treeView_Navigator.CollapseAll();
        }

        /// <summary>
        /// Maps the clicked item's text to a load type by comparing it with each type name. The
        /// selected node's Text is passed on as the name, so "Loads" means add and a load node's
        /// text means insert at that node.
        /// </summary>
        void ContextMenuStrip_AddInsertLoad_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Set by the right-click handler just before the menu opened.
            TreeNode parentNode = treeView_Navigator.SelectedNode;
            if (parentNode != null)
            {
                if (item.ToString() == MainType.BallScrew.ToString())    RaiseAddInsertLoadEvent(parentNode.Text, MainType.BallScrew);
                if (item.ToString() == MainType.ToothedBelt.ToString())  RaiseAddInsertLoadEvent(parentNode.Text, MainType.ToothedBelt);
                if (item.ToString() == MainType.Coupling.ToString())     RaiseAddInsertLoadEvent(parentNode.Text, MainType.Coupling);
                if (item.ToString() == MainType.GearBox.ToString())      RaiseAddInsertLoadEvent(parentNode.Text, MainType.GearBox);
                if (item.ToString() == MainType.Mass.ToString())         RaiseAddInsertLoadEvent(parentNode.Text, MainType.Mass);
                if (item.ToString() == MainType.TurnTable.ToString())    RaiseAddInsertLoadEvent(parentNode.Text, MainType.TurnTable);
                if (item.ToString() == MainType.RackAndPinion.ToString())RaiseAddInsertLoadEvent(parentNode.Text, MainType.RackAndPinion);
                if (item.ToString() == MainType.Inertia.ToString())      RaiseAddInsertLoadEvent(parentNode.Text, MainType.Inertia);
                if (item.ToString() == MainType.Torque.ToString())       RaiseAddInsertLoadEvent(parentNode.Text, MainType.Torque);
                if (item.ToString() == MainType.Force.ToString())        RaiseAddInsertLoadEvent(parentNode.Text, MainType.Force);
            }
        }
        
        void RaiseAddInsertLoadEvent(string name, MainType type)
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between check and call cannot leave a null to invoke.
            EventHandler<AddInsertLoadEventArgs> handler = AddInsertLoadEvent;
            if (handler != null)
            {
                // Subscribers receive a null sender and must use the event arguments to tell which
                // node and type were chosen.
                handler(null, new AddInsertLoadEventArgs(name, type));
            }
        }
      
        /// <summary>
        /// Handles only MoveUp, MoveDown and Remove; the Insert item on a load node raises nothing
        /// here, because its submenu goes through the load add/insert handler.
        /// </summary>
        void ContextMenuStrip_MoveRemoveLoad_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            TreeNode parentNode = treeView_Navigator.SelectedNode; 
            if (parentNode.Name != null)
            {
                if (item.ToString() == MoveRemoveEvent.MoveDown.ToString()) RaiseMoveRemoveLoadEvent(parentNode.Text, MoveRemoveEvent.MoveDown);
                if (item.ToString() == MoveRemoveEvent.MoveUp.ToString()) RaiseMoveRemoveLoadEvent(parentNode.Text, MoveRemoveEvent.MoveUp);
                if (item.ToString() == MoveRemoveEvent.Remove.ToString()) RaiseMoveRemoveLoadEvent(parentNode.Text, MoveRemoveEvent.Remove);
            }
        }

        void RaiseMoveRemoveLoadEvent(string name, MoveRemoveEvent nodeEvent)
        {
            EventHandler<MoveRemoveLoadEventArgs> handler = MoveRemoveLoadEvent;
            if (handler != null)
            {
                handler(null, new MoveRemoveLoadEventArgs(name, nodeEvent));
            }
        }

        /// <summary>
        /// Shared by the "New move" submenu and the Insert submenu on move nodes. The Text of the
        /// selected node tells the subscriber which of the two was used, either "Moves" or a move
        /// node's text.
        /// </summary>
        void ContextMenuStrip_AddInsertMove_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            TreeNode parentNode = treeView_Navigator.SelectedNode;
            if (parentNode != null)
            {
                if (item.ToString() == MoveType.PreDefined.ToString()) RaiseAddInsertMoveEvent(parentNode.Text, MoveType.PreDefined);
                if (item.ToString() == MoveType.UserDefined.ToString()) RaiseAddInsertMoveEvent(parentNode.Text, MoveType.UserDefined);
            }
        }

        void RaiseAddInsertMoveEvent(string name, MoveType moveType)
        {
            EventHandler<AddInsertMoveEventArgs> handler = AddInsertMoveEvent;
            if (handler != null)
            {
                handler(null, new AddInsertMoveEventArgs(name, moveType));
            }
        }

        /// <summary>
        /// Unlike the load version, this also raises for the Insert item itself, so choosing Insert
        /// on a move node can reach subscribers through this event as well as through
        /// AddInsertMoveEvent.
        /// </summary>
        void ContextMenuStrip_MoveRemoveMove_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            TreeNode parentNode = treeView_Navigator.SelectedNode; 
            if (parentNode.Name != null)
            {
                if (item.ToString() == MoveRemoveEvent.Insert.ToString()) RaiseMoveRemoveMoveEvent(parentNode.Text, MoveRemoveEvent.Insert); 
                if (item.ToString() == MoveRemoveEvent.MoveDown.ToString()) RaiseMoveRemoveMoveEvent(parentNode.Text, MoveRemoveEvent.MoveDown);
                if (item.ToString() == MoveRemoveEvent.MoveUp.ToString()) RaiseMoveRemoveMoveEvent(parentNode.Text, MoveRemoveEvent.MoveUp);
                if (item.ToString() == MoveRemoveEvent.Remove.ToString()) RaiseMoveRemoveMoveEvent(parentNode.Text, MoveRemoveEvent.Remove);
            }
        }

        void RaiseMoveRemoveMoveEvent(string name, MoveRemoveEvent nodeEvent)
        {
            // Same local copy and null check as the other raise methods, again with a null sender.
            EventHandler<MoveRemoveMoveEventArgs> handler = MoveRemoveMoveEvent;
            if (handler != null)
            {
                handler(null, new MoveRemoveMoveEventArgs(name, nodeEvent));
            }
        }

    }
}
