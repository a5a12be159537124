using System;

namespace ElmeRen
{
	/// <summary>
	/// One row of the object dictionary: an index/subindex pair with its type, names, access and
	/// default value.
	/// </summary>
	public class CanopenObject
	{
		public int index;
		public int subindex;
		public DataType datatype;
		public string groupname;
		public string objectname;
		public AccessType accesstype;
		// Int64, so that unsigned 32-bit defaults such as 0xFFFFFFFF fit.
		public Int64 value;

		public CanopenObject(int index, int subindex, DataType datatype, string groupname, string objectname, AccessType accesstype, Int64 value)
		{
			this.index= index;
			this.subindex= subindex;
			this.datatype= datatype;
			this.groupname= groupname;
			this.objectname= objectname;
			this.accesstype= accesstype;
			this.value= value;
		}
	}
}
