/*
 * Bundles several graphic items into one item whose position and size are their bounding box.
 * Moving the group shifts every member by the same offset. Disposing it disposes the members
 * unless Clear has emptied the list first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace NameCard
{
    [Serializable]
    class GroupedItem : GraphicItem
    {
        const string CLASS_NAME = "GroupedItem";

        List<GraphicItem> _gis = new List<GraphicItem>();

        public GroupedItem(List<GraphicItem> items)
        {
            // Needs at least one item. For example, members at (10,10) of size 20x5 and at (40,20)
            // of size 10x10 give a box at (10,10) of size 40x20.
            RectangleF rect = new RectangleF(items[0].Positionmm, SizeF.Empty);

            foreach (GraphicItem gi in items)
            {
                _gis.Add(gi);
                rect = RectangleF.Union(rect, new RectangleF(gi.Positionmm, gi.Sizemm));
            }

            _pos = rect.Location;
            _size = rect.Size;
        }

        public override bool SetPosition(PointF posmm)
        {
            if (_disposed)
                throw new ObjectDisposedException(CLASS_NAME);

            // Members move by the group's offset; for example, moving the group from (10,10) to
            // (15,8) shifts a member at (40,20) to (45,18).
            float diffX = posmm.X - _pos.X;
            float diffY = posmm.Y - _pos.Y;

            if (diffX == 0 && diffY == 0)
                return false;

            _pos = posmm;

            PointF posNew;

            foreach(var gi in _gis)
            {
                posNew = gi.Positionmm;

                posNew.X += diffX;
                posNew.Y += diffY;

                gi.SetPosition(posNew);
            }

            return true;
        }

        public void Clear()
        {
            // Emptying the list first leaves Dispose(bool) no members to dispose, so they outlive
            // the group.
            _gis.Clear();
            Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var gi in _gis)
                {
                    gi.Dispose();
                }

                _gis.Clear();
            }

            _disposed = true;
        }

        public override void BeDrawnOn(Graphics g)
        {
            base.BeDrawnOn(g);

            if (_gis == null)
                throw new ArgumentException("GroupedItem is empty.");

            // Members are drawn in list order, so later ones land on top.
            foreach (var gi in _gis)
            {
                gi.BeDrawnOn(g);
            }
        }

        public int Count
        {
            get
            {
                if (_disposed) throw new ObjectDisposedException(CLASS_NAME);

                return _gis.Count;
            }
        }

        public GraphicItem this[int i] 
        {
            get
            {
                if (_disposed) throw new ObjectDisposedException(CLASS_NAME);

                return _gis[i];
            }
        }

        public IEnumerator<GraphicItem> GetEnumerator()
        {
            // Because this is an iterator, the check runs at the first MoveNext, not when
            // GetEnumerator is called.
            if (_disposed) throw new ObjectDisposedException(CLASS_NAME);

            foreach (var gi in _gis)
            {
                yield return gi;
            }
        }
    }
}
