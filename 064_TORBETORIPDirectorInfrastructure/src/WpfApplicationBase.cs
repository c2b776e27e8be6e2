/*
 * Base WPF application that installs the global exception handlers in its constructor, before
 * Startup fires, and routes Startup to the subclass's handler.
 */
using System.Windows;
using System.Windows.Threading;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
	public abstract class WpfApplicationBase : System.Windows.Application
	{
		public WpfApplicationBase()
		{
			ApplicationExceptionHandler.AddExceptionHandlers();

			this.Startup += this.Application_Startup;
		}

		protected abstract void Application_Startup(object sender, StartupEventArgs e);
	}
}
