using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;


namespace NameCard
{
    [Serializable]
    class SheetLayout
    {
        public const string FileFilter = "用紙レイアウトデータ (*.sly)|*.sly|すべてのファイル (*.*)|*.*";

        /// <summary>
        /// This is excluded from serialization, so a deserialized layout has no File until one is
        /// assigned.
        /// </summary>
        [NonSerialized]
        FileInfo _file; // file which the data were loaded from or will be stored in

        PaperSize _size; // only PaperKind.A4 is available. this prepared for future versions

        float _mgnleft = 14; // (mm)
        float _mgntop = 11;  //

        float _intH = 91; // the horizontal interval (mm)
        float _intV = 55; // the vertical interval (mm)

        /// <summary>
        /// With the defaults, M × N gives 2 × 5 = 10 name cards per sheet.
        /// </summary>
        int _m = 2; // column count of name card per a sheet
        int _n = 5; // row count of name card per a sheet


        public SheetLayout()
        {
            _size = new PaperSize();
            _size.RawKind = (int)PaperKind.A4;
        }

        // interval between name cards
        public float IntervalHmm
        {
            get { return _intH; }
            set { _intH = value; }
        }

        public float IntervalVmm
        {
            get { return _intV; }
            set { _intV = value; }
        }

        public float MarginLeftmm
        {
            get { return _mgnleft; }
            set { _mgnleft = value; }
        }

        public float MarginTopmm
        {
            get { return _mgntop; }
            set { _mgntop = value; }
        }

        public int M
        {
            get { return _m; }
            set { _m = value; }
        }

        public int N
        {
            get { return _n; }
            set { _n = value; }
        }

        public PaperSize Size
        {
            get { return _size; }
        }

        public FileInfo File
        {
            get { return _file; }
            set { _file = value; }
        }
    }
}
