/*
 * Pads the string form of any value to a given length with a repeated fill string, placed before
 * or after it.
 */
using System;
using System.Resources;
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
     
			string targ = System.Convert.ToString(srcObj);
			string tmpAdd = "" ;
			int addLen=0;
			addLen = length-targ.Length;
			if( addLen<=0 )

			{
				return targ;
			}
        
			for( int i=0 ; i<addLen ; i++)

			{
				tmpAdd+=addChar;
			}

			// Backward appends the padding and Forward prepends it: (42, 5, "0", Forward) gives
			// "00042".
			if( direction==TDirection.Backward)

				targ+=tmpAdd;

			else
				targ=tmpAdd+targ;
			 return targ; 
		}
		#endregion

    }
}
