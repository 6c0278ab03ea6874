/*
 * Models a name card: a background of a given size and colour plus an ordered list of drawable
 * items, either text (Characters) or bitmaps (BitmapImage). NameCard.BeDrawnOn fills the
 * background rectangle and then has each item draw itself in insertion order. ItemHit scans the
 * same list for the first item whose rectangle holds a point. Positions and sizes are named in
 * millimetres but are handed to Graphics as they are, so the Graphics' page unit decides the
 * scale. The card owns its items and disposes them; a BitmapImage owns and disposes its bitmap.
 * All these types are serializable, but the disposed flag and the cached font height are not
 * saved.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

#endregion

namespace NameCard
{
    /// <summary>
    /// Describes a font by value (family, point size, style, colour) so that it can be stored and
    /// compared; a real Font is built from it only when drawing.
    /// </summary>
    [Serializable]
    internal struct FontInfo
    {
        public string FamilyName;
        public float EmSizePoint;
        public FontStyle Style;
        public Color Color;

        public FontInfo(string familyname,
                        float emsizept,
                        FontStyle fontstyle,
                        Color color)
        {
            this.FamilyName = familyname;
            this.EmSizePoint = emsizept;
            this.Style = fontstyle;
            this.Color = color;
        }

        /// <summary>
        /// The caller owns the returned Font and must dispose it. Color is not part of the Font;
        /// Characters uses it for the brush.
        /// </summary>
        public Font CreateFont()
        {
            if (this.FamilyName == null ||
                this.FamilyName.Length == 0)
            {
                throw new ArgumentException("FamilyName is missing in FontInfo.");
            }

            return new Font(this.FamilyName,
                            this.EmSizePoint,
                            this.Style);
        }

        /// <summary>
        /// Compares field by field. Color uses System.Drawing.Color equality, which treats a named
        /// colour and an ARGB-built colour of the same value as different.
        /// </summary>
        public static bool operator ==(FontInfo a , FontInfo b)
        {
            if (a.FamilyName != b.FamilyName) { return false; }
            if (a.EmSizePoint != b.EmSizePoint) { return false; }
            if (a.Style != b.Style) { return false; }
            if (a.Color != b.Color) { return false; }

            return true;
        }

        public static bool operator !=(FontInfo a, FontInfo b)
        {
            return !(a == b);
        }
    };

    /// <summary>
    /// Base for drawable items. It holds a position and size in millimetres, and every accessor
    /// throws after disposal, so each subclass must set _disposed in its Dispose(bool).
    /// </summary>
    [Serializable]
    internal abstract class GraphicItem : IDisposable
    {
        private const string CLASS_NAME = "GraphicItem";

        protected bool _disposed;
        protected PointF _pos;
        protected SizeF  _size;

        protected abstract void Dispose(bool disposing);

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer passes false so that subclasses leave managed objects such as bitmaps
        /// alone.
        /// </summary>
        ~GraphicItem()
        {
            this.Dispose(false);
        }


        /// <summary>
        /// The base version only validates; overrides call it first and then draw. SizeF.IsEmpty is
        /// true only when both width and height are zero, so a 0 x 5 size passes.
        /// </summary>
        public virtual void BeDrawnOn(Graphics g)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            if (this._size.IsEmpty)
            {
                throw new ArgumentException("Sizemm is missing in GraphicItem.");
            }
        }

        /// <summary>
        /// リージョンにマウスカーソルが届いているか判定する
        /// </summary>
        /// <param name="posmm">カーソル座標[mm]（このアイテム基準）</param>
        /// <returns>カーソルが届いていればtrue、届いていなければfalse</returns>
        public bool Hit(PointF posmm)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            // Bounds are inclusive. Example: an item at (10, 20) of size 30 x 5 is hit by (40, 25)
            // but not by (40.1, 25). posmm is compared with the item's own Leftmm and Topmm, so it
            // must be in the same coordinate space as Positionmm.
            if (posmm.X < this.Leftmm || this.Leftmm + this.Widthmm < posmm.X)
            {
                //横位置がリージョン外
                return false;
            }

            if (posmm.Y < this.Topmm || this.Topmm + this.Heightmm < posmm.Y)
            {
                //縦位置がリージョン外
                return false;
            }

            return true;
        }

        /// <summary>
        /// 描画位置を指定する。
        /// 描画位置とは、任意のグラフィック要素の左上点を指す。
        /// 多角形等の場合は、その要素の外接矩形の左上点とする。
        /// </summary>
        /// <param name="posmm">描画位置[mm]</param>
        /// <returns>true=位置が変わった、false=位置が変わっていない</returns>
        public virtual bool SetPosition(PointF posmm)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            // The return value tells whether _pos changed; an equal position leaves the item
            // untouched.
            if (this._pos == posmm)
            {
                return false;
            }

            this._pos = posmm;
            return true;
        }

        /// <summary>
        /// 描画位置[mm]
        /// </summary>
        public PointF Positionmm
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._pos;
            }
        }

        /// <summary>
        /// 上位置[mm]
        /// </summary>
        public float Topmm
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._pos.Y;
            }
        }

        /// <summary>
        /// 左位置[mm]
        /// </summary>
        public float Leftmm
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._pos.X;
            }
        }

        /// <summary>
        /// 描画サイズ[mm]
        /// </summary>
        public SizeF Sizemm
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._size;
            }
        }

        /// <summary>
        /// 幅サイズ[mm]
        /// </summary>
        public float Widthmm
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._size.Width;
            }
        }

        /// <summary>
        /// 高さ[mm]
        /// </summary>
        public float Heightmm
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._size.Height;
            }
        }
    }

    /// <summary>
    /// Text item. The font is kept as a FontInfo, and a real Font is created and disposed on each
    /// draw.
    /// </summary>
    [Serializable]
    internal class Characters : GraphicItem
    {
        private const string CLASS_NAME = "Characters";

        private string _text;
        private FontInfo _font;
        /// <summary>
        /// Set only by BeDrawnOn and not serialized, so it reads 0 until the item is first drawn,
        /// including after deserialization.
        /// </summary>
        [NonSerialized]
        private float _fontHeightmm;

        public Characters(string text, FontInfo font, PointF posmm, SizeF sizemm)
        {
            // On a new object the fields still hold their defaults, so SetContents copies every
            // argument that differs from them.
            this.SetContents(text, font, posmm, sizemm);
        }

        /// <summary>
        /// Compares each field with its new value, assigns the changed ones and reports whether any
        /// changed; FontInfo values are compared with its == operator.
        /// </summary>
        public bool SetContents(string text, FontInfo font, PointF posmm, SizeF sizemm)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            bool updated = false;

            if (this._text != text)
            {
                this._text = text;
                updated = true;
            }

            if (this._font != font)
            {
                this._font = font;
                updated = true;
            }

            if (this._pos != posmm)
            {
                this._pos = posmm;
                updated = true;
            }

            if (this._size != sizemm)
            {
                this._size = sizemm;
                updated = true;
            }

            return updated;
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing here needs releasing, because fonts and brushes live only inside BeDrawnOn.
            this._disposed = true;
        }

        public override void BeDrawnOn(Graphics g)
        {
            base.BeDrawnOn(g);

            // A default FontInfo has Color.Empty and fails here; a null text also throws.
            if (this._font.Color.IsEmpty)
            {
                throw new ArgumentException("Color of FontInfo is missing in FontInfo.");
            }

            if (this._text == null)
            {
                throw new ArgumentException("Text is missing.");
            }

            using (Font font = this._font.CreateFont())
            {
                // GenericTypographic drops the extra padding GDI+ adds by default. The text is
                // placed at _pos with no layout rectangle, so _size neither clips nor wraps it and
                // serves only the base check and hit testing.
                using (StringFormat sf = StringFormat.GenericTypographic)
                {
                    using (SolidBrush brush = new SolidBrush(this._font.Color))
                    {
                        // GetHeight(g) gives the font's line spacing in g's current page unit.
                        this._fontHeightmm = font.GetHeight(g);
                        // The rendering hint stays set on g after this call and affects later text
                        // drawn with it.
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;   //アンチエイリアス有効化
                        g.DrawString(this._text, font, brush, this._pos, sf);
                    }
                }
            }
        }

        public string Text
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._text;
            }
        }

        public FontInfo Font
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._font;
            }
        }

        public float FontHeightmm
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._fontHeightmm;
            }
        }
    }

    /// <summary>
    /// Bitmap item. It takes ownership of the bitmap passed to its constructor and disposes it on
    /// explicit disposal.
    /// </summary>
    [Serializable]
    internal class BitmapImage : GraphicItem
    {
        private const string CLASS_NAME = "BitmapImage";

        private Bitmap _image;

        public BitmapImage(Bitmap image, PointF posmm, SizeF sizemm)
        {
            this._image = image;
            this._size = sizemm;
            this._pos = posmm;
        }

        /// <summary>
        /// 描画サイズを指定する。
        /// </summary>
        /// <param name="sizemm">描画サイズ[mm]</param>
        /// <returns>true=サイズが変わった、false=サイズが変わっていない</returns>
        public bool SetSize(SizeF sizemm)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            if (this._size == sizemm)
            {
                return false;
            }

            this._size = sizemm;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // The bitmap is released only on explicit Dispose; on the finalizer path it is
            // skipped, since it may already have been finalized.
            if (disposing)
            {
                this._image.Dispose();
            }

            this._disposed = true;
        }

        public override void BeDrawnOn(Graphics g)
        {
            base.BeDrawnOn(g);

            // The bitmap is stretched into the rectangle at _pos with size _size, whatever its
            // pixel aspect ratio.
            g.DrawImage(this._image,
                        new RectangleF(this._pos, this._size));
        }

        /// <summary>
        /// 保持画像
        /// </summary>
        public Bitmap Image
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                // Returns a copy; the caller must dispose it, and the held bitmap stays owned by
                // this item.
                return (Bitmap)this._image.Clone();
            }
        }
    }

    /// <summary>
    /// The card itself. It owns the items added to it and disposes them with itself.
    /// </summary>
    [Serializable]
    internal class NameCard : IDisposable
    {
        private const string CLASS_NAME = "NameCard";

        private SizeF _sizemm;
        private Color _color = System.Drawing.Color.White;
        private List<GraphicItem> _graphicitems = new List<GraphicItem>();

        /// <summary>
        /// Stored and returned as the same array reference, with no copy made.
        /// </summary>
        private int[] _customcolors;

        /// <summary>
        /// Not serialized, so a deserialized card starts out not disposed.
        /// </summary>
        [NonSerialized]
        private bool _disposed;

        public NameCard()
        {
            // Default card size, 91 x 55 mm, with a white background.
            this._sizemm = new SizeF(91.0f, 55.0f);
            this._color = System.Drawing.Color.White;
        }

        /// <summary>
        /// Explicit disposal disposes each item; the finalizer path only marks the card disposed.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (GraphicItem item in this._graphicitems)
                {
                    item.Dispose();
                }
            }

            this._disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~NameCard()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// サイズを指定する。
        /// </summary>
        /// <param name="sizemm">サイズ</param>
        /// <returns>true=サイズが変わった、false=サイズは変わっていない</returns>
        public bool SetSize(SizeF sizemm)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            // Equality is checked before validation, so passing the current size returns false
            // without error. Example: on a default card, SetSize(91, 55) returns false, (0, 55)
            // throws the width error, and (91, +infinity) throws the height error.
            if (this._sizemm == sizemm)
            {
                return false;
            }

            if (sizemm == SizeF.Empty)
            {
                throw new ArgumentException("The size is empty.");
            }

            if (sizemm.Width <= 0.0f)
            {
                throw new ArgumentException("The width is negative or zero.");
            }

            if (sizemm.Width == float.PositiveInfinity)
            {
                throw new ArgumentException("The width is infinite.");
            }

            if (sizemm.Height <= 0.0f)
            {
                throw new ArgumentException("The height is negative or zero.");
            }

            if (sizemm.Height == float.PositiveInfinity)
            {
                throw new ArgumentException("The height is infinite.");
            }

            this._sizemm = sizemm;

            return true;
        }

        /// <summary>
        /// 色を指定する。
        /// </summary>
        /// <param name="color">色</param>
        /// <returns>true=色を変更した、false=色を変更していない</returns>
        public bool SetColor(Color color)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            // As in SetSize, an unchanged colour returns false before Color.Empty is rejected.
            if (this._color == color)
            {
                return false;
            }

            if (color == Color.Empty)
            {
                throw new ArgumentException("The color is empty.");
            }

            this._color = color;

            return true;
        }

        /// <summary>
        /// 図面要素を追加する。
        /// 描画は、追加された順序で行われる。
        /// </summary>
        /// <param name="gi">図面要素</param>
        public void Add(GraphicItem gi)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            if (gi == null)
            {
                throw new ArgumentNullException("gi");
            }

            // IndexOf uses Equals, which GraphicItem does not override, so only the very same
            // object is rejected; a second object with equal fields is accepted.
            if (this._graphicitems.IndexOf(gi) >= 0)
            {
                throw new ArgumentException("The graphic item has been already included.");
            }

            this._graphicitems.Add(gi);
        }

        /// <summary>
        /// 図面要素を削除する。
        /// </summary>
        /// <param name="gi">図面要素</param>
        public void Remove(GraphicItem gi)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            if (gi == null)
            {
                throw new ArgumentNullException("gi");
            }

            // The removed item is not disposed; the card no longer owns it.
            if (!this._graphicitems.Remove(gi))
            {
                throw new ArgumentException("The graphic item has not been included yet.");
            }
        }

        /// <summary>
        /// 図面要素の要素数
        /// </summary>
        public int Count
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }

                return this._graphicitems.Count;
            }
        }

        public GraphicItem this[int i]
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }

                // An index outside 0..Count-1 makes the List indexer throw
                // ArgumentOutOfRangeException.
                return this._graphicitems[i];
            }
        }

        /// <summary>
        /// 図面要素を描画順に列挙する。
        /// </summary>
        /// <returns>図面要素の列挙子</returns>
        public IEnumerator<GraphicItem> GetEnumerator()
        {
            // Being an iterator, this check runs at the first MoveNext, not when GetEnumerator is
            // called. Adding or removing items during the loop makes the List enumerator throw
            // InvalidOperationException. A public GetEnumerator is enough for foreach to work on
            // the card.
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            foreach (GraphicItem item in this._graphicitems)
            {
                yield return item;
            }
        }

        /// <summary>
        /// この名刺データで指定に点にある図面要素（最初に描かれているもの）を取得する。
        /// </summary>
        /// <param name="posmm">位置</param>
        /// <returns>図面要素</returns>
        public GraphicItem ItemHit(PointF posmm)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            // Scans in insertion order, so among overlapping items it returns the earliest added,
            // which is drawn underneath the later ones.
            foreach (GraphicItem gi in this._graphicitems)
            {
                if (gi.Hit(posmm))
                {
                    return gi;
                }
            }

            return null;
        }

        /// <summary>
        /// 図面要素を描画先に渡して描画する。
        /// </summary>
        /// <param name="g">描画先</param>
        public void BeDrawnOn(Graphics g)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(CLASS_NAME);
            }

            // SizeF.IsEmpty is true only when both width and height are zero.
            if (this._sizemm.IsEmpty)
            {
                throw new ArgumentException("Sizemm is missing in NameCard.");
            }

            if (this._color.IsEmpty)
            {
                throw new ArgumentException("Color is missing in NameCard.");
            }

            // The background is filled from the origin with the card's size, in g's units, before
            // any item, so every item draws on top of it.
            using (SolidBrush sb = new SolidBrush(this._color))
            {
                g.FillRectangle(sb,
                                0.0f,
                                0.0f,
                                this._sizemm.Width,
                                this._sizemm.Height);
            }

            // An item that throws (for example a Characters with no colour) stops the drawing of
            // all items after it.
            foreach (GraphicItem item in this._graphicitems)
            {
                item.BeDrawnOn(g);
            }
        }

        /// <summary>
        /// サイズ[mm]
        /// </summary>
        public SizeF Sizemm
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._sizemm;
            }
        }

        /// <summary>
        /// 色
        /// </summary>
        public Color Color
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._color;
            }
        }

        /// <summary>
        /// カラーダイアログのユーザ定義カラー
        /// </summary>
        public int[] CustomColors
        {
            get
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                return this._customcolors;
            }

            set
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException(CLASS_NAME);
                }
                this._customcolors = value;
            }
        }
    }
}
