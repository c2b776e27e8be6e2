/*
 * Holds a property expression as a name plus the parent expression it belongs to.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAExpression; 


namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
	internal class Property : IPropertyExpression
	{
		protected Property() : base() 
		{
		}

		/// <summary>
		/// Both arguments are required: a null name or a null parent throws ArgumentNullException.
		/// Both are still publicly settable afterwards, and the protected constructor leaves both
		/// null.
		/// </summary>
		public Property(string _name, IExpression _parent) : this()
		{
			if (_name == null)
				throw new ArgumentNullException("_name");

			if (_parent == null)
				throw new ArgumentNullException("_parent");

			this.Name = _name;
			this.Parent = _parent;
		}
		#region IPropertyExpression Member

		public TORBETOR.IPDirector.DataAccess.DAExpression.IExpression Parent
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

        #endregion
    }
}
