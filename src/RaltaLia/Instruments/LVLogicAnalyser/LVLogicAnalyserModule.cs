/*
 * Abstract base for a logic analyser module. The constructor stores the parent window handle and
 * the settings object, and creates a color settings object of its own. Initialize adds a module
 * form built for that parent window to Controls, and SettingsForm reaches that form's settings
 * panel through ModuleForm. Subclasses must supply instrument start-up and acquisition setup.
 */
using System;
using System.Windows.Forms;

using RaltaLia.Acq;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.LVLogicAnalyser {

  /// <summary>
  /// Module class for the Logic Analyzer instrument. This class represents the
  /// interface between the module form and the rest of the RaltaLia application.
  /// <seealso cref="NameSpaceDoc"/>
  /// </summary>
  public abstract class LVLogicAnalyserModule : LVModule, IInitializable {
    protected LVLogicAnalyserColorSettings colorSettings;
    private IntPtr mParentWindow;
    
    /// <summary>
    /// The color settings object is created here rather than taken from the settings argument, so
    /// each module owns its own copy.
    /// </summary>
    public LVLogicAnalyserModule(IntPtr hParent, LVLogicAnalyserSettings settings) {
      mParentWindow = hParent;
      mSettings = settings;
      colorSettings = new LVLogicAnalyserColorSettings();
    }

    public LVLogicAnalyserSettingsPanel SettingsForm {
      get {
        // ModuleForm must be an LVLogicAnalyserModuleForm, or the cast throws
        // InvalidCastException.
        return ((LVLogicAnalyserModuleForm)ModuleForm).LogicAnalyserSettingsPanel;
      }
    }

    #region LVModule Properties
    public LVLogicAnalyserColorSettings ColorSettings {
      get {
        return colorSettings;
      }
    }
    #endregion LVModule Properties

    #region Public Methods
    public override void Dispose() {
    }

    public abstract override void StartInstrument(Type instrument);
    #endregion Public Methods

    #region Private / Protected Methods

    #region LVModule Methods
    protected abstract override void InitializeAcq();
    #endregion LVModule Methods

    /// <summary>
    /// The default ignores setting changes; a subclass overrides this to react to them.
    /// </summary>
    public virtual void OnSettingsChanged(object sender, EventArgs e) {
    }
    #endregion Private / Protected Methods

    #region IInitializable Methods
    public int Initialize() {
      // Always returns 0; the form is given the parent handle stored by the constructor.
      Controls.Add(new LVLogicAnalyserModuleForm(mParentWindow));
      return 0;
    }
    #endregion IInitializable Methods

    #region Virtual Methods
    protected override void InitRemotingRelationship(Type[] types, string knownInstrumentName, string channelUri) {
    }

    protected override void OnInstrumentClosing(LVInstrumentEventArgs e) {
    }

    protected override void OnInstrumentLoaded(LVInstrumentEventArgs e) {
    }
    #endregion Virtual Methods
  }
}
