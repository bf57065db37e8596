/*
 * Base data model for every item in a label document: each item holds a tab stop flag, visibility,
 * a name, a tab index, a link back to its owning document and a single parent. Most setters call
 * SetDocumentModifiedStatus to flag the owning document as changed, and that call does nothing
 * while no document is attached. Warnings and hints are written into the document through
 * SetAlarmMessage and SetHintMessage, so the document's events can pass them on. Subclasses
 * implement Clone by constructing a new item and calling FillMyFields to copy these shared fields.
 */
namespace LabelPrint.Data
{
	using System;
	using System.Text;
	using System.ComponentModel;

	/// <summary>
	/// 基础项目
	/// </summary>
	[Serializable()]
	public abstract class BaseDataItem
	{
		#region 成员变量

		private bool _tabStop;					// TAB停靠

		private bool _visible;					// 可见性

		/// <summary>
		/// The document that receives change flags and messages; while it is null, both are
		/// silently dropped.
		/// </summary>
		private Document _myDoc;				// 文档

		/// <summary>
		/// Assigned at most once through the Parent setter; after that, the setter refuses any
		/// further assignment.
		/// </summary>
		private BaseDataItem _parent;			// 父对象

		private string _name;					// 名称

		private int _tabIndex;					// TAB索引


		#endregion

		#region 构造和初始化

		/// <summary>
		/// 构造
		/// </summary>
		public BaseDataItem() : this(null)
		{
		}
		/// <summary>
		/// 构造
		/// </summary>
		public BaseDataItem(Document doc)  
		{
			this._tabIndex = 0;					// TAB索引
			this._tabStop = true;				// TAB停靠

			this._visible = true;				// 可见性

			this._myDoc = doc;					// 文档

			this._parent = null;				// 父对象

			this._name = string.Empty;			// 名称
		}

		#endregion

		#region 属性



		#endregion

		#region 公共属性

		/// <summary>
		/// 获取或设置TAB停靠
		/// </summary>
		[Category("行  为"), Description("获取或设置Tab是否停留")] 
		public bool TabStop
		{
			get {return _tabStop;} 
			set 
			{
				_tabStop = value;
				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置可见性
		/// </summary>
		[Category("行  为"), Description("获取或设置可见状态")] 
		public bool Visible
		{
			get {return _visible;} 
			set 
			{
				_visible = value;
				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置文档
		/// </summary>
		[Category("数  据"), Description("我的文档")] 
		public Document MyDoc
		{
			get {return _myDoc;} 
			// Assigning the document directly does not flag any document as modified.
			set {_myDoc = value;}
		}

		/// <summary>
		/// 获取或设置父对象
		/// </summary>
		[Category("数  据"), Description("获取或设置上级对象")] 
		public virtual BaseDataItem Parent
		{
			get {return _parent;} 
			set 
			{
				// Once a parent is set, it cannot be replaced or cleared here: a second
				// assignment, even of null, only posts an alarm to the document and leaves the
				// parent as it was.
				if (_parent != null)
				{
					StringBuilder sb = new StringBuilder();
					sb.AppendLine("警告：");
					sb.AppendLine("    指派父对象时出错！");
					sb.AppendLine("    此项数据已指派过父对象" + _parent.Name + "，不能再次指派！");
					sb.AppendLine("    本次操作无效！");
					SetAlarmMessage(sb.ToString());
					return;
				}
				_parent = value;
				// The item adopts the parent's document when the parent has one, so later change
				// flags and messages go there; a parent without a document leaves the current
				// document in place.
				if (value != null && value.MyDoc != null)
				{
					_myDoc = value._myDoc;
				}

				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置名称
		/// </summary>
		[Category("数  据"), Description("获取或设置名称")] 
		public string Name
		{
			get {return _name;} 
			set 
			{
				_name = value;
				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置Tab索引
		/// </summary>
		[Category("数  据"), Description("获取或设置Tab索引")] 
		public int TabIndex
		{
			get {return _tabIndex;} 
			// Unlike TabStop, Visible and Name, changing the tab index does not flag the document
			// as modified.
			set {_tabIndex = value;}
		}

		#endregion

		#region 公共方法

		/// <summary>
		/// 克隆（克隆至doc文档内）
		/// </summary>
		/// <param name="doc">指定的文档</param>
		/// <returns>克隆体</returns>
		public abstract BaseDataItem Clone(Document doc);

		/// <summary>
		/// 获取缺省命名前缀
		/// </summary>
		[Category("数  据"), Description("获取默认命名前缀")] 
		public abstract string DefaultNamePrefix {get;}
		#endregion

		#region 私有方法


		#endregion

		#region 保护方法

		/// <summary>
		/// 设置文档已修改状态
		/// </summary>
		protected void SetDocumentModifiedStatus()
		{
			// Items not yet attached to a document can still be edited; the change is simply not
			// recorded anywhere.
			if (this._myDoc == null)
			{
				return;
			}
			_myDoc.Modified = true;
		}

		/// <summary>
		/// 设置警告信息
		/// </summary>
		/// <param name="msg">警告信息</param>
		protected void SetAlarmMessage(string msg)
		{
			if (this._myDoc == null)
			{
				return;
			}
			_myDoc.AlarmMessage = msg;
		}

		/// <summary>
		/// 设置提示信息
		/// </summary>
		/// <param name="msg">提示信息</param>
		protected void SetHintMessage(string msg)
		{
			if (this._myDoc == null)
			{
				return;
			}
			_myDoc.HintMessage = msg;
		}

		/// <summary>
		/// 填充成员字段
		/// </summary>
		protected void FillMyFields(BaseDataItem newData)
		{
			// The copy starts at tab index 0 with no parent, so it can be attached afresh; MyDoc
			// is not copied, and the copy keeps the document it was constructed with.
			newData._tabIndex = 0;
			newData._tabStop = this._tabStop;
			newData._visible = this._visible;
			newData._parent = null;
			newData._name = this._name;
		}

		#endregion
	}
}
