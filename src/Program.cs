/*
 * Starts the desktop front end as a single instance. It sets the Telvaren application
 * configuration, then, if no other process with the same name is running, builds a feature
 * requirement list, a PC platform and a demo system presenter, and hands control to the platform's
 * Run. Before the view is created, the presenter is registered with the platform services under
 * three interfaces and the current settings under a fourth. If another process with the same name
 * exists, its main window is brought forward and this process exits; any exception during startup
 * is shown in a message box and logged.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Cognex.Telvaren;
using Cognex.Telvaren.ComponentModel;
using Cognex.VisionView.Platform.PC;
using Cognex.VisionView.Platform;
using Cognex.VisionView.Platform.PC.Licensed;
using Cognex.VisionView.Common;

namespace Cognex.Telvaren.VisionView.Controls
{
	static class Program
	{
		/// <summary>
		/// Win32 call used to bring an already running instance's main window to the front.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);
  
		[MTAThread]
		static void Main(string[] args)
		{
          // The configuration is set first, so it is in place before the platform and presenters
          // are built.
          Cognex.Telvaren.TelvarenApplication.Configuration =
            new Cognex.Telvaren.ComponentModel.Implementation.TelvarenDefaultPropertyConfiguration(
              System.Globalization.CultureInfo.CurrentUICulture,
              UIType.Desktop, ApplicationType.Frontend);

					try
					{
						// The count includes this process, so a length of 1 means no other process
						// with this name is running; an unrelated process sharing the name also
						// counts.
						Process[] processes = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
						if( processes.Length == 1 )
						{
							// This list goes to the platform constructor below together with the
							// license controller.
							List<FeatureRequirement> myFeatureSet = new List<FeatureRequirement>();

							myFeatureSet.Add(new FeatureRequirement("VisionViewType", "PC"));
							
							myFeatureSet.Add(new FeatureRequirement("Demo", "true"));
				
							// Each TELVAREN value is added as its own requirement alongside the
							// others.
							myFeatureSet.Add(new FeatureRequirement("TELVAREN", "3.3"));
							myFeatureSet.Add(new FeatureRequirement("TELVAREN", "3.4"));
							myFeatureSet.Add(new FeatureRequirement("TELVAREN", "3.5"));
							myFeatureSet.Add(new FeatureRequirement("TELVAREN", "3.6"));
							myFeatureSet.Add(new FeatureRequirement("TELVAREN", "3.8"));
							myFeatureSet.Add(new FeatureRequirement("TELVAREN", "3.8.2"));
							myFeatureSet.Add(new FeatureRequirement("TELVAREN", "3.8.3"));
							myFeatureSet.Add(new FeatureRequirement("TELVAREN", "3.8.4"));

							myFeatureSet.Add(new FeatureRequirement("DotNet", "3.5"));
							myFeatureSet.Add(new FeatureRequirement("VisionViewVersion", "1.6.5"));
							myFeatureSet.Add(new FeatureRequirement("Platform", "x86"));
							myFeatureSet.Add(new FeatureRequirement("CogPlatformVersion", "1.0"));

							// The splash is shown before the platform and presenter are built.
							SplashScreen.ShowSplash();
							TelvarenPlatformServices myServices = TelvarenPlatformServices.GetPlatform();

							LicenseControllerPC controller = new LicenseControllerPC();

							Cognex.VisionView.Platform.PC.Platform myPlatform = new Cognex.VisionView.Platform.PC.Platform(myFeatureSet,
																																		 controller);
							
							TelvarenVVPCDemoSystemPresenter systemPresenter =
								new TelvarenVVPCDemoSystemPresenter(myPlatform.EnvironmentService, TelvarenVisionViewSettings.CurrentSettings, 
																							 myPlatform.DisplayResolutionService);

							systemPresenter.Emulation = myPlatform.Emulation;

							// The same presenter object serves all three interfaces, so services
							// resolved through any of them share its state.
							myServices.RegisterService(typeof(Cognex.VisionView.Platform.ITelvarenScreenModePresenter), systemPresenter);
							myServices.RegisterService(typeof(Cognex.VisionView.Platform.Services.ILicensedApplicationService), systemPresenter);
							myServices.RegisterService(typeof(Cognex.VisionView.Platform.ITelvarenApplicationPresenter), systemPresenter);
							myServices.RegisterService(typeof(Cognex.VisionView.Platform.Services.IPlatformSettingsService), TelvarenVisionViewSettings.CurrentSettings);

							TelvarenVisionView screen = new TelvarenVisionView();
							// Run receives the view and the presenter registered above.
							myPlatform.Run(screen, systemPresenter);
							return;
						}
						else
						{
							foreach(Process process in processes)
							{
								// This process is skipped so that only the other instances are
								// brought forward.
								if( process.Id != Process.GetCurrentProcess().Id )
								{
									SetForegroundWindow(process.MainWindowHandle);
								}
							}
						}
			
					}
					catch(Exception e)
					{
						// Any failure in the steps above lands here: the user sees the message
						// first, and then it is logged under the name Main.
						MessageBox.Show("A serious failure occurred at startup: " + e.Message, "VisionView"
							, MessageBoxButtons.OK );
						TelvarenApplication.LogCriticalException("Main", e);
					}
				}
	}
}
