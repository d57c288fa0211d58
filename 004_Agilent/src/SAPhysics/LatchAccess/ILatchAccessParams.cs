using Agilent.Physics;

//file:SAPhysics.Interfaces/LatchAccess/ILatchAccessParams.cs

namespace Agilent.SAPhysics.LatchAccess
{
	/// <summary>
	/// Container of parameters used by LatchAccess.
	/// Get/Set pairs of latches, which are specified by the bit string that
	/// gets written into src:command "define latch 0" which determines what the names are.
	/// The SetValueTable is a Hashtable where the key for each entry is the latch name (
	/// could be 16 character string if set up that way) and the value is the latch value.
	/// This hashtable can be directly passed into PHSetLatches function.
	/// 
	/// </summary>
	public interface ILatchAccessParams
	{
 		/// <summary>
 		/// Each default statement makes a new, empty collection, so instances never share a table.
 		/// </summary>
 		[RequestInitString(@"new Hashtable();")]
		System.Collections.Hashtable SetValueTable { get; set; }

        /// <summary>
        /// Starts empty, so a request reads nothing unless names are added to it.
        /// </summary>
        [RequestInitString(@"new ArrayList();")]
        System.Collections.ArrayList ReadValueArrayList { get; set; }

        [RequestInitString(@"new Hashtable();")]
		System.Collections.Hashtable SetLockStateTable { get; set; }

        [RequestInitString(@"new ArrayList();")]
        System.Collections.ArrayList ReadLockStateArrayList { get; set; }

        /// <summary>
        /// Also starts empty, so no write order is imposed unless entries are added.
        /// </summary>
        [RequestInitString(@"new ArrayList();")] 
        System.Collections.ArrayList SetValuePriority { get; set; }
		
    }
}
