using System;
using System.Collections;
using System.Diagnostics;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using System.Windows.Forms;
using RaltaLia.Util;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using System.Reflection;
using RaltaLia.AcqInterfaces;

namespace RaltaLia.CyriNia {
	public abstract class MelvoToFunctionality : LVRtmFunctionality, IDisposable {
		/// <summary>
		/// The constructor passes whatever value this holds at that time to SetGeneratorPIP, and
		/// Initialize then replaces it with a provider built from memory and passes it again.
		/// </summary>
		protected IHardwareParameterInfoProvider mGeneratorInfoProvider;

		protected abstract void AssignFilesPath(ControllerType ct);
		protected abstract void WriteSettings();
		public abstract void InitGeneratorSettings();

		/// <summary>
		/// Passes false, so the IP comes from the settings rather than being forced to loopback.
		/// </summary>
		public MelvoToFunctionality(IFactory acqFactory) : this(acqFactory, false) {}
		public MelvoToFunctionality(IFactory acqFactory, bool bStandAlone) {
			RaltaLia.CyriNia.MelvoTo lApp = MelvoTo.GetApp();
			CyriNiaSettings lSettings = (CyriNiaSettings) lApp.Settings;

			// Models other than the listed ones keep the LV9431_10 default.
			ControllerType ct = ControllerType.LV9431_10;
			// Example: "9431-30" maps to LV9431_20, the same as "9431-20".
			model = ((RaltaLia.SoltaDex.XmlAdminSettings)lApp.XmlFile).GetDefaultRtmModel();
			switch (model) {
			case "9431-10" :
				ct = ControllerType.LV9431_10;
				break;
			case "9431-20" :
			case "9431-30" :
				ct = ControllerType.LV9431_20;
				break;
			}

			// The factory receives the controller type as its only constructor argument.
			mController = (RaltaLia.Acq.Rtm.IRtmController)acqFactory.CreateInstance(typeof(IRtmController), new object[] {ct});
			msIp = lSettings[CyriNiaSettings.Setting.RtmIp].ToString();
			// Stand-alone mode forces the loopback address, which skips validation here and all
			// hardware access that later checks msIp.
			if (bStandAlone) {
				msIp = "127.0.0.1";
			}

			if (msIp != "127.0.0.1") {
				// An abstract method called from a constructor runs the override before the
				// derived class's constructor body, so the override can't rely on fields that body
				// sets.
				AssignFilesPath(ct);
				ErrorAction ea = ErrorAction.Retry;
				bool bRetry = true;
				ValidationResult lValidationResult = ValidationResult.Valid;
				// Retry repeats validation and StandAlone drops to offline mode. On Quit, bRetry
				// stays true.
				while (bRetry) {
					try {
						// Each controller type is validated against its own expected board name,
						// third argument and FPGA model.
						if (ct == ControllerType.LV9431_10) {
							lValidationResult = Controller.ValidateRTM(msIp, "SMC6XX-1", 6713, (FpgaModel) 2437134);
						}
						else {
							lValidationResult = Controller.ValidateRTM(msIp, "OMAP-L138", 0, (FpgaModel) 25878);
						}
						// This is reached whenever ValidateRTM returns, including with Invalid,
						// which is handled after the loop.
						bRetry = false;
					} catch (LVRtmException rtme) {
						// On Retry, bRetry stays true, so the loop validates again.
						ea = ProcessConnectionError(new LVRtmExcpetionEventArgs(rtme.Code));
						if (ea == ErrorAction.Quit) {
							CloseApplication();
						} else if (ea == ErrorAction.StandAlone) {
							bRetry = false;
							// Every earlier pass threw before assigning lValidationResult, so it
							// keeps its initial Valid value and the Invalid check below does not
							// fire.
							msIp = "127.0.0.1";
						}
					}
				}
				if (lValidationResult == ValidationResult.Invalid)	{
					MessageBox.Show(LVLanguage.GetText("LKEY_67", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_66", Assembly.GetExecutingAssembly()));
					CloseApplication();
				}
			}
			// Connection runs in both online and offline mode.
			ConnectToRtm();
			((IGeneratorController) mController).SetGeneratorPIP(mGeneratorInfoProvider);
		}

		#region IDisposable Members

		/// <summary>
		/// Any exception from Disconnect is swallowed, and in that case mController keeps its
		/// reference.
		/// </summary>
		public void Dispose() {
			try {
				((IRtmController) mController).Disconnect();
				mController = null;
			} catch {}
		}

		#endregion

		public override void Start() {
			Controller.OpenAcqPort(8096);
			InitGeneratorSettings();
			if (! Controller.EventDrivenException) {
				RegisterAsErrorHandler();
			}

			if (msIp != "127.0.0.1") {
				((CyriNiaModule) MelvoTo.GetApp().CurrentModule).GeneratorSettings.Write();

				IGeneratorController generator = (IGeneratorController) Controller;
				// The zeroing writes come before WriteSettings, and the enable flag is written
				// after both, so the subclass's settings are in place before the generator is
				// started.
				generator.WriteGenerator(GeneralParameter.Function, 0x0u);
				generator.WriteGenerator(GeneralParameter.PhaseShift, 0x0u);
				generator.WriteGenerator(GeneralParameter.ReferencePhaseShift, 0x0u);
				generator.WriteGenerator(GeneralParameter.MainFrequency, 0x0u);
				// Send a zero to the message queues - flush memory
				generator.WriteGenerator(GeneralParameter.AddStartingMessageQueueA, 0x0u);
				generator.WriteGenerator(GeneralParameter.AddStartingMessageQueueB, 0x0u);
				generator.WriteGenerator(GeneralParameter.AddValueMessageQueueA, 0x0u);
				generator.WriteGenerator(GeneralParameter.AddValueMessageQueueB, 0x0u);
				generator.WriteGenerator(GeneralParameter.UpdateStartValueMessageQueueA, 0x0u);
				generator.WriteGenerator(GeneralParameter.UpdateStartValueMessageQueueB, 0x0u);
				generator.WriteGenerator(GeneralParameter.CancelStartingMessageQueueA, 0x0u);
				generator.WriteGenerator(GeneralParameter.CancelStartingMessageQueueB, 0x0u);
				generator.WriteGenerator(GeneralParameter.PositionInMessageQueueA, 0x0u);
				generator.WriteGenerator(GeneralParameter.PositionInMessageQueueB, 0x0u);

				WriteSettings();

				// Send the start flag
				generator.WriteGenerator(GeneralParameter.FunctionalityEnabled, 0x1u);
			}
		}
		
		public override void Stop() {
			// In offline mode the base Stop is not called.
			if (msIp != "127.0.0.1") {
				base.Stop ();
			}
		}

		public override int GetFunctionalityStartFlagOffset() {
			// The offset comes from the same provider class that Initialize builds for this
			// controller type.
			if (Controller.GetControllerType() == ControllerType.LV9431_10) {
				return RenviRio.GetStartFlagOffset();
			} else {
				return RenviRio_20.GetStartFlagOffset();
			}
		}

		/// <summary>
		/// Answering Yes leads to the password check, which allows up to three password dialogs,
		/// and a correct password returns Update. Answering No, pressing Cancel or failing the
		/// check opens the failure form, which maps Retry to Normal, Exit to Close and StandAlone
		/// to StandAlone.
		/// </summary>
		protected override FirwareUpdateResult AskForFirmwareUpdate() {
			LVFirmwareConfirmForm cnf = new LVFirmwareConfirmForm();
			cnf.SoftwareName = "LVCT";
			DialogResult dr;
			bool bCorrectPassword = false;
			LVFirmwareFailureForm failedForm = new LVFirmwareFailureForm();
			failedForm.SoftwareName = "LVCT";
			FirmwareFailureResult ffr;
			dr = MessageBox.Show(LVLanguage.GetText("LKEY_69", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_68", Assembly.GetExecutingAssembly()), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

			while (true) {
				if (dr == DialogResult.Yes) {
					//Validate password.
					try {
						//Use the static method and pass in empty password.
						LVXmlSettings.ValidatePassword("");
						bCorrectPassword = true;
					} catch (Exception eVal) {
						bCorrectPassword = false;
						Trace.WriteLine("MelvoToFunctionality : " + eVal.Message);
					}

					if (bCorrectPassword) {
						// Example: three wrong passwords end the loop after the third dialog,
						// while Cancel on the second dialog ends it at once. A result other than
						// OK or Cancel uses up an attempt without any check.
						for (int idx = 0; idx < 3; ++idx) {
							dr = cnf.ShowDialog();
							if (dr == DialogResult.OK) {
								if (ValidatePassword(cnf.PasswordBoxText)) {
									return FirwareUpdateResult.Update;
								}
							} else if (dr == DialogResult.Cancel) {
								break;
							} 
						}
						ffr = failedForm.ShowForm();
						if (ffr == FirmwareFailureResult.Retry) {
							return FirwareUpdateResult.Normal;
						} else if (ffr == FirmwareFailureResult.Exit) {
							return FirwareUpdateResult.Close;
						} else if (ffr == FirmwareFailureResult.StandAlone) {
							return FirwareUpdateResult.StandAlone;
						}
						// Each failure-form choice (retry, stand-alone, quit) ends the loop
						// through a return.
						dr = DialogResult.Yes;
					} else {
						MessageBox.Show(LVLanguage.GetText("LKEY_71", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_70", Assembly.GetExecutingAssembly()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						ffr = failedForm.ShowForm();
						if (ffr == FirmwareFailureResult.Retry) {
							return FirwareUpdateResult.Normal;
						} else if (ffr == FirmwareFailureResult.Exit) {
							return FirwareUpdateResult.Close;
						} else if (ffr == FirmwareFailureResult.StandAlone) {
							return FirwareUpdateResult.StandAlone;
						}
						dr = DialogResult.Yes;
					}
				} else {
					ffr = failedForm.ShowForm();
					if (ffr == FirmwareFailureResult.Retry) {
						return FirwareUpdateResult.Normal;
					} else if (ffr == FirmwareFailureResult.Exit) {
						return FirwareUpdateResult.Close;
					} else if (ffr == FirmwareFailureResult.StandAlone) {
						return FirwareUpdateResult.StandAlone;
					}
					dr = DialogResult.Yes;
				}
			}
		}

		private bool ValidatePassword(string password) {
			string ldPassword = MelvoTo.GetApp().XmlFile.GetSetting("Password");
			// The typed text is encrypted and compared with the stored "Password" setting using
			// string.CompareTo, which is culture-sensitive.
			return  LVXmlFileSettings.EncryptValue(password).CompareTo(ldPassword) == 0;
		}

		protected override void CheckPreconditions() {
			ArrayList lExceptions = new ArrayList();
			// Each register must read exactly 1. Each failing register adds its code, and all of
			// them are reported in one exception; for example, DriverStatus 0 with
			// CheckFrequencyDomain 1 gives an array holding only 0x24FA.
			if ((uint) ((IGeneratorController) Controller).ReadGenerator(GeneralParameter.DriverStatus) != 0x1) {
				lExceptions.Add(0x24FA);
			}
			if ((uint) ((IGeneratorController) Controller).ReadGenerator(GeneralParameter.CheckFrequencyDomain) != 0x1) {
				lExceptions.Add(0x24FB);
			}
			if (lExceptions.Count > 0) {
				// The cast to int[] holds because only int values are added to the list.
				throw new LVRtmFunctionalityException(LVRtmFunctionalityException.Error.MissingMandatoryCards, (int[]) lExceptions.ToArray(typeof(int)));
			}
		}

		protected override void Initialize() {
			ShowInitializeMsg();
			uint[] rawPackage;
			if (msIp != "127.0.0.1") {
				// Both controller types read eight words from RenviRio.mStartAddress, while
				// offline mode substitutes eight zeros.
				rawPackage = Controller.ReadMemory(RenviRio.mStartAddress, 8);
			} else {
				rawPackage = new uint[8];
			}
			if (Controller.GetControllerType() == ControllerType.LV9431_10) {
				// The uint words are widened to ulong for the provider's constructor.
				mGeneratorInfoProvider = new RenviRio(new ulong[8] {rawPackage[0], rawPackage[1], rawPackage[2], rawPackage[3], rawPackage[4], rawPackage[5], rawPackage[6], rawPackage[7]});
			} else {
				mGeneratorInfoProvider = new RenviRio_20(new ulong[8]{rawPackage[0], rawPackage[1], rawPackage[2], rawPackage[3], rawPackage[4], rawPackage[5], rawPackage[6], rawPackage[7]});
			}
			((IGeneratorController) mController).SetGeneratorPIP(mGeneratorInfoProvider);
			// InitializePIP runs only after the controller has received the new provider.
			InitializePIP();
			ShowInitializeCompleteMsg();
		}

		protected abstract void InitializePIP();

		protected void ShowInitializeMsg() {
			// Initialize calls this first and later calls ShowInitializeCompleteMsg, which uses
			// SetMessage instead of Show.
			LVMessagePopper.Show(LVLanguage.GetText("LKEY_72", Assembly.GetExecutingAssembly()));
		}

		protected void ShowInitializeCompleteMsg() {
			LVMessagePopper.SetMessage(LVLanguage.GetText("LKEY_73", Assembly.GetExecutingAssembly()));
		}
	}
} // End namespace
