/*
 * Adds layout and appearance state for a drawable element on a page: anchor, dock, a
 * floating-point location and size, colour, smoothing, dash style, a rotation in 90-degree steps,
 * a lock, focus and a permission level. Most setters flag the owning document as modified through
 * the base-class helper. Parent is narrowed so that only a Page, or null, can own an element.
 * Turning the element between upright and sideways orientations swaps its width and height, so the
 * stored size follows the rotated footprint. FillMyFields runs the base copy first and then copies
 * every graphic field except focus.
 */
namespace LabelPrint.Data
{
	using System;
	using System.Text;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// 基础图元
	/// </summary>
	[Serializable()]
	public abstract class BaseGraphics : BaseDataItem
	{
		#region 成员变量

		private AnchorStyles _anchor;						// 固定方式

		private DockStyle _dock;							// 停靠方式

		private PointF _location;							// 位置

		private SizeF _size;								// 尺寸

		private Color _foreColor;							// 前景色

		private SmoothingMode _smoothMode;					// 平滑模式

		private DashStyle _dashStyle;						// 线型

		private RotationStyles _rotationAngle;				// 旋转角度

		private bool _locked;								// 位置锁定

		/// <summary>
		/// Focus is left out of serialization and out of FillMyFields, so a loaded or cloned
		/// element starts unselected.
		/// </summary>
		[NonSerialized()]
		private bool _focused;								// 本控件是否被选中

		/// <summary>
		/// New elements start at the User level; changing the level never flags the document as
		/// modified.
		/// </summary>
		private PowerLevel _power;							// 权限

		/// <summary>
		/// 权限等级
		/// </summary>
		public enum PowerLevel
		{
			/// <summary>
			/// 页的只读权限
			/// </summary>
			Page,
			/// <summary>
			/// 样式的只读权限
			/// </summary>
			Style,
			/// <summary>
			/// 可修改权限
			/// </summary>
			User
		}

		#endregion

		#region 构造和初始化

		/// <summary>
		/// 构造
		/// </summary>
		public BaseGraphics() : this(null)  
		{
		}

		/// <summary>
		/// 构造
		/// </summary>
		public BaseGraphics(Document doc) : base(doc)
		{
			// Defaults are top-left anchoring, no docking, the origin as location and a 1 by 1
			// size rather than zero.
			this._anchor = AnchorStyles.Top |
				AnchorStyles.Left;				// 固定方式
			this._dock = DockStyle.None;		// 停靠方式
			this._location = new PointF(0.0f, 0.0f);	// 位置
			this._size = new SizeF(1.0f, 1.0f);			// 尺寸

			this._foreColor = Color.Black;		// 前景色

			this._smoothMode = 
				SmoothingMode.Default;			// 平滑模式
			this._dashStyle = DashStyle.Solid;	// 线型

			this._rotationAngle = RotationStyles.Angle0;	// 旋转角度
			this._locked = false;				// 位置锁定

			this._power = PowerLevel.User;		// 权限
		}

		#endregion

		#region 属性

		#endregion

		#region 公共属性

