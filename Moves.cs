using System.Collections.Generic;

namespace DockSample
{
    /// <summary>
    /// The moves of a project, keyed 0..n-1 in the order they are made.
    /// </summary>
    public class Moves
    {
        private SortedList<int, Move> _movesList = new SortedList<int, Move>();

        public SortedList<int, Move> MovesList
        {
            get { return _movesList; }
        }
    }
}
