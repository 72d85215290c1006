/*
 * Drives the program through its assembly entry point and checks what the first start leaves in
 * the process-wide service registry and on standard error. Forms are closed as soon as the message
 * loop idles, so each start returns. The first start is shared by both tests, and a second start
 * is expected to fail and log.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cognex.Telvaren;
using Cognex.Telvaren.VisionView;
using Cognex.Telvaren.VisionView.Controls;
using Cognex.VisionView.Platform;
using Cognex.VisionView.Platform.Services;
using Xunit;

namespace Tests
{
	public class ProgramTests
	{
		// The registry lives as long as the process, so the first start happens once for all tests.
		private static readonly Lazy<string> firstStart = new Lazy<string>(Start);

		/// <summary>
		/// Closing every open form whenever the message loop goes idle lets Application.Run in
		/// Platform.Run return. ToList copies OpenForms first because closing a form removes it
		/// from that collection during the loop.
		/// </summary>
		static ProgramTests()
		{
			Application.Idle += delegate
			{
				foreach(Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					form.Close();
				}
			};
		}

		// Starts the program through its entry point and returns what it wrote to standard error.
		private static string Start()
		{
			StringWriter error = new StringWriter();
			TextWriter standardError = Console.Error;
			Console.SetError(error);
			try
			{
				typeof(TelvarenVisionView).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
			}
			finally
			{
				// Restored in finally so a start that throws does not leave later error output
				// captured.
				Console.SetError(standardError);
			}
			return error.ToString();
		}

		[Fact]
		public void StartRegistersThePresenterAndSettings()
		{
			string log = firstStart.Value;
			TelvarenPlatformServices services = TelvarenPlatformServices.GetPlatform();
			TelvarenVVPCDemoSystemPresenter presenter = Assert.IsType<TelvarenVVPCDemoSystemPresenter>(services.GetService(typeof(ITelvarenApplicationPresenter)));
			Assert.Same(presenter, services.GetService(typeof(ITelvarenScreenModePresenter)));
			Assert.Same(presenter, services.GetService(typeof(ILicensedApplicationService)));
			Assert.True(presenter.Emulation);
			Assert.Same(TelvarenVisionViewSettings.CurrentSettings, services.GetService(typeof(IPlatformSettingsService)));
			Assert.DoesNotContain("Main", log);
		}

		[Fact]
		public void FailedStartShowsAMessageAndLogsTheException()
		{
			// Forces the first start to happen whatever order the tests run in, so this start
			// registers the same service types again, which ServiceContainer.AddService rejects
			// with ArgumentException.
			string unused = firstStart.Value;
			string log = Start();
			Assert.Contains("Main", log);
			Assert.Contains("ArgumentException", log);
		}
	}
}
