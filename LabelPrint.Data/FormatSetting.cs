/*
 * A plain holder of print format values: colours for labels, text, lines and holes, a text font,
 * and print offsets for landscape and portrait. Its setters only store the value and flag no
 * document change. A new instance leaves every field at its default: empty colours, a null font
 * and zero offsets. Clone copies every field into a new instance, and the Font reference is shared
 * rather than duplicated.
 */
using System;
using System.Drawing;
namespace LabelPrint.Data
{
	/// <summary>
	/// 格式设置
	/// </summary>
	[Serializable()]
	public class FormatSetting
	{
		#region 成员变量

		private Color _labelColor;					// 边框颜色

		private Color _textColor;					// 文本颜色

		private Font _textFont;						// 文本字体

		private Color _lineColor;					// 直线颜色

		private Color _holeColor;					// 孔颜色

		/// <summary>
		/// The offsets are plain floats with no unit or range enforced here.
		/// </summary>
		private float _offsetLandscape;				// 横向打印偏移量

		private float _offsetPortrait;				// 纵向打印偏移量

		#endregion

		#region 构造和初始化
		/// <summary>
		/// 构造
		/// </summary>
		public FormatSetting()
		{
		}
		#endregion

		#region 公共方法

		/// <summary>
		/// 克隆
		/// </summary>
		/// <returns></returns>
		public FormatSetting Clone()
		{
			// Document calls this Clone directly rather than through ICloneable, so the return
			// type is the concrete class.
			FormatSetting newData = new FormatSetting();
			newData._labelColor = this._labelColor;
			newData._textColor = this._textColor;
			// Only the reference is copied, so the original and the copy share one Font instance.
			newData._textFont = this._textFont;
			newData._lineColor = this._lineColor;
			newData._holeColor = this._holeColor;

			newData._offsetLandscape = this._offsetLandscape;
			newData._offsetPortrait = this._offsetPortrait;
			return newData;
		}
		#endregion

		#region "标签颜色"属性封装
		/// <summary>
		/// 获取或设置标签颜色
		/// </summary>
		public Color LabelColor
		{
			get { return _labelColor;} 
			set { _labelColor = value;} 
		}
		#endregion

		#region "文本颜色"属性封装
		/// <summary>
		/// 获取或设置文本颜色
		/// </summary>
		public Color TextColor
		{
			get { return _textColor;} 
			set { _textColor = value;} 
		}
		#endregion

		#region "文本字体"属性封装
		/// <summary>
		/// 获取或设置文本字体
		/// </summary>
		public Font TextFont
		{
			get { return _textFont;} 
			set { _textFont = value;} 
		}
		#endregion

		#region "直线颜色"属性封装
		/// <summary>
		/// 获取或设置直线颜色
		/// </summary>
		public Color LineColor
		{
			get { return _lineColor;} 
			set { _lineColor = value;} 
		}
		#endregion

		#region "孔颜色"属性封装 	
		/// <summary>
		/// 获取或设置孔颜色
		/// </summary>
		public Color HoleColor
		{
			get { return _holeColor;} 
			set { _holeColor = value;} 
		}
		#endregion

		#region "横向打印偏移量"属性封装 
		/// <summary>
		/// 获取或设置横向打印偏移量
		/// </summary>
		public float OffsetLandscape
		{
			get { return _offsetLandscape;} 
			set { _offsetLandscape = value;} 
		}
		#endregion

		#region "纵向打印偏移量"属性封装
		/// <summary>
		/// 获取或设置纵向打印偏移量
		/// </summary>
		public float OffsetPortrait
		{
			get { return _offsetPortrait;} 
			set { _offsetPortrait = value;} 
		}
		#endregion
	}
}
