/*
 * SnapState holds a list of PageItem, a DataPoint named MouseWCoordinate and an IsFromSnapPoint
 * flag. Each is exposed through a property that reads or writes its field with no checks.
 */
using System.Collections.Generic;
namespace App
{
    public sealed class SnapState
    {
        private List<PageItem> items;
        private DataPoint mouseWCoordinate;
        private bool isFromSnapPoint;
        /// <summary>
        /// The getter returns the stored list itself, so any holder of it sees changes made through
        /// another reference.
        /// </summary>
        public List<PageItem> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }
        public DataPoint MouseWCoordinate
        {
            get
            {
                return mouseWCoordinate;
            }
            set
            {
                mouseWCoordinate = value;
            }
        }
        public bool IsFromSnapPoint
        {
            get
            {
                return isFromSnapPoint;
            }
            set
            {
                isFromSnapPoint = value;
            }
        }
        public SnapState()
        {
        }
    }
}