		/// <summary>
		/// 获取或设置固定方式
		/// </summary>
		[Category("布  局"), Description("获取或设置固定锚")] 
		public AnchorStyles Anchor
		{
			get {return _anchor;} 
			set 
			{
				_anchor = value;
				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置停靠方式
		/// </summary>
		[Category("布  局"), Description("获取或设置停靠方式")] 
		public DockStyle Dock
		{
			get {return _dock;} 
			set 
			{
				_dock = value;
				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置位置
		/// </summary>
		[Category("布  局"), Description("获取或设置位置坐标")] 
		public virtual PointF Location
		{
			get {return _location;} 
			set 
			{
				_location = value;
				SetDocumentModifiedStatus();
			}
		}
		/// <summary>
		/// 获取或设置尺寸
		/// </summary>
		[Category("布  局"), Description("获取或设置尺寸")] 
		public virtual SizeF Size
		{
			get {return _size;} 
			set 
			{
				_size = value;
				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置前景色
		/// </summary>
		[Category("外  观"), Description("获取或设置前景色")] 
		public Color ForeColor
		{
			get {return _foreColor;} 
			set 
			{
				_foreColor = value;
				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置平滑模式
		/// </summary>
		[Category("外  观"), Description("获取或设置平滑模式")] 
		public SmoothingMode SmoothMode
		{
			get {return _smoothMode;} 
			set 
			{
				_smoothMode = value;
				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置线型
		/// </summary>
		[Category("外  观"), Description("获取或设置线型")] 
		public DashStyle DashStyle
		{
			get {return _dashStyle;} 
			set 
			{
				_dashStyle = value;
				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置旋转角度
		/// </summary>
		[Category("外  观"), Description("获取或设置旋转角度")] 
		public RotationStyles RotationAngle
		{
			get {return _rotationAngle;} 
			set 
			{
				// Angle0 and Angle180 form one orientation group and Angle90 and Angle270 the
				// other; the size is swapped only when the rotation moves between groups. For
				// example, a 40 by 10 element rotated from Angle0 to Angle90 becomes 10 by 40,
				// while a later change from Angle90 to Angle270 keeps 10 by 40.
				bool oldIsAngle0 = (_rotationAngle == RotationStyles.Angle0 ||
									_rotationAngle == RotationStyles.Angle180);
				bool newIsAngle0 = (value == RotationStyles.Angle0 ||
									value == RotationStyles.Angle180);
				if (oldIsAngle0 != newIsAngle0)
				{
					// 互相交换宽度和高度
					_size = new SizeF(_size.Height, _size.Width);
				}

				_rotationAngle = value;
				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置位置锁定
		/// </summary>
		[Category("行  为"), Description("获取或设置位置锁定状态")] 
		public bool Locked
		{
			get {return _locked;} 
			set 
			{
				_locked = value;
				SetDocumentModifiedStatus();
			}
		}

		/// <summary>
		/// 获取或设置本控件是否被选中
		/// </summary>
		[Category("行  为"), Description("获取或设置焦点状态")] 
		public bool Focused
		{
			get {return _focused;} 
			// Setting focus does not flag the document as modified.
			set {_focused = value;}
		}

		/// <summary>
		/// 获取或设置父对象
		/// </summary>
		[Category("数  据"), Description("获取或设置上级对象")] 
		public override BaseDataItem Parent
		{
			get {return base.Parent;} 
			set 
			{
				// A non-null parent that is not a Page is refused with an alarm and the element
				// stays unchanged; null passes this check.
				if (! (value is Page) && value != null)
				{
					StringBuilder sb = new StringBuilder();
					sb.AppendLine("警告：");
					sb.AppendLine("    只允许把页作为父对象指派给图元！");
					sb.AppendLine("    本次操作无效！");
					this.SetAlarmMessage(sb.ToString());
					return;
				}
				// While the element has no parent, it takes the new page's document, or drops its
				// document when null is assigned. Once a parent exists, neither branch runs and
				// the base setter then refuses the reassignment.
				if (value != null && base.Parent == null)
				{
					this.MyDoc = value.MyDoc;
				}
				else if (base.Parent == null)
				{
					this.MyDoc = null;
				}
				base.Parent = value;
			}
		}

		/// <summary>
		/// 获取或设置权限
		/// </summary>
		[Category("数  据"), Description("获取或设置权限")] 
		public PowerLevel Power
		{
			get {return _power;} 
			// The permission level is stored without flagging the document as modified.
			set {_power = value;}
		}

		#endregion

		#region 公共方法


		#endregion

		#region 私有方法

		#endregion

		#region 保护方法

		/// <summary>
		/// 填充成员字段
		/// </summary>
		protected void FillMyFields(BaseGraphics newData)
		{
			// The base copy runs first: it copies the name, visibility and tab stop and resets the
			// tab index and parent. The graphic fields are copied after it.
			base.FillMyFields(newData);

			newData._anchor = this._anchor;
			newData._dock = this._dock;
			newData._location = this._location;
			newData._size = this._size;
			newData._foreColor = this._foreColor;
			newData._smoothMode = this._smoothMode;
			newData._dashStyle = this._dashStyle;
			newData._rotationAngle = this._rotationAngle;
			newData._locked = this._locked;

			newData._power = this._power;
		}

		#endregion
		
		#region 自定义数据类型
		/// <summary>
		/// 旋转角度（逆时针）
		/// </summary>
		public enum RotationStyles
		{
			/// <summary>
			/// -0度
			/// </summary>
			Angle0 = 0,

			/// <summary>
			/// 90度
			/// </summary>
			Angle90 = 90,

			/// <summary>
			/// 180度
			/// </summary>
			Angle180 = 180,

			/// <summary>
			/// 270度
			/// </summary>
			Angle270 = 270,
		}
		#endregion
	}
}
