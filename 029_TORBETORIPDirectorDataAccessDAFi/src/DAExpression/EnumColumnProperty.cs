/*
 * Column property that also carries the enum type of its column's values, set once by the
 * constructor.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAExpression;

namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
	internal class EnumColumnProperty : ColumnProperty
	{
		public EnumColumnProperty(string _name,
							  IExpression _parent,
							  Type _enumType) :
			base(_name, _parent)
		{
			this.EnumType = _enumType;
		}

		public Type EnumType { get; protected set; }
	}
}
