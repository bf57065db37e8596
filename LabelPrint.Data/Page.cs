namespace LabelPrint.Data
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// 页（图元的父对象）
	/// </summary>
	[Serializable()]
	public class Page : BaseDataItem
	{
		#region 构造和初始化

		/// <summary>
		/// 构造
		/// </summary>
		public Page() : this(null)
		{
		}

		/// <summary>
		/// 构造
		/// </summary>
		public Page(Document doc) : base(doc)
		{
		}

		#endregion

		#region 公共属性

		/// <summary>
		/// 获取缺省命名前缀
		/// </summary>
		[Category("数  据"), Description("获取默认命名前缀")] 
		public override string DefaultNamePrefix
		{
			get { return "页"; }
		}

		#endregion

		#region 公共方法

		/// <summary>
		/// 克隆（克隆至doc文档内）
		/// </summary>
		/// <param name="doc">指定的文档</param>
		/// <returns>克隆体</returns>
		public override BaseDataItem Clone(Document doc)
		{
			Page newData = new Page(doc);
			this.FillMyFields(newData);
			return newData;
		}

		#endregion

		#region 保护方法

		/// <summary>
		/// 填充成员字段
		/// </summary>
		protected void FillMyFields(Page newData)
		{
			base.FillMyFields(newData);
		}

		#endregion
	}
}
