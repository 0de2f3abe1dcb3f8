/*
 * Defines the argument objects passed with load, move and property-grid refresh events. Four of
 * them pair a node name with one enum value that says what kind of item or change is meant, and
 * the fifth carries a single flag. All fields are set in the constructors or through public
 * setters, so a handler can read the values and also overwrite them before later handlers see
 * them.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using WeifenLuo.WinFormsUI.Docking;
using System.Data.SqlClient;
using System.Windows.Forms.DataVisualization.Charting;

using DockSample;
using DockSample.Customization;

namespace DockSample
{
    #region Class AddInsertLoadEventArgs

    /// <summary>
    /// Class to pass parameters when raising an "Add" or "Insert" Load Event.
    /// </summary>
    public class AddInsertLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Name of the affected node, stored as given, and null or empty names are not rejected.
        /// </summary>
        private string _nodeName;
        /// <summary>
        /// Kind of component the added or inserted load is, of the same MainType type that
        /// components stamp in their constructors.
        /// </summary>
        private MainType _mainType;
        public AddInsertLoadEventArgs(string nodeName, MainType mainType)
        {
            _nodeName = nodeName;
            _mainType = mainType;
        }
        public string NodeName
        {
            get { return _nodeName; }
            set { _nodeName = value; }
        }
        public MainType MainType
        {
            get { return _mainType; }
            set { _mainType = value; }
        }
    }
    #endregion

    #region Class MoveRemoveLoadEventArgs

    /// <summary>
    /// Class to pass parameters when raising an "Move" or "Remove" Load Event.
    /// </summary>
    public class MoveRemoveLoadEventArgs : EventArgs
    {
        private string _nodeName;
        /// <summary>
        /// Tells handlers which of the move or remove actions happened for the named node.
        /// </summary>
        private MoveRemoveEvent _moveRemoveEvent;
        public MoveRemoveLoadEventArgs(string nodeName, MoveRemoveEvent moveRemoveEvent)
        {
            _nodeName = nodeName;
            _moveRemoveEvent = moveRemoveEvent;
        }
        public string NodeName
        {
            get { return _nodeName; }
            set { _nodeName = value; }
        }
        public MoveRemoveEvent MoveRemoveEvent
        {
            get { return _moveRemoveEvent; }
            set { _moveRemoveEvent = value; }
        }
    }
    #endregion

    #region Class AddInsertMoveEventArgs

    /// <summary>
    /// Class to pass parameters when raising an "Add" or "Insert" Move Event.
    /// </summary>
    public class AddInsertMoveEventArgs : EventArgs
    {
        private string _nodeName;
        /// <summary>
        /// Kind of move the added or inserted item is.
        /// </summary>
        private MoveType _moveType;
        public AddInsertMoveEventArgs(string nodeName, MoveType moveType)
        {
            _nodeName = nodeName;
            _moveType = moveType;
        }
        public string NodeName
        {
            get { return _nodeName; }
            set { _nodeName = value; }
        }
        public MoveType MoveType
        {
            get { return _moveType; }
            set { _moveType = value; }
        }
    }
    #endregion

    #region Class MoveRemoveMoveEventArgs

    /// <summary>
    /// Class to pass parameters when raising an "Move" or "Remove" Move Event.
    /// </summary>
    public class MoveRemoveMoveEventArgs : EventArgs
    {
        private string _nodeName;
        private MoveRemoveEvent _moveRemoveEvent;
        public MoveRemoveMoveEventArgs(string nodeName, MoveRemoveEvent MoveRemoveEvent)
        {
            _nodeName = nodeName;
            _moveRemoveEvent = MoveRemoveEvent;
        }
        public string NodeName
        {
            get { return _nodeName; }
            set { _nodeName = value; }
        }
        public MoveRemoveEvent MoveRemoveEvent
        {
            get { return _moveRemoveEvent; }
            set { _moveRemoveEvent = value; }
        }
    }
    #endregion

    public class RefreshPropertyGridEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false because the constructor takes no value, so the raiser must set
        /// RefreshPropertyGridEvent to true after creating the object for handlers to read true.
        /// </summary>
        private bool _refreshPropertyGridEvent;

        /// <summary>
        /// Takes no parameters, so the flag is set afterwards through its property.
        /// </summary>
        public RefreshPropertyGridEventArgs()
        {
        }
        public bool RefreshPropertyGridEvent
        {
            get { return _refreshPropertyGridEvent; }
            set { _refreshPropertyGridEvent = value; }
        }
    }
}
