/*
 * A text box element: a graphic that carries a font, alignment, word wrap, auto-size, literal text
 * and an optional binding to a named data column, plus line and character spacing. Each setter
 * declared here flags the owning document as modified. Clone builds a fresh Character in the
 * target document, and FillMyFields then copies the base state, the graphic state and the text
 * fields in that order. The Font object ends up shared by reference between the original and the
 * clone.
 */
namespace LabelPrint.Data
{
	using System;
	using System.Drawing;
	using System.ComponentModel;

	/// <summary>
	/// 文本框类
	/// </summary>
	[Serializable()]
	public class Character : BaseGraphics
	{
		#region 成员变量

		private bool _autoSize;					// 自动扩充尺寸

		private Font _font;						// 字体

		private ContentAlignment _textAlignment;// 文字对齐

		private bool _wordWrap;					// 自动换行

		private string _text;					// 文本内容

		private bool _bindDataSource;			// 是否绑定数据源

		private string _dataColumnName;			// 数据列名
		
		private int _lineSpace;					// 行间距

		private int _charSpace;					// 字间距

		#endregion

		#region 构造和初始化

		/// <summary>
		/// 构造
		/// </summary>
		public Character() : this(null)
		{
		}

		/// <summary>
		/// 构造
		/// </summary>
		public Character(Document doc) : base(doc)
		{
			this._autoSize = false;
			// Each new text box creates its own Font object at a size of 10.5 points.
			this._font = new Font("宋体", 10.5f);		// 字体
			this._textAlignment = ContentAlignment.TopLeft;// 文字对齐
			this._wordWrap = true;				// 自动换行
			// Text starts as an empty string, not null.
			this._text ="";						// 文本内容

			this._bindDataSource = false;		// 是否绑定数据源
			// The default column name is a non-empty placeholder string, not null or empty.
			this._dataColumnName = "无";    	// 数据列名

			// Line spacing and character spacing both default to 2; no unit or range is enforced
			// here.
			this._lineSpace = 2;                // 行间距
			this._charSpace = 2;				// 字间距
		}

		#endregion

		#region 属性

		#endregion

		#region 公共属性

		/// <summary>
		/// 获取或设置是否自动改变尺寸
		/// </summary>
		[Category("布  局"), Description("获取或设置是否自动改变尺寸")] 
		public bool AutoSize
		{
			get {return _autoSize;} 
			set 
			{
				_autoSize = value;
				this.SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置字体
		/// </summary>
		[Category("外  观"), Description("获取或设置字体")] 
		public Font Font
		{
			get {return _font;} 
			set 
			{
				_font = value;
				this.SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置文字对齐
		/// </summary>
		[Category("外  观"), Description("获取或设置文字对齐方式")] 
		public ContentAlignment TextAlignment
		{
			get {return _textAlignment;}
			set
			{
				_textAlignment = value;
				this.SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置自动换行
		/// </summary>
		[Category("外  观"), Description("获取或设置自动换行")] 
		public bool WordWrap
		{
			get {return _wordWrap;} 
			set 
			{
				_wordWrap = value;
				this.SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置文本内容
		/// </summary>
		[Category("数  据"), Description("获取或设置文本内容")] 
		public string Text
		{
			get {return _text;} 
			set 
			{
				_text = value;
				this.SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取类型名
		/// </summary>
		[Category("数  据"), Description("获取类型名称")] 
		public override string DefaultNamePrefix
		{
			// The prefix is fixed for the type and does not depend on the instance.
			get {return "文本框";}
		}

		/// <summary>
		/// 获取或设置是否绑定
		/// </summary>
		[Category("数  据"), Description("获取或设置是否绑定数据源")] 
		public bool BindDataSource
		{
			get {return _bindDataSource;} 
			set 
			{
				_bindDataSource = value;
				this.SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置数据列名
		/// </summary>
		[Category("数  据"), Description("获取或设置数据列名称")] 
		public string DataColumnName
		{
			get {return _dataColumnName;} 
			set 
			{
				_dataColumnName = value;
				this.SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置行间距
		/// </summary>
		[Category("数  据"), Description("获取或设置行间距")] 
		public int LineSpace
		{
			get {return _lineSpace;} 
			set 
			{
				this._lineSpace = value;
				this.SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置字间距
		/// </summary>
		[Category("数  据"), Description("获取或设置字间距")] 
		public int CharSpace
		{
			get {return _charSpace;} 
			set {
				this._charSpace = value;
				this.SetDocumentModifiedStatus();
			}
		}

		#endregion

		#region 公共方法

		/// <summary>
		/// 克隆
		/// </summary>
		/// <returns></returns>
		public override BaseDataItem Clone(Document doc)
		{
			// The copy is constructed with the target document, so its setters report to that
			// document; FillMyFields then overwrites the constructor's defaults.
			Character newData = new Character(doc);

			// Because newData has the static type Character, this call resolves to the Character
			// overload, which runs the BaseGraphics and BaseDataItem versions in turn.
			this.FillMyFields(newData);

			return newData;
		}

		#endregion
		
		#region 私有方法


		#endregion

		#region 保护方法
		/// <summary>
		/// 填充成员字段
		/// </summary>
		protected void FillMyFields(Character newData)
		{
			// Base and graphic fields are copied before the text fields, and the parent and tab
			// index are reset along the way.
			base.FillMyFields(newData);
			// Only the reference is copied, so the clone and the original share one Font instance.
			newData._font = this._font;
			newData._textAlignment = this._textAlignment;
			newData._wordWrap = this._wordWrap;
			newData._autoSize = this._autoSize;
			newData._text = this._text;
			newData._bindDataSource = this._bindDataSource;
			newData._dataColumnName = this._dataColumnName;
			newData._lineSpace = this._lineSpace;
			newData._charSpace = this._charSpace;
		}
		#endregion
	}
}
