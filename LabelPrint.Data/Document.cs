/*
 * Root of a label document: it holds the style type, page, style and format settings, three page
 * layers (background and template hold Page, custom holds PageEx), a current-layer selector, alarm
 * and hint text, and Excel data info. The document is its own MyDoc, and items reach it through
 * MyDoc. Setting Modified, AlarmMessage or HintMessage stores the value and raises OnModified,
 * OnAlarm or OnHint with it, which is how edits and warnings from items reach listeners. The
 * layers start as null. They must be assigned through the layer properties, which name each layer
 * and make the document its parent, before CurrentLayerIndex or the current-layer count and index
 * properties are used. AllowDeletePage recognises the layers by those names.
 */
namespace LabelPrint.Data
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// 文档类型
	/// </summary>
	[Serializable()]
	public class Document : BaseDataItem
	{
		#region 自定义数据类型

		/// <summary>
		/// 文档风格类型
		/// </summary>
		public enum TStyleType
		{
			/// <summary>
			/// 标签
			/// </summary>
			Label,

			/// <summary>
			/// 端子板
			/// </summary>
			Terminal,
		}

		/// <summary>
		/// 层索引类型
		/// </summary>
		public enum LayerIndex
		{
			/// <summary>
			/// 背景层
			/// </summary>
			Background,

			/// <summary>
			/// 模板层
			/// </summary>
			Template,

			/// <summary>
			/// 定制层
			/// </summary>
			Custom,
		}

		/// <summary>
		/// 通用信息事件参数类型
		/// </summary>
		public class InfoEventArgs<InfoType>
		{
			/// <summary>
			/// Holds the single value passed to handlers: the document uses bool for modification
			/// events and string for alarm and hint events.
			/// </summary>
			private InfoType _status;

			/// <summary>
			/// 构造
			/// </summary>
			public InfoEventArgs()
			{
			}
			
			/// <summary>
			/// 获取或设置状态
			/// </summary>
			public InfoType Status
			{
				get
				{
					return _status;
				}
				set
				{
					_status = value;
				}
			}
		}

		#endregion

		#region 事件定义

		/// <summary>
		/// 文档更改事件句柄类型
		/// </summary>
		public delegate void ChangedEventHanler(object sender,
			InfoEventArgs<bool> e);

		/// <summary>
		/// 警告事件句柄类型
		/// </summary>
		public delegate void AlarmEventHanler(object sender,
			InfoEventArgs<string> e);

		/// <summary>
		/// 提示事件句柄类型
		/// </summary>
		public delegate void HintEventHanler(object sender,
			InfoEventArgs<string> e);

		/// <summary>
		/// 文档更改事件
		/// </summary>
		public event ChangedEventHanler OnModified;

		/// <summary>
		/// 警告事件
		/// </summary>
		public event AlarmEventHanler OnAlarm;

		/// <summary>
		/// 提示事件
		/// </summary>
		public event HintEventHanler OnHint;

		#endregion

		#region 成员变量

		private bool _modified;						// 文档是否被修改

		private TStyleType _styleType;				// 风格类型

		private PageSetting _pageSetting;			// 页面参数
		
		/// <summary>
		/// Typed as Object because it holds a StyleLabelSetting or a StyleTerminalSetting,
		/// depending on the style type; Clone copies it through ICloneable.
		/// </summary>
		private Object _styleSetting;				// 样式参数

		private FormatSetting _formatSetting;		// 格式参数

		private Layer<Page> _backgroundLayer;		// 背景层

		private Layer<Page> _templateLayer;			// 模板层

		private Layer<PageEx> _customLayer;			// 定制层

		/// <summary>
		/// Selects which layer the CurrentLayer properties read and write.
		/// </summary>
		private LayerIndex _currentLayerIndex;		// 当前层索引

		private string _alarmMessage;				// 警告信息

		private string _hintMessage;				// 提示信息

		private ExcelDataInfo _excelDataInfo;
		#endregion

		#region 构造和初始化

		/// <summary>
		/// 构造
		/// </summary>
		public Document(TStyleType styleType)
		{
			this._modified = false;						// 文档是否被修改

			this._styleType = styleType;				// 风格类型

			this._pageSetting = new PageSetting();		// 页面参数

			// 样式参数
			switch (styleType)
			{
				// Only the two defined style types create a style object; any other value leaves
				// the style setting null.
				case TStyleType.Label:
					this._styleSetting = new StyleLabelSetting();
					break;
				case TStyleType.Terminal:
					this._styleSetting = new StyleTerminalSetting();
					break;
			}

			this._formatSetting = new FormatSetting();	// 格式参数

			// 各层开始为空
			this._backgroundLayer = null;				// 背景层
			this._templateLayer = null;					// 模板层
			this._customLayer = null;					// 定制层

			// 缺省当前层索引
			this._currentLayerIndex = LayerIndex.Template;		// 当前层索引

			this._excelDataInfo = new ExcelDataInfo();

			// Because the document is its own MyDoc, its inherited helpers and any child that
			// takes MyDoc from it report to this instance.
			this.MyDoc = this;
		}

		#endregion

		#region 属性

		#endregion

		#region 公共属性

		/// <summary>
		/// 允许删除页
		/// </summary>
		/// <param name="aPage"></param>
		/// <returns></returns>
		public bool AllowDeletePage(Page aPage)
		{
			// A page in the custom layer can always be deleted. A background or template page is
			// blocked only while some custom page refers to it. For example, if a custom page's
			// BackgroundPage is page B, deleting B returns false, while deleting an unused
			// background page returns true. The page's parent must be set, because its name is
			// read directly.
			if (aPage.Parent.Name == "定制层")
			{
				return true;
			}

			// With no custom layer or no custom pages, nothing can refer to the page.
			if (this._customLayer == null || this._customLayer.ItemCount == 0)
			{
				return true;
			}

			if (aPage.Parent.Name == "背景层")
			{
				foreach(PageEx pe in this._customLayer.Items)
				{
					if (pe.BackgroundPage.Equals(aPage))
					{
						return false;
					}
				}
			}
			else if (aPage.Parent.Name == "模板层")
			{
				foreach(PageEx pe in this._customLayer.Items)
				{
					if (pe.TemplatePage.Equals(aPage))
					{
						return false;
					}
				}
			}

			// A page whose layer name matches none of the three names is allowed.
			return true;
		}

		#region "文档是否被修改"属性封装和事件处理

		/// <summary>
		/// 获取或设置文档是否被修改
		/// </summary>
		[Category("行  为"), Description("获取或设置文档内容是否有改变")] 
		public bool Modified
		{
			get { return _modified; }
			set 
			{ 
				_modified = value; 
				// The event fires on every assignment, including one that repeats the current
				// value, and handlers run before the setter returns.
				if (OnModified != null)
				{
					InfoEventArgs<bool> e = new InfoEventArgs<bool>();
					e.Status = value;
					OnModified(this, e);
				}
			}
		}

		#endregion

		#region "文档风格类型"属性封装

		/// <summary>
		/// 获取文档风格类型
		/// </summary>
		[Category("数  据"), Description("获取风格类型")] 
		public TStyleType StyleType
		{
			get { return _styleType; }
		}

		/// <summary>
		/// 获取默认命名前缀
		/// </summary>
		[Category("数  据"), Description("获取默认命名前缀")] 
		public override string DefaultNamePrefix
		{
			get { return "文档"; }
		}

		#endregion

		#region "页面参数设置"属性封装

		/// <summary>
		/// 获取或设置页面参数
		/// </summary>
		[Category("数  据"), Description("获取或设置页面参数设置")] 
		public PageSetting PageSetting
		{
			get { return _pageSetting; }
			set 
			{ 
				_pageSetting = value;
				// Replacing the settings object flags the document as modified; edits made through
				// the object returned by the getter do not pass through this setter.
				Modified = true;
			}
		}

		#endregion

		#region "样式参数设置"属性封装

		/// <summary>
		/// 获取或设置样式参数
		/// </summary>
		[Category("数  据"), Description("获取或设置样式参数设置")] 
		public Object StyleSetting
		{
			get { return _styleSetting; }
			set 
			{ 
				_styleSetting = value;
				Modified = true;
			}
		}

		#endregion

		#region "格式参数设置"属性封装

		/// <summary>
		/// 获取或设置格式参数
		/// </summary>
		[Category("数  据"), Description("获取或设置格式参数设置")] 
		public FormatSetting FormatSetting
		{
			get { return _formatSetting; }
			set 
			{ 
				// Unlike the other settings, assigning format settings does not flag the document
				// as modified.
				_formatSetting = value;
			}
		}

		#endregion

		#region "背景层"属性封装

		/// <summary>
		/// 获取或设置背景层
		/// </summary>
		[Category("数  据"), Description("获取或设置背景层当前页")] 
		public Layer<Page> BackgroundLayer
		{
			get { return _backgroundLayer; }
			set 
			{ 
				// A layer that already has a parent is refused with an alarm, so one layer object
				// cannot fill two slots or serve two documents.
				if (value != null && 
					value.Parent != null)
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.AppendLine("警告：");
					sb.AppendLine("    指定的图层已被应用，不能更改！");
					sb.AppendLine("    本次操作无效！");
					AlarmMessage = sb.ToString();
					return;
				}

				_backgroundLayer = value;
				// AllowDeletePage recognises this layer by this fixed name.
				_backgroundLayer.Name = "背景层";
				_backgroundLayer.Parent = this;
				Modified = true;
			}
		}

		#endregion

		#region "模板层"属性封装

		/// <summary>
		/// 获取或设置模板层
		/// </summary>
		[Category("数  据"), Description("获取或设置模板层页集合")] 
		public Layer<Page> TemplateLayer
		{
			get { return _templateLayer; }
			set 
			{ 
				if (value != null && 
					value.Parent != null)
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.AppendLine("警告：");
					sb.AppendLine("    指定的图层已被指派给其他文档，不能指派给模板层！");
					sb.AppendLine("    本次操作无效！");
					AlarmMessage = sb.ToString();
					return;
				}

				_templateLayer = value;
				// AllowDeletePage recognises this layer by this fixed name.
				_templateLayer.Name = "模板层";
				_templateLayer.Parent = this;
				Modified = true;
			}
		}

		#endregion

		#region "定制层"属性封装

		/// <summary>
		/// 获取或设置定制层
		/// </summary>
		[Category("数  据"), Description("获取或设置定制层页集合")] 
		public Layer<PageEx> CustomLayer
		{
			get { return _customLayer; }
			set 
			{ 
				if (value != null && 
					value.Parent != null)
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.AppendLine("警告：");
					sb.AppendLine("    指定的图层已被指派给其他文档，不能指派给自定义！");
					sb.AppendLine("    本次操作无效！");
					AlarmMessage = sb.ToString();
					return;
				}

				_customLayer = value;
				// AllowDeletePage recognises this layer by this fixed name.
				_customLayer.Name = "定制层";
				_customLayer.Parent = this;
				Modified = true;
			}
		}

		#endregion

		#region "当前层索引"属性封装

		/// <summary>
		/// 获取或设置当前层索引
		/// </summary>
		[Category("数  据"), Description("获取或设置当前层索引")] 
		public LayerIndex CurrentLayerIndex
		{
			get { return _currentLayerIndex; }
			set 
			{ 
				// The template and custom layers must both be assigned. Background hides both of
				// them, Template shows only the template layer, and Custom shows both; the
				// background layer's visibility is not changed here.
				_currentLayerIndex = value;
				// 当前层为背景层时，隐藏模板层
				_templateLayer.Visible = (_currentLayerIndex != LayerIndex.Background);
				_customLayer.Visible = (_currentLayerIndex == LayerIndex.Custom);
				Modified = true;
			}
		}

		#endregion

		#region "当前层"属性封装

		/// <summary>
		/// 获取当前层
		/// </summary>
		[Category("数  据"), Description("获取当前层")] 
		public BaseDataItem CurrentLayer
		{
			get
			{
				// Returns null when the selected layer has not been assigned yet.
				switch (_currentLayerIndex)
				{
					case LayerIndex.Background:
						return _backgroundLayer;
					case LayerIndex.Template:
						return _templateLayer;
					case LayerIndex.Custom:
						return _customLayer;
					default:
						return null;
				}
			}
		}

		#endregion

		#region "当前层页数"属性封装

		/// <summary>
		/// 获取当前层页数
		/// </summary>
		[Category("数  据"), Description("获取当前层页数")] 
		public int CurrentLayerPageCount
		{
			get
			{
				// The selected layer must be assigned, because its count is read without a null
				// check.
				switch (_currentLayerIndex)
				{
					case LayerIndex.Background:
						return _backgroundLayer.ItemCount;
					case LayerIndex.Template:
						return _templateLayer.ItemCount;
					case LayerIndex.Custom:
						return _customLayer.ItemCount;
					default:
						return 0;
				}
			}
		}

		#endregion

		#region "当前层当前页索引"属性封装

		/// <summary>
		/// 获取或设置当前页索引
		/// </summary>
		[Category("数  据"), Description("获取或设置当前层当前页索引")] 
		public int CurrentLayerCurrentPageIndex
		{
			get
			{
				switch (_currentLayerIndex)
				{
					case LayerIndex.Background:
						return _backgroundLayer.CurrentIndex;
					case LayerIndex.Template:
						return _templateLayer.CurrentIndex;
					case LayerIndex.Custom:
						return _customLayer.CurrentIndex;
					default:
						// -1 is returned only for a value outside the defined layers.
						return -1;
				}
			}
			
			set
			{
				// Modified is raised after the write even when the index matches no layer and
				// nothing was written.
				switch (_currentLayerIndex)
				{
					case LayerIndex.Background:
						_backgroundLayer.CurrentIndex = value;
						break;
					case LayerIndex.Template:
						_templateLayer.CurrentIndex = value;
						break;
					case LayerIndex.Custom:
						_customLayer.CurrentIndex = value;
						break;
				}
				Modified = true;
			}
		}

		#endregion

		#region "当前层当前页"属性封装

		/// <summary>
		/// 获取当前层当前页
		/// </summary>
		[Category("数  据"), Description("获取当前层当前页数据")] 
		public Page CurrentLayerCurrentPage
		{
			get
			{
				// Unlike the count and index properties, this getter returns null rather than
				// dereferencing a layer that is not assigned.
				if (CurrentLayer == null)
				{
					return null;
				}

				switch (_currentLayerIndex)
				{
					case LayerIndex.Background:
						return _backgroundLayer.CurrentItem;
					case LayerIndex.Template:
						return _templateLayer.CurrentItem;
					case LayerIndex.Custom:
						// The custom layer's current PageEx is returned as a Page.
						return _customLayer.CurrentItem;
					default:
						return null;
				}
			}
		}

		#endregion

		#region "背景层当前页"属性封装

		/// <summary>
		/// 获取背景层当前页
		/// </summary>
		[Category("数  据"), Description("获取背景层当前页")] 
		public Page BackgroundLayerCurrentPage
		{
			get
			{
				// Each per-layer page getter returns null while its layer is not assigned.
				if (_backgroundLayer == null)
				{
					return null;
				}

				return _backgroundLayer.CurrentItem;
			}
		}

		#endregion

		#region "模板层当前页"属性封装

		/// <summary>
		/// 获取模板层当前页
		/// </summary>
		[Category("数  据"), Description("获取模板层当前页")] 
		public Page TemplateLayerCurrentPage
		{
			get
			{
				if (_templateLayer == null)
				{
					return null;
				}

				return _templateLayer.CurrentItem;
			}
		}

		#endregion

		#region "定制层当前页"属性封装

		/// <summary>
		/// 获取定制层当前页
		/// </summary>
		[Category("数  据"), Description("获取定制层当前页")] 
		public PageEx CustomLayerCurrentPage
		{
			get
			{
				if (_customLayer == null)
				{
					return null;
				}

				return _customLayer.CurrentItem;
			}
		}

		#endregion

		#region "警告信息"属性封装

		/// <summary>
		/// 获取或设置警告信息
		/// </summary>
		[Category("数  据"), Description("获取或设置警告信息")] 
		public string AlarmMessage
		{
			get { return _alarmMessage; }
			set 
			{ 
				_alarmMessage = value;
				// Items post their warnings here through SetAlarmMessage, so handlers receive the
				// full multi-line text built by the refused setter.
				if (OnAlarm != null)
				{
					InfoEventArgs<string> e = new InfoEventArgs<string>();
					e.Status = value;
					OnAlarm(this, e);
				}
			}
		}

		#endregion

		#region "提示信息"属性封装

		/// <summary>
		/// 获取或设置提示信息
		/// </summary>
		[Category("数  据"), Description("获取或设置提示信息")] 
		public string HintMessage
		{
			get { return _hintMessage; }
			set 
			{ 
				// Hints follow the same pattern as alarms: the value is stored and then raised to
				// OnHint handlers if any are attached.
				_hintMessage = value;
				if (OnHint != null)
				{
					InfoEventArgs<string> e = new InfoEventArgs<string>();
					e.Status = value;
					OnHint(this, e);
				}
			}
		}

		#endregion

		#region "Excel文件名"属性封装

		/// <summary>
		/// 获取ExcelSheetName
		/// </summary>
		[Category("数  据"), Description("获取或设置Excel文件名")] 
		public ExcelDataInfo ExcelDataInfo
		{
			get {return _excelDataInfo;} 
			// Replacing the Excel data info flags the document as modified.
			set {_excelDataInfo = value;Modified = true;}
		}
		#endregion

		#endregion

		#region 公共方法

		/// <summary>
		/// 克隆
		/// </summary>
		/// <returns></returns>
		public override BaseDataItem Clone(Document doc)
		{
			// The doc argument is not used; the copy is a new document of the same style type, and
			// each layer is cloned with the copy as its target.
			Document newData = new Document(_styleType);

			// The copy starts unmodified, and no event fires because fields are written directly.
			// Name, messages and Excel info are not copied, so the copy keeps its constructor
			// defaults for them.
			newData._modified = false;
			newData._pageSetting = this._pageSetting.Clone();
			newData._styleSetting = (this._styleSetting as ICloneable).Clone();
			newData._formatSetting = this._formatSetting.Clone();
			// All three layers must be assigned before cloning. The clones are stored straight
			// into the fields, bypassing the layer setters and the name and parent assignments
			// those setters make.
			newData._backgroundLayer = (Layer<Page>)this._backgroundLayer.Clone(newData);
			newData._templateLayer = (Layer<Page>)this._templateLayer.Clone(newData);
			newData._customLayer = (Layer<PageEx>)this._customLayer.Clone(newData);
			newData._currentLayerIndex = this._currentLayerIndex;

			return newData;
		}

		#endregion
		
		#region 私有方法


		#endregion

		#region 保护方法
		#endregion
	}
}
