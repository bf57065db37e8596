/*
 * Layout parameters for a terminal-board style: a fixed top-left point, unit row and column
 * counts, a first-column centre offset, column spacing stored as text, row spacing and a unit
 * size. GetUnitLocation turns a row index and a column index into the top-left corner of that
 * unit, and it centres the whole block of rows vertically on the page height taken from a
 * PageSetting. Clone implements ICloneable with a field-by-field copy, and Document uses it to
 * duplicate its style object.
 */
namespace LabelPrint.Data
{
	using System;
	using System.Drawing;
	

	/// <summary>
	/// 样式端子板参数
	/// </summary>
	[Serializable()]
	public class StyleTerminalSetting : ICloneable
	{
		#region 成员变量

		private PointF _leftTopfixPointLocation;	// 左上角固定点位置

		private int _unitColumnCount;				// 单元塞子数列号

		private int _unitRowCount;					// 单元塞子排行号

		private float _firstColumnCenterHorzOffset;	// 第一列的塞子中心水平偏移量

		/// <summary>
		/// Holds either one number used as the gap between every pair of adjacent columns, or a
		/// comma-separated list where entry i is the gap from column i to column i+1. It is parsed
		/// with the invariant culture, so the decimal separator is a period.
		/// </summary>
		private string _columnCenterSpace;			// 各列塞子中心水平偏移量，多个值用逗号隔开
		
		/// <summary>
		/// GetUnitLocation uses this as the vertical distance between adjacent row centres.
		/// </summary>
		private float _rowCenterSpace;				// 各行塞子中心水平偏移量

		/// <summary>
		/// The width converts a column centre into a left edge, and the height is used to centre
		/// the rows vertically.
		/// </summary>
		private SizeF _unitSize;					// 单元尺寸

		#endregion

		#region 构造和初始化

		/// <summary>
		/// 构造
		/// </summary>
		public StyleTerminalSetting()
		{
		}

		#endregion

		#region 公共方法

		/// <summary>
		/// 克隆
		/// </summary>
		/// <returns></returns>
		public Object Clone()
		{
			StyleTerminalSetting newData = new StyleTerminalSetting();
			newData._leftTopfixPointLocation = this._leftTopfixPointLocation;
			newData._unitColumnCount = this._unitColumnCount;
			newData._unitRowCount = this._unitRowCount;
			newData._firstColumnCenterHorzOffset = this._firstColumnCenterHorzOffset;
			newData._columnCenterSpace = this._columnCenterSpace;
			newData._rowCenterSpace = this._rowCenterSpace;
			newData._unitSize = this._unitSize;
			return newData;
		}

		/// <summary>
		/// 获取塞子位置
		/// </summary>
		/// <param name="ps"></param>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		/// <returns></returns>
		public PointF GetUnitLocation(PageSetting ps, int rowIndex, int colIndex)
		{
			char[] separatorChars = {','};
			// The spacing text starts as null and must be set before this method is called.
			string[] strColCenterOffsets = _columnCenterSpace.Split(separatorChars);
			// x starts at the first column's centre, the fixed point's X plus the offset, and then
			// subtracts half the unit width to reach the left edge.
			float x = _leftTopfixPointLocation.X + _firstColumnCenterHorzOffset - this._unitSize.Width / 2;
			// The span between the first and last row centres plus one unit height is subtracted
			// from the page height and halved, giving the top of row 0; the fixed point's Y is not
			// used. Example: page height 100, 3 rows, spacing 20 and unit height 10 give (100 - 40
			// - 10) / 2 = 25, so row 1 starts at 45.
			float y = (ps.PageSize.Height - (_unitRowCount - 1) * _rowCenterSpace  - this._unitSize.Height) / 2;

			y += rowIndex * _rowCenterSpace;

			// Text without a comma splits into one element and is treated as a uniform gap
			// multiplied by the column index; for example, "12.5" with column index 2 adds 25.
			if (strColCenterOffsets.Length == 1)
			{
				// 说明各列所提供均为全局静态数据
				x += colIndex * Single.Parse(_columnCenterSpace, System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				// Gaps are summed up to the column index; for example, "10,12,15" with column
				// index 2 adds 10 + 12 = 22. A column index larger than the number of entries
				// throws an IndexOutOfRangeException.
				for(int i = 0; i < colIndex; i++)
				{
					x += Single.Parse(strColCenterOffsets[i], System.Globalization.CultureInfo.InvariantCulture);
				}
			}

			return new PointF(x, y);
		}

		#endregion

		#region "位置"属性封装
		/// <summary>
		/// 获取或设置位置
		/// </summary>
		public PointF LeftTopfixPointLocation
		{
			get {return _leftTopfixPointLocation;} 
			set {_leftTopfixPointLocation = value;} 
		}
		#endregion

		#region "单元塞子数列号"属性封装
		/// <summary>
		/// 获取或设置单元塞子数列号
		/// </summary>
		public int UnitColumnCount
		{
			get {return _unitColumnCount;} 
			set {_unitColumnCount = value;} 
		}
		#endregion

		#region "单元塞子排行号"属性封装
		/// <summary>
		/// 获取或设置单元塞子排行号
		/// </summary>
		public int UnitRowCount
		{
			get {return _unitRowCount;} 
			set {_unitRowCount = value;} 
		}
		#endregion

		#region "第一列的塞子中心水平偏移量"属性封装
		/// <summary>
		/// 获取或设置第一列的塞子中心水平偏移量
		/// </summary>
		public float FirstColumnCenterHorzOffset
		{
			get { return _firstColumnCenterHorzOffset;} 
			set { _firstColumnCenterHorzOffset = value;} 
		}
		#endregion

		#region "各列塞子中心水平偏移量"属性封装
		/// <summary>
		/// 获取或设置各列塞子中心水平偏移量
		/// </summary>
		public string ColumnCenterSpace
		{
			get {return _columnCenterSpace;} 
			set {_columnCenterSpace = value;} 
		}
		#endregion

		#region "各行塞子中心水平偏移量"属性封装
		/// <summary>
		/// 获取或设置各行塞子中心水平偏移量
		/// </summary>
		public float RowCenterSpace
		{
			get {return _rowCenterSpace;} 
			set {_rowCenterSpace = value;} 
		}
		#endregion

		#region "单元尺寸"属性封装
		/// <summary>
		/// 获取或设置单元尺寸
		/// </summary>
		public SizeF UnitSize
		{
			get {return _unitSize;} 
			set {_unitSize = value;} 
		}
		#endregion
	}
}
