/*
 * Pads the string form of any value to a given length with a repeated fill string, placed before
 * or after it.
 */
using System;
namespace ixleVik
{
	public class NativeMethode
	{
		#region 自定义应用函数
		public enum TDirection
		{
			Forward=0,
			Backward=1
		}
		public static string BuildFixLenStr( Object srcObj,int length,string addChar,TDirection direction )

		{
     
			string text = System.Convert.ToString(srcObj);
			string padding = "" ;
			int addLen = length-text.Length;
			if( addLen<=0 )

			{
				return text;
			}
        
			for( int i=0 ; i<addLen ; i++)

			{
				padding+=addChar;
			}

			// Backward appends the padding and Forward prepends it: (42, 5, "0", Forward) gives
			// "00042".
			if( direction==TDirection.Backward)

				text+=padding;

			else
				text=padding+text;
			 return text; 
		}
		#endregion

    }
}
