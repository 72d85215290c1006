// Stand-in for the front end's presenter, settings and main screen that the launcher joins.
using System.Windows.Forms;
using Cognex.VisionView.Platform;
using Cognex.VisionView.Platform.PC;
using Cognex.VisionView.Platform.Services;

namespace Cognex.Telvaren.VisionView
{
	public class TelvarenVVPCDemoSystemPresenter : ITelvarenScreenModePresenter, ILicensedApplicationService, ITelvarenApplicationPresenter
	{
		public TelvarenVVPCDemoSystemPresenter(EnvironmentService environment, TelvarenVisionViewSettings settings, DisplayResolutionService displayResolution)
		{
		}

		public bool Emulation { get; set; }
	}

	public class TelvarenVisionViewSettings : IPlatformSettingsService
	{
		public static readonly TelvarenVisionViewSettings CurrentSettings = new TelvarenVisionViewSettings();
	}
}

namespace Cognex.Telvaren.VisionView.Controls
{
	public class TelvarenVisionView : Form
	{
	}
}
