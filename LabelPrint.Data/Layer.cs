/*
 * Keeps an ordered list of pages of type T for one layer, plus an index naming the current page.
 * Add parents the page to the layer, appends it, makes it current and marks the document modified.
 * CurrentItem yields null for any index outside the list, including the -1 of a new layer. Clone
 * builds a layer for the given document, copies the base fields, clones each page into that
 * document through Add and then restores this layer's index.
 */
namespace LabelPrint.Data
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// 图层（页集合）
	/// </summary>
	[Serializable()]
	public class Layer<T> : BaseDataItem where T : Page
	{
		#region 成员变量

		private List<T> _items;					// 页集合

		/// <summary>
		/// -1 means no current page; nothing keeps this inside the list, so reads should go through
		/// CurrentItem.
		/// </summary>
		private int _currentIndex;				// 当前页索引

		#endregion

		#region 构造和初始化

		/// <summary>
		/// 构造
		/// </summary>
		public Layer() : this(null)
		{
		}

		/// <summary>
		/// 构造
		/// </summary>
		public Layer(Document doc) : base(doc)
		{
			this._items = new List<T>();		// 页集合
			this._currentIndex = -1;			// 当前页索引
		}

		#endregion

		#region 公共属性

		/// <summary>
		/// 获取页集合
		/// </summary>
		[Category("数  据"), Description("获取页集合")] 
		public IEnumerable<T> Items
		{
			get { return _items; }
		}

		/// <summary>
		/// 获取页数
		/// </summary>
		[Category("数  据"), Description("获取页数")] 
		public int ItemCount
		{
			get { return _items.Count; }
		}

		/// <summary>
		/// 获取或设置当前页索引
		/// </summary>
		[Category("数  据"), Description("获取或设置当前页索引")] 
		public int CurrentIndex
		{
			get { return _currentIndex; }
			set { _currentIndex = value; }
		}

		/// <summary>
		/// 获取当前页（索引越界时为空）
		/// </summary>
		[Category("数  据"), Description("获取当前页")] 
		public T CurrentItem
		{
			get
			{
				if (_currentIndex < 0 || _currentIndex >= _items.Count)
				{
					return null;
				}
				return _items[_currentIndex];
			}
		}

		/// <summary>
		/// 获取缺省命名前缀
		/// </summary>
		[Category("数  据"), Description("获取默认命名前缀")] 
		public override string DefaultNamePrefix
		{
			get { return "图层"; }
		}

		#endregion

		#region 公共方法

		/// <summary>
		/// 添加页（成为当前页）
		/// </summary>
		/// <param name="page">页</param>
		public void Add(T page)
		{
			page.Parent = this;
			_items.Add(page);
			// The newest page becomes current, so the first Add moves the index from -1 to 0.
			_currentIndex = _items.Count - 1;
			SetDocumentModifiedStatus();
		}

		/// <summary>
		/// 克隆（各页克隆至doc文档内）
		/// </summary>
		/// <param name="doc">指定的文档</param>
		/// <returns>克隆体</returns>
		public override BaseDataItem Clone(Document doc)
		{
			Layer<T> newData = new Layer<T>(doc);
			this.FillMyFields(newData);
			foreach (T page in _items)
			{
				newData.Add((T)page.Clone(doc));
			}
			// Add left the clone on its last page; with three pages and a source index of 0, this
			// moves it back from 2 to 0.
			newData._currentIndex = this._currentIndex;
			return newData;
		}

		#endregion
	}
}
