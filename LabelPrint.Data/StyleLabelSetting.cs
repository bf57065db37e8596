namespace LabelPrint.Data
{
	using System;

	/// <summary>
	/// 样式标签参数
	/// </summary>
	[Serializable()]
	public class StyleLabelSetting : ICloneable
	{
		#region 构造和初始化

		/// <summary>
		/// 构造
		/// </summary>
		public StyleLabelSetting()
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
			return new StyleLabelSetting();
		}

		#endregion
	}
}
