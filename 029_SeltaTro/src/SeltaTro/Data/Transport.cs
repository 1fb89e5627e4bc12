/*
 * Plain data holders: a transport has a name, a data type string and lists of columns and
 * criteria, and each column pairs a property name with a data type string. Both classes are marked
 * Exportable(false).
 */
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace SeltaTro.Data
{
	[Exportable(false)]
	public class TransportColumn
	{
		string _DataType;
		string _PropertyName;

		public string DataType
		{
			get { return _DataType; }
			set { _DataType = value; }
		}

		public string PropertyName
		{
			get { return _PropertyName; }
			set { _PropertyName = value; }
		}
	}

	[Exportable(false)]
	public class Transport
	{
		string _DataType;
		string _Name;
		/// <summary>
		/// The lists are created with each object and exposed only through getters, so callers can
		/// add to them but cannot replace them.
		/// </summary>
		List<TransportColumn> _Columns = new List<TransportColumn>();
		List<TransportCriteria> _Criteria = new List<TransportCriteria>();


		public List<TransportColumn> Columns
		{
			get { return _Columns; }
		}

		public List<TransportCriteria> Criteria
		{
			get { return _Criteria; }
		}

		public string DataType
		{
			get { return _DataType; }
			set { _DataType = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
	}
}
