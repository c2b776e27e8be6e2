/*
 * Provides one shared factory instance, created when the class is first used and bound to the
 * "LogicRemoteProtocol" name.
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
	internal class FactoryPrivate : FactoryPrivateBase
	{
		private static FactoryPrivate s_Instance = new FactoryPrivate();
		
		public static FactoryPrivate Instance
		{
			get
			{
				return s_Instance;
			}
		}

		public FactoryPrivate() :
			base( "LogicRemoteProtocol" )
		{}
	}
}
