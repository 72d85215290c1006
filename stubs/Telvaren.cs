// Stand-in for the application framework that the launcher is built on: its configuration,
// its critical log and its process-wide service registry.
using System;
using System.ComponentModel.Design;
using System.Globalization;
using Cognex.Telvaren.ComponentModel;
using Cognex.Telvaren.ComponentModel.Implementation;

namespace Cognex.Telvaren
{
	public static class TelvarenApplication
	{
		public static TelvarenDefaultPropertyConfiguration Configuration { get; set; }

		public static void LogCriticalException(string source, Exception e)
		{
			Console.Error.WriteLine(source + ": " + e);
		}
	}

	public class TelvarenPlatformServices : ServiceContainer
	{
		private static readonly TelvarenPlatformServices platform = new TelvarenPlatformServices();

		public static TelvarenPlatformServices GetPlatform()
		{
			return platform;
		}

		public void RegisterService(Type serviceType, object service)
		{
			AddService(serviceType, service);
		}
	}
}

namespace Cognex.Telvaren.ComponentModel
{
	public enum UIType
	{
		Desktop
	}

	public enum ApplicationType
	{
		Frontend
	}
}

namespace Cognex.Telvaren.ComponentModel.Implementation
{
	public class TelvarenDefaultPropertyConfiguration
	{
		public TelvarenDefaultPropertyConfiguration(CultureInfo culture, UIType uiType, ApplicationType applicationType)
		{
		}
	}
}
