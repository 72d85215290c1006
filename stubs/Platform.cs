// Stand-in for the vision panel platform: its feature requirements, licence store, splash
// and the platform that runs the main screen. The licence store grants nothing, so the
// platform always runs in emulation.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cognex.VisionView.Common;
using Cognex.VisionView.Platform.PC.Licensed;

namespace Cognex.VisionView.Platform
{
	public class FeatureRequirement
	{
		public FeatureRequirement(string name, string value)
		{
		}
	}

	public interface ITelvarenScreenModePresenter
	{
	}

	public interface ITelvarenApplicationPresenter
	{
	}
}

namespace Cognex.VisionView.Platform.Services
{
	public interface ILicensedApplicationService
	{
	}

	public interface IPlatformSettingsService
	{
	}
}

namespace Cognex.VisionView.Platform.PC.Licensed
{
	public class LicenseControllerPC
	{
		public bool IsLicensed(FeatureRequirement feature)
		{
			return false;
		}
	}
}

namespace Cognex.VisionView.Platform.PC
{
	public class EnvironmentService
	{
	}

	public class DisplayResolutionService
	{
	}

	public class Platform
	{
		public Platform(List<FeatureRequirement> features, LicenseControllerPC controller)
		{
			Emulation = !features.TrueForAll(controller.IsLicensed);
		}

		public bool Emulation { get; }
		public EnvironmentService EnvironmentService { get; } = new EnvironmentService();
		public DisplayResolutionService DisplayResolutionService { get; } = new DisplayResolutionService();

		public void Run(Form screen, ITelvarenApplicationPresenter presenter)
		{
			SplashScreen.CloseSplash();
			Application.Run(screen);
		}
	}
}

namespace Cognex.VisionView.Common
{
	public static class SplashScreen
	{
		private static Form splash;

		public static void ShowSplash()
		{
			splash = new Form();
			splash.FormBorderStyle = FormBorderStyle.None;
			splash.StartPosition = FormStartPosition.CenterScreen;
			splash.Size = new Size(320, 160);
			splash.Show();
			Application.DoEvents();
		}

		internal static void CloseSplash()
		{
			splash.Close();
		}
	}
}
