/*
 * Edits one name card: it holds the card, the current selection and an undo stack, and the main
 * form calls it for every editing action. Each public operation first checks the disposed flag,
 * then checks the selection through SelectionStatus, changes the card and invalidates the form so
 * it repaints through BeDrawnOn. Most changes are bracketed by PushToUndoList; when the item
 * setters report nothing changed, PopFromUndoList takes the snapshot back off the stack. A single
 * BinaryFormatter serves loading and saving files, undo snapshots and duplicating items for
 * CopyPaste. Saving empties the undo history.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace NameCard
{
	internal class Editor : IDisposable
	{
		#region 名前と定数の宣言部
		private const string CLASS_NAME = "Editor";
		private const float MM_INCH = 25.4F;

		/// <summary>
		/// Move acts only on Left, Right, Up and Down; Align uses all six values, with Center and
		/// Middle meaning the horizontal and vertical centre lines.
		/// </summary>
		public enum Direction
		{
			Left,
			Center,
			Right,
			Up,
			Middle,
			Down
		};

		public const string FileFilter = "名刺データ (*.nmc)|*.nmc" + "|すべてのファイル (*.*)|*.*";
		/// <summary>
		/// Snapshot of the card and the selection, serialized as one object graph. Because the
		/// selected items are also items of the card, serializing them together keeps that sharing,
		/// so after a restore the selection still points at items inside the restored card.
		/// </summary>
		[Serializable()]
		private class UndoPackage
		{
			private NameCard _card;
			private List<GraphicItem> _selecteditems;

			public UndoPackage(NameCard card, List<GraphicItem> selecteditems)
			{
				_card = card;
				_selecteditems = selecteditems;
			}

			/// <summary>
			/// Disposes the items in the live selection, and the live card when the snapshot holds
			/// one. It then hands the snapshot's card and selection back through the ref
			/// parameters, which replaces the editor's fields outright.
			/// </summary>
			public void Restore(ref NameCard card,
								ref List<GraphicItem> selecteditems)
			{
				foreach (GraphicItem item in selecteditems)
				{
					item.Dispose();
				}

				if (_card != null)
				{
					card.Dispose();
				}
				card = _card;
				selecteditems = _selecteditems;
			}
		}
		#endregion

		#region フィールド
		private bool _disposed;
		private FileInfo _file;
		private NameCard _card;
		private FormMain _drawsurface;
		/// <summary>
		/// Items the user has chosen. The list holds references to items that are also in _card.
		/// All selection-dependent checks read its count and item types through SelectionStatus.
		/// </summary>
		private List<GraphicItem> _selecteditems = new List<GraphicItem>();
		/// <summary>
		/// Each entry is a serialized UndoPackage. The newest snapshot is on top.
		/// </summary>
		private Stack<byte[]> _undolist = new Stack<byte[]>();
		/// <summary>
		/// The binder is built from the card, item, font, colour and geometry types that these
		/// streams carry, including the private UndoPackage.
		/// </summary>
		private IFormatter _formatter = new BinaryFormatter() { Binder = new KnownTypesBinder(typeof(NameCard), typeof(List<GraphicItem>),
			typeof(GraphicItem), typeof(Characters), typeof(BitmapImage), typeof(GroupedItem), typeof(UndoPackage),
			typeof(FontInfo), typeof(FontStyle), typeof(Color), typeof(PointF), typeof(SizeF), typeof(Bitmap)) };
		#endregion

		/// <summary>
		/// Starts with a blank card and no file, so File stays null until SaveAs is called.
		/// </summary>
		public Editor(FormMain drawsurface)
		{
			_drawsurface = drawsurface;
			_card = new NameCard();
			_drawsurface.Invalidate();
		}

		/// <summary>
		/// Reads a card saved by SaveAs. _file is set only after deserialization succeeds, so a
		/// failed load throws before the editor remembers the file.
		/// </summary>
		public Editor(FormMain drawsurface, FileInfo file)
		{
			_drawsurface = drawsurface;
			using (FileStream fs = file.OpenRead())
			{
				_card = (NameCard)_formatter.Deserialize(fs);
			}
			_drawsurface.Invalidate();
			_file = file;
		}

		#region Dispose
		/// <summary>
		/// Only the managed path disposes the card. Every public operation and property except
		/// Dispose throws ObjectDisposedException once _disposed is set.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				_card.Dispose();
			}
			_disposed = true;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~Editor()
		{
			Dispose(false);
		}
		#endregion

		#region Undoメソッド群
		/// <summary>
		/// Drops every snapshot, tells the form through EnableUndo so it can refresh its undo
		/// state, and forces a garbage collection after discarding the byte arrays.
		/// </summary>
		private void ClearUndoList()
		{
			_undolist.Clear();
			_drawsurface.EnableUndo();
			GC.Collect();
		}

		/// <summary>
		/// Must run before the card is changed, so the snapshot holds the state to return to.
		/// </summary>
		private void PushToUndoList()
		{
			using (MemoryStream ms = new MemoryStream())
			{
				UndoPackage p = new UndoPackage(_card, _selecteditems);
				_formatter.Serialize(ms, p);
				_undolist.Push(ms.ToArray());
			}
			_drawsurface.EnableUndo();
		}

		/// <summary>
		/// Stack.Pop throws InvalidOperationException on an empty stack, so callers check
		/// UndoListCount first. Restoring puts deserialized copies in place of _card and
		/// _selecteditems, so earlier references to items no longer point into the live card.
		/// </summary>
		public void PopFromUndoList()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			using (Stream ms = new MemoryStream(_undolist.Pop()))
			{
				UndoPackage p = (UndoPackage)_formatter.Deserialize(ms);
				p.Restore(ref _card, ref _selecteditems);
			}
			_drawsurface.EnableUndo();
			_drawsurface.Invalidate();
		}

		public int UndoListCount
		{
			get
			{
				if (_disposed)
				{
					throw new ObjectDisposedException(CLASS_NAME);
				}
				return _undolist.Count;
			}
		}
		#endregion

		/// <summary>
		/// Writes back to the remembered file. Undo history is cleared afterwards, so undo cannot
		/// step back past a save.
		/// </summary>
		public void Save()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}
			SaveAs(_file);
			ClearUndoList();
		}

		/// <summary>
		/// Create truncates an existing file before the card is serialized into it. The editor then
		/// treats the new file as its own.
		/// </summary>
		public void SaveAs(FileInfo file)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			using (Stream fs = file.Create())
			{
				_formatter.Serialize(fs, _card);
			}
			_file = file;
			ClearUndoList();
		}

		/// <summary>
		/// With Ctrl held, a hit item is toggled in or out of the selection and a miss changes
		/// nothing. Without Ctrl, the selection becomes just the hit item, or empty on a miss.
		/// </summary>
		public GISelectionStatus Hit(PointF posmm, bool ctrlkey)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			GraphicItem re = _card.ItemHit(posmm);
			if (ctrlkey)
			{
				if (re != null)
				{
					if (_selecteditems.IndexOf(re) >= 0)
					{
						_selecteditems.Remove(re);
					}
					else
					{
						_selecteditems.Add(re);
					}
				}
			}
			else
			{
				_selecteditems.Clear();
				if (re != null)
				{
					if (_selecteditems.IndexOf(re) < 0)
					{
						_selecteditems.Add(re);
					}
				}
			}
			_drawsurface.Invalidate();
			return this.SelectionStatus;
		}

		/// <summary>
		/// Throws when the card has no items. Otherwise it replaces the selection with every item
		/// the card enumerates.
		/// </summary>
		public GISelectionStatus SelectAll()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (this.SelectionStatus == GISelectionStatus.NoItemFirstOfAll)
			{
				throw new Exception("There is no item to be selected");
			}

			_selecteditems.Clear();
			foreach (GraphicItem item in _card)
			{
				_selecteditems.Add(item);
			}
			_drawsurface.Invalidate();
			return this.SelectionStatus;
		}

		/// <summary>
		/// Checks run in order. An empty card wins over everything, then an empty selection, then
		/// more than one item. A single item that is neither Characters nor BitmapImage is reported
		/// as OneGroupedItem.
		/// </summary>
		public GISelectionStatus SelectionStatus
		{
			get
			{
				if (_disposed)
				{
					throw new ObjectDisposedException(CLASS_NAME);
				}

				if (_card.Count == 0)
				{
					return GISelectionStatus.NoItemFirstOfAll;
				}
				if (_selecteditems.Count == 0)
				{
					return GISelectionStatus.None;
				}
				if (_selecteditems.Count > 1)
				{
					return GISelectionStatus.MultipleItems;
				}
				if (_selecteditems[0] is Characters)
				{
					return GISelectionStatus.OneSetOfCharacters;
				}
				if (_selecteditems[0] is BitmapImage)
				{
					return GISelectionStatus.OneBitmapImage;
				}
				return GISelectionStatus.OneGroupedItem;
			}
		}

		#region 画像貼り付けに関するメソッド群
		/// <summary>
		/// The size is measured before the snapshot is taken, so a failing font or measurement
		/// leaves no extra undo entry. The new item is not selected.
		/// </summary>
		public GISelectionStatus InsertCharacters(string text, FontInfo font, PointF posmm)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			SizeF sizemm = this.GetCharactersSize(_drawsurface, font, text);
			this.PushToUndoList();
			_card.Add(new Characters(text, font, posmm, sizemm));
			_drawsurface.Invalidate();
			return this.SelectionStatus;
		}

		/// <summary>
		/// Measures the text in millimetres with typographic string formatting and antialiasing on
		/// a Graphics of the form. The result becomes the item's stored size, which is also the box
		/// drawn around it when selected.
		/// </summary>
		private SizeF GetCharactersSize(Control ds, FontInfo fi, string text)
		{
			using (Font f = fi.CreateFont())
			{
				using (StringFormat sf = StringFormat.GenericTypographic)
				{
					using (Graphics g = ds.CreateGraphics())
					{
						g.PageUnit = GraphicsUnit.Millimeter;
						g.TextRenderingHint = TextRenderingHint.AntiAlias;
						return g.MeasureString(text, f, new PointF(0, 0), sf);
					}
				}
			}
		}

		/// <summary>
		/// The caller supplies the physical size; nothing here derives it from the bitmap's pixels.
		/// </summary>
		public GISelectionStatus InsertImage(Bitmap image, SizeF sizemm, PointF posmm)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			this.PushToUndoList();
			_card.Add(new BitmapImage(image, posmm, sizemm));
			_drawsurface.Invalidate();
			return this.SelectionStatus;
		}
		#endregion

		#region 画像編集/取得に関するメソッド群
		/// <summary>
		/// Removes every selected item from the card and leaves the selection empty. The snapshot
		/// is taken first, so undo brings the items back.
		/// </summary>
		public GISelectionStatus Remove()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (this.SelectionStatus == GISelectionStatus.NoItemFirstOfAll
				|| this.SelectionStatus == GISelectionStatus.None)
			{
				throw new Exception("There is no item to be removed");
			}
			this.PushToUndoList();
			foreach (GraphicItem item in _selecteditems)
			{
				_card.Remove(item);
			}
			_selecteditems.Clear();
			_drawsurface.Invalidate();
			return this.SelectionStatus;
		}

		/// <summary>
		/// Valid only when exactly one Characters item is selected; otherwise it throws before any
		/// out value is set.
		/// </summary>
		public void GetSelectedCharacters(out string text,
										  out FontInfo font,
										  out PointF posmm)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (GISelectionStatus.OneSetOfCharacters != this.SelectionStatus)
			{
				throw new Exception("Only one set of characters is not selected.");
			}

			text = ((Characters)_selecteditems[0]).Text;
			font = ((Characters)_selecteditems[0]).Font;
			posmm = ((Characters)_selecteditems[0]).Positionmm;
		}

		/// <summary>
		/// If SetContents reports no change, the snapshot just pushed is popped again, and the form
		/// is not invalidated.
		/// </summary>
		public void EditCharacters(string text, FontInfo font, PointF posmm)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (GISelectionStatus.OneSetOfCharacters != this.SelectionStatus)
			{
				throw new Exception("Only one set of characters is not selected.");
			}

			SizeF sizemm = this.GetCharactersSize(_drawsurface, font, text);
			this.PushToUndoList();
			if (((Characters)_selecteditems[0]).SetContents(text, font, posmm, sizemm))
			{
				_drawsurface.Invalidate();
			}
			else
			{
				this.PopFromUndoList();
			}
		}

		public void GetSelectedImage(out Bitmap image, out SizeF sizemm, out PointF posmm)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (GISelectionStatus.OneBitmapImage != this.SelectionStatus)
			{
				throw new Exception("Only one bitmap image is not selected.");
			}

			BitmapImage bmp = (BitmapImage)_selecteditems[0];
			image = bmp.Image;
			sizemm = bmp.Sizemm;
			posmm = bmp.Positionmm;
		}

		/// <summary>
		/// The non-short-circuit | makes both SetSize and SetPosition run; undo is kept when either
		/// one reports a change.
		/// </summary>
		public void EditImage(SizeF sizemm, PointF posmm)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (GISelectionStatus.OneBitmapImage != this.SelectionStatus)
			{
				throw new Exception("Only one bitmap image is not selected.");
			}

			BitmapImage bmp = (BitmapImage)_selecteditems[0];
			this.PushToUndoList();
			if (bmp.SetSize(sizemm) | bmp.SetPosition(posmm))
			{
				_drawsurface.Invalidate();
			}
			else
			{
				this.PopFromUndoList();
			}
		}
		#endregion

		/// <summary>
		/// Duplicates the single selected item by serializing and deserializing it, giving an
		/// independent copy. The copy is placed at the card's origin (0, 0), added to the card and
		/// becomes the only selected item.
		/// </summary>
		public GISelectionStatus CopyPaste()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (GISelectionStatus.OneSetOfCharacters != this.SelectionStatus
				&& GISelectionStatus.OneBitmapImage != this.SelectionStatus
				&& GISelectionStatus.OneGroupedItem != this.SelectionStatus)
			{
				throw new Exception("Only one item is not selected.");
			}

			this.PushToUndoList();
			using (MemoryStream ms = new MemoryStream())
			{
				_formatter.Serialize(ms, _selecteditems[0]);
				_selecteditems.Clear();
				ms.Seek(0, SeekOrigin.Begin);
				GraphicItem newitem = (GraphicItem)_formatter.Deserialize(ms);
				newitem.SetPosition(new PointF(0, 0));
				_card.Add(newitem);
				_selecteditems.Add(newitem);
			}
			_drawsurface.Invalidate();
			return this.SelectionStatus;
		}

		/// <summary>
		/// Builds a group from the selected items, then makes the group the only selection. The
		/// members are taken off the card and the group is added in their place.
		/// </summary>
		public GISelectionStatus Group()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (this.SelectionStatus != GISelectionStatus.MultipleItems)
			{
				throw new Exception("There are not items to be grouped.");
			}

			this.PushToUndoList();
			GroupedItem g = new GroupedItem(_selecteditems);
			_selecteditems.Clear();
			_selecteditems.Add(g);
			foreach (GraphicItem item in g)
			{
				_card.Remove(item);
			}
			_card.Add(g);
			_drawsurface.Invalidate();
			return this.SelectionStatus;
		}

		/// <summary>
		/// Puts each member of the selected group back on the card and selects them all. The group
		/// is then removed from the card, and clearing it leaves it holding no members.
		/// </summary>
		public GISelectionStatus Dissolve()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (GISelectionStatus.OneGroupedItem != this.SelectionStatus)
			{
				throw new Exception("One GroupedItem is not selected.");
			}

			this.PushToUndoList();
			GroupedItem g = (GroupedItem)_selecteditems[0];
			_selecteditems.Clear();
			foreach (GraphicItem item in g)
			{
				_selecteditems.Add(item);
				_card.Add(item);
			}
			_card.Remove(g);
			g.Clear();
			_drawsurface.Invalidate();
			return this.SelectionStatus;
		}

		/// <summary>
		/// When repeat is true no snapshot is pushed, so a run of repeated moves is undone in one
		/// step with the snapshot from the last non-repeat call. Every selected item shifts by
		/// lenmm. Center and Middle match no case, so positions stay as they were.
		/// </summary>
		public void Move(Direction dir, float lenmm, bool repeat)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (this.SelectionStatus == GISelectionStatus.NoItemFirstOfAll
				|| this.SelectionStatus == GISelectionStatus.None)
			{
				throw new Exception("There is no item to be moved");
			}

			if (!repeat)
			{
				this.PushToUndoList();
			}
			PointF posmm;
			foreach (GraphicItem item in _selecteditems)
			{
				posmm = item.Positionmm;
				switch (dir)
				{
					case Direction.Left:
						posmm.X -= lenmm;
						break;
					case Direction.Right:
						posmm.X += lenmm;
						break;
					case Direction.Up:
						posmm.Y -= lenmm;
						break;
					case Direction.Down:
						posmm.Y += lenmm;
						break;
				}
				item.SetPosition(posmm);
			}
			_drawsurface.Invalidate();
		}

		/// <summary>
		/// Pushes a snapshot, dispatches to one of the six helpers, and pops the snapshot again
		/// when no item changed. Values outside the switch leave success false, so they also pop.
		/// </summary>
		public void Align(Direction dir)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (this.SelectionStatus == GISelectionStatus.NoItemFirstOfAll
				|| this.SelectionStatus == GISelectionStatus.None)
			{
				throw new Exception("There are not items to be aligned.");
			}

			bool success = false;
			this.PushToUndoList();
			switch (dir)
			{
				case Direction.Left:
					success = this.AlignLeft();
					break;
				case Direction.Center:
					success = this.AlignCenter();
					break;
				case Direction.Right:
					success = this.AlignRight();
					break;
				case Direction.Up:
					success = this.AlignUp();
					break;
				case Direction.Middle:
					success = this.AlignMiddle();
					break;
				case Direction.Down:
					success = this.AlignDown();
					break;
			}
			if (success)
			{
				_drawsurface.Invalidate();
			}
			else
			{
				this.PopFromUndoList();
			}
		}

		/// <summary>
		/// With several items, each one's X is set to the smallest Leftmm among them. A single item
		/// is moved to the card's left edge, X = 0.
		/// </summary>
		private bool AlignLeft()
		{
			bool re = false;
			if (this.SelectionStatus == GISelectionStatus.MultipleItems)
			{
				float left = float.PositiveInfinity;
				foreach (GraphicItem item in _selecteditems)
				{
					if (item.Leftmm < left)
					{
						left = item.Leftmm;
					}
				}
				PointF posmm;
				foreach (GraphicItem item in _selecteditems)
				{
					posmm = item.Positionmm;
					posmm.X = left;
					re |= item.SetPosition(posmm);
				}
			}
			else
			{
				PointF posmm = _selecteditems[0].Positionmm;
				posmm.X = 0;
				re = _selecteditems[0].SetPosition(posmm);
			}
			return re;
		}

		/// <summary>
		/// With several items, all are centred on the average of their centres, not on the middle
		/// of their combined box. Example: Leftmm 10, width 20 (centre 20) and Leftmm 40, width 10
		/// (centre 45) give 32.5, so the new X values are 22.5 and 27.5. A single item is centred
		/// on the card width.
		/// </summary>
		private bool AlignCenter()
		{
			bool re = false;
			if (this.SelectionStatus == GISelectionStatus.MultipleItems)
			{
				float center = 0.0F;
				foreach (GraphicItem item in _selecteditems)
				{
					center += item.Leftmm + item.Widthmm / 2;
				}
				center /= _selecteditems.Count;
				PointF posmm;
				foreach (GraphicItem item in _selecteditems)
				{
					posmm = item.Positionmm;
					posmm.X = center - item.Widthmm / 2;
					re |= item.SetPosition(posmm);
				}
			}
			else
			{
				PointF posmm = _selecteditems[0].Positionmm;
				posmm.X = _card.Sizemm.Width / 2 - _selecteditems[0].Widthmm / 2;
				re = _selecteditems[0].SetPosition(posmm);
			}
			return re;
		}

		/// <summary>
		/// With several items, each one's right edge is moved to the largest Leftmm + Widthmm among
		/// them. A single item is placed against the card's right edge.
		/// </summary>
		private bool AlignRight()
		{
			bool re = false;
			if (this.SelectionStatus == GISelectionStatus.MultipleItems)
			{
				float right = float.NegativeInfinity;
				float temp;
				foreach (GraphicItem item in _selecteditems)
				{
					temp = item.Leftmm + item.Widthmm;
					if (right < temp)
					{
						right = temp;
					}
				}
				PointF posmm;
				foreach (GraphicItem item in _selecteditems)
				{
					posmm = item.Positionmm;
					posmm.X = right - item.Widthmm;
					re |= item.SetPosition(posmm);
				}
			}
			else
			{
				PointF posmm = _selecteditems[0].Positionmm;
				posmm.X = _card.Sizemm.Width - _selecteditems[0].Widthmm;
				re = _selecteditems[0].SetPosition(posmm);
			}
			return re;
		}

		/// <summary>
		/// Vertical counterpart of AlignLeft: several items take the smallest Topmm, and a single
		/// item goes to Y = 0.
		/// </summary>
		private bool AlignUp()
		{
			bool re = false;
			if (this.SelectionStatus == GISelectionStatus.MultipleItems)
			{
				float up = float.PositiveInfinity;
				foreach (GraphicItem item in _selecteditems)
				{
					if (item.Topmm < up)
					{
						up = item.Topmm;
					}
				}
				PointF posmm;
				foreach (GraphicItem item in _selecteditems)
				{
					posmm = item.Positionmm;
					posmm.Y = up;
					re |= item.SetPosition(posmm);
				}
			}
			else
			{
				PointF posmm = _selecteditems[0].Positionmm;
				posmm.Y = 0;
				re = _selecteditems[0].SetPosition(posmm);
			}
			return re;
		}

		/// <summary>
		/// Vertical counterpart of AlignCenter: several items are centred on the average of their
		/// vertical centres, and a single item on the card height.
		/// </summary>
		private bool AlignMiddle()
		{
			bool re = false;
			if (this.SelectionStatus == GISelectionStatus.MultipleItems)
			{
				float middle = 0.0F;
				foreach (GraphicItem item in _selecteditems)
				{
					middle += item.Topmm + item.Heightmm / 2;
				}
				middle /= _selecteditems.Count;
				PointF posmm;
				foreach (GraphicItem item in _selecteditems)
				{
					posmm = item.Positionmm;
					posmm.Y = middle - item.Heightmm / 2;
					re |= item.SetPosition(posmm);
				}
			}
			else
			{
				PointF posmm = _selecteditems[0].Positionmm;
				posmm.Y = _card.Sizemm.Height / 2 - _selecteditems[0].Heightmm / 2;
				re = _selecteditems[0].SetPosition(posmm);
			}
			return re;
		}

		/// <summary>
		/// Vertical counterpart of AlignRight, using the largest bottom edge, Topmm + Heightmm.
		/// </summary>
		private bool AlignDown()
		{
			bool re = false;
			if (this.SelectionStatus == GISelectionStatus.MultipleItems)
			{
				float down = float.NegativeInfinity;
				float temp;
				foreach (GraphicItem item in _selecteditems)
				{
					temp = item.Topmm + item.Heightmm;
					if (down < temp)
					{
						down = temp;
					}
				}
				PointF posmm;
				foreach (GraphicItem item in _selecteditems)
				{
					posmm = item.Positionmm;
					posmm.Y = down - item.Heightmm;
					re |= item.SetPosition(posmm);
				}
			}
			else
			{
				PointF posmm = _selecteditems[0].Positionmm;
				posmm.Y = _card.Sizemm.Height - _selecteditems[0].Heightmm;
				re = _selecteditems[0].SetPosition(posmm);
			}
			return re;
		}

		/// <summary>
		/// Spaces the items evenly between the top of the highest item and the bottom of the
		/// lowest. With two items there is nothing between them to space, so it returns without a
		/// snapshot. Example: tops 0, 10, 30 and heights 5, 5, 10 give a total of 40, item heights
		/// of 20 and a gap of 10, so the second item goes to Y = 15 and the third stays at 30.
		/// </summary>
		public void AlignEqualGap()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (this.SelectionStatus != GISelectionStatus.MultipleItems)
			{
				throw new Exception("There are not items to be aligned");
			}

			if (_selecteditems.Count == 2)
			{
				return;
			}

			// The sort reorders _selecteditems in place before the snapshot is taken, so the saved
			// selection keeps the sorted order.
			this.VerticalSort(_selecteditems);
			int count = _selecteditems.Count;
			float totallen = _selecteditems[count - 1].Topmm
							 + _selecteditems[count - 1].Heightmm
							 - _selecteditems[0].Topmm;
			float itemlen = 0.0F;
			foreach (GraphicItem item in _selecteditems)
			{
				itemlen += item.Heightmm;
			}
			float gap = (totallen - itemlen) / (count - 1);
			this.PushToUndoList();
			bool success = false;
			PointF posmm;
			// Starts at 1, so the topmost item stays put and every later item is placed below the
			// one before it.
			for (int i = 1; i < _selecteditems.Count; i++)
			{
				posmm = _selecteditems[i].Positionmm;
				posmm.Y = _selecteditems[i - 1].Topmm
						  + _selecteditems[i - 1].Heightmm
						  + gap;
				success |= _selecteditems[i].SetPosition(posmm);
			}
			if (!success)
			{
				this.PopFromUndoList();
			}
			_drawsurface.Invalidate();
		}

		/// <summary>
		/// Stacks the items top to bottom in order of Topmm, each placed directly under the
		/// previous one with no gap.
		/// </summary>
		public void AlignNoGap()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (this.SelectionStatus != GISelectionStatus.MultipleItems)
			{
				throw new Exception("There are not items to be aligned");
			}

			this.VerticalSort(_selecteditems);
			this.PushToUndoList();
			bool success = false;
			PointF posmm;
			for (int i = 1; i < _selecteditems.Count; i++)
			{
				posmm = _selecteditems[i].Positionmm;
				posmm.Y = _selecteditems[i - 1].Topmm
						  + _selecteditems[i - 1].Heightmm;
				success |= _selecteditems[i].SetPosition(posmm);
			}
			if (!success)
			{
				this.PopFromUndoList();
			}
			_drawsurface.Invalidate();
		}

		/// <summary>
		/// Like AlignNoGap, except that below a Characters item the step is its FontHeightmm
		/// instead of its measured height, which spaces lines of text by their font height.
		/// </summary>
		public void AlignFontInterval()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			if (this.SelectionStatus != GISelectionStatus.MultipleItems)
			{
				throw new Exception("There are not items to be aligned");
			}

			this.VerticalSort(_selecteditems);
			this.PushToUndoList();
			bool success = false;
			PointF posmm;
			for (int i = 1; i < _selecteditems.Count; i++)
			{
				posmm = _selecteditems[i].Positionmm;
				posmm.Y = _selecteditems[i - 1].Topmm;
				if (_selecteditems[i - 1] is Characters)
				{
					posmm.Y += ((Characters)_selecteditems[i - 1]).FontHeightmm;
				}
				else
				{
					posmm.Y += _selecteditems[i - 1].Heightmm;
				}
				success |= _selecteditems[i].SetPosition(posmm);
			}
			if (!success)
			{
				this.PopFromUndoList();
			}
			_drawsurface.Invalidate();
		}

		/// <summary>
		/// Orders the list by Topmm, smallest first, in place with an O(n²) exchange sort. Items
		/// with equal tops may change their relative order.
		/// </summary>
		private void VerticalSort(List<GraphicItem> list)
		{
			GraphicItem temp;
			for (int i = 0; i < list.Count - 1; i++)
			{
				for (int j = i + 1; j < list.Count; j++)
				{
					if (list[j].Topmm < list[i].Topmm)
					{
						temp = list[i];
						list[i] = list[j];
						list[j] = temp;
					}
				}
			}
		}

		/// <summary>
		/// Draws the card, then outlines each selected item in the inverse of the card colour. A
		/// pen width of 0 draws one device pixel wide at any zoom.
		/// </summary>
		public void BeDrawnOn(Graphics g)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			_card.BeDrawnOn(g);
			using (Pen p = new Pen(this.NegativeColor, 0))
			{
				foreach (GraphicItem item in _selecteditems)
				{
					g.DrawRectangle(p,
									item.Leftmm, item.Topmm, item.Widthmm, item.Heightmm);
				}
			}
		}

		/// <summary>
		/// Same as BeDrawnOn but without selection outlines, for printed output.
		/// </summary>
		public void BePrintedOn(Graphics g)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(CLASS_NAME);
			}

			_card.BeDrawnOn(g);
		}

		#region プロパティ
		public FileInfo File
		{
			get
			{
				if (_disposed)
				{
					throw new ObjectDisposedException(CLASS_NAME);
				}
				return _file;
			}
		}

		public SizeF Sizemm
		{
			get
			{
				if (_disposed)
				{
					throw new ObjectDisposedException(CLASS_NAME);
				}
				return _card.Sizemm;
			}
			// Resizes the card, keeping the snapshot only when SetSize reports a change.
			set
			{
				if (_disposed)
				{
					throw new ObjectDisposedException(CLASS_NAME);
				}
				this.PushToUndoList();
				if (_card.SetSize(value))
				{
					_drawsurface.Invalidate();
				}
				else
				{
					this.PopFromUndoList();
				}
			}
		}

		public Color Color
		{
			get
			{
				if (_disposed)
				{
					throw new ObjectDisposedException(CLASS_NAME);
				}
				return _card.Color;
			}
			// Same push-then-pop-if-unchanged pattern as Sizemm.
			set
			{
				if (_disposed)
				{
					throw new ObjectDisposedException(CLASS_NAME);
				}
				this.PushToUndoList();
				if (_card.SetColor(value))
				{
					_drawsurface.Invalidate();
				}
				else
				{
					this.PopFromUndoList();
				}
			}
		}

		public Color NegativeColor
		{
			get
			{
				if (_disposed)
				{
					throw new ObjectDisposedException(CLASS_NAME);
				}
				// Each channel is inverted and alpha becomes opaque. For example, a white card
				// (255, 255, 255) gives black (0, 0, 0).
				return Color.FromArgb(255 - _card.Color.R, 
									  255 - _card.Color.G, 
                                      255 - _card.Color.B);
			}
		}

		public int[] CustomColors
		{
			get
			{
				if (_disposed)
				{
					throw new ObjectDisposedException(CLASS_NAME);
				}
				return _card.CustomColors;
			}
			// Unlike Sizemm and Color, this setter takes no snapshot and does not repaint.
			set
			{
				if (_disposed)
				{
					throw new ObjectDisposedException(CLASS_NAME);
				}
				_card.CustomColors = value;
			}
		}
		#endregion
	}
}
