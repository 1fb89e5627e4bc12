/*
 * Describes a single filter condition: a property name, a comparison operator and the value to
 * compare against.
 */
using System;

namespace SeltaTro.Data
{
	[Exportable(false, "")]
	public class TransportCriteria
	{
		public enum ComparisonType
		{
			Equal,
			NotEqual,
			GreaterThan,
			LessThan,
			GreaterThanOrEqualTo,
			LessThanOrEqualTo,
		}

		private TransportCriteria.ComparisonType _comparison;

		private string _property;

		/// <summary>
		/// Held as a string whatever the property's type, so the consumer must convert it before
		/// comparing.
		/// </summary>
		private string _value;

		public TransportCriteria.ComparisonType Comparison
		{
			get => this._comparison;
			set => this._comparison = value;
		}

		public string Property
		{
			get => this._property;
			set => this._property = value;
		}

		public string Value
		{
			get => this._value;
			set => this._value = value;
		}

		public TransportCriteria()
		{
		}
	}
}
