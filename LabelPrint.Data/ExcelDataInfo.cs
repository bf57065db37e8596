namespace LabelPrint.Data
{
	using System;

	/// <summary>
	/// Excel数据源信息
	/// </summary>
	[Serializable()]
	public class ExcelDataInfo
	{
		#region 成员变量

		private string _fileName;				// Excel文件名

		private string _sheetName;				// Excel工作表名

		#endregion

		#region 公共属性

		/// <summary>
		/// 获取或设置Excel文件名
		/// </summary>
		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		/// <summary>
		/// 获取或设置ExcelSheetName
		/// </summary>
		public string SheetName
		{
			get { return _sheetName; }
			set { _sheetName = value; }
		}

		#endregion
	}
}
