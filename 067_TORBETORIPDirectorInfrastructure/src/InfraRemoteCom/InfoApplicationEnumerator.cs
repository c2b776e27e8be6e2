using System.Collections;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace InfraRemoteCom
{
	/// <summary>
	/// Enumérateur IInfraInfoApplication
	/// </summary>
	internal class InfoApplicationEnumerator : IEnumerator<IInfraInfoApplication>
	{
		#region >> private

		#region << Members >>

		/// <summary>
		/// Wraps an untyped enumerator; each element is cast to IInfraInfoApplication when read, so
		/// a wrong element type fails on Current, not on MoveNext.
		/// </summary>
		private IEnumerator iEnumerator = null;

		#endregion

		#region << Methods >>

		#region > Public

		#region >> Constructor

		/// <summary>
		/// Initialise la classe avec la collection associée
		/// </summary>
		/// <param name="iEnumerator"></param>
		public InfoApplicationEnumerator(IEnumerator iEnumerator)
		{
			this.iEnumerator = iEnumerator;
		}

		#endregion

		#region >> Operations

		public IInfraInfoApplication Current
		{
			get { return (IInfraInfoApplication)this.iEnumerator.Current; }
		}

		/// <summary>
		/// Passe à l'enregistrement suivant dans la collection
		/// </summary>
		/// <returns>
		/// Vrai s'il y a des enregistrements suivants, sinon faux lorsque la collection est arrivé au bout.
		/// </returns>
		public bool MoveNext()
		{
			return this.iEnumerator.MoveNext();
		}

		/// <summary>
		/// Remet la collection à l'état initial avant le premier enregistrement
		/// </summary>
		public void Reset()
		{
			this.iEnumerator.Reset();
		}

        /// <summary>
        /// Nothing to release; the wrapped enumerator is not disposed here.
        /// </summary>
        public void Dispose()
        {}

		/// <summary>
		/// Same cast as the typed Current, so both views fail the same way on a foreign element.
		/// </summary>
		object IEnumerator.Current
		{
			get { return (IInfraInfoApplication)this.iEnumerator.Current; }
		}

		#endregion

		#endregion

		#endregion

		#endregion
	}
}
