using System;

namespace VoxelBusters.Utility
{
	public static class EnumerationExtensions  
	{
		#region Methods
		
		/// <summary>
		/// Underlying type must be int, or the unbox throws. Bits matching no declared member are
		/// dropped: with A=1, B=2, the value 7 gives 3.
		/// </summary>
		public static int GetValue(this System.Enum _enum)
		{
			int _result	= 0;
			
			//Get enum type information
			Type _enumType	= _enum.GetType();
			Array _values	= Enum.GetValues(_enumType);
			
			foreach(int _val in _values)
			{
				// collect the flags that are set
				if (((int)(object)_enum & _val) != 0)
					_result |= _val;
			}
			
			return _result;
		}
		#endregion
	}
}
