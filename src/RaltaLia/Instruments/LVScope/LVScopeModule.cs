/*
 * Abstract base for a scope module that keeps a parent window handle, a settings object and a
 * color settings object, all set in its constructors. Initialize builds the module form from that
 * handle, and SettingsForm reaches the settings panel through that form. Subclasses must supply
 * StartInstrument and InitializeAcq.
 */
using System;
using System.Runtime.Remoting;

namespace RaltaLia.Instruments.LVScope
{
	public abstract class LVScopeModule : LVModule, IInitializable
	{
		protected LVScopeColorSettings colorSettings;

		protected IntPtr mParentWindow;

		/// <summary>
		/// The cast requires ModuleForm to be an LVScopeModuleForm, or it throws.
		/// </summary>
		public LVScopeSettingsPanel SettingsForm => ((LVScopeModuleForm)base.ModuleForm).ScopeSettingsPanel;

		public LVScopeColorSettings ColorSettings => colorSettings;

		public LVScopeModule(IntPtr hParent, LVScopeSettings settings)
		{
			mParentWindow = hParent;
			mSettings = settings;
			colorSettings = new LVScopeColorSettings();
		}

		/// <summary>
		/// The given color settings are stored as passed, with no null check.
		/// </summary>
		public LVScopeModule(IntPtr hParent, LVScopeSettings settings, LVScopeColorSettings aColorSettings)
		{
			mParentWindow = hParent;
			mSettings = settings;
			colorSettings = aColorSettings;
		}

		public override void Dispose()
		{
		}

		public abstract override void StartInstrument(Type instrument);

		public virtual void OnSettingsChanged(object sender, EventArgs e)
		{
		}

		public virtual int Initialize()
		{
			// Passes the handle stored by the constructor to the new form.
			base.Controls.Add(new LVScopeModuleForm(mParentWindow));
			return 0;
		}

		public virtual void SetMWGain(int port, int gain)
		{
		}

		protected override void InitRemotingRelationship(Type[] types, string knownInstrumentName, string channelUri)
		{
		}

		protected override void OnInstrumentClosing(LVInstrumentEventArgs e)
		{
		}

		protected abstract override void InitializeAcq();

		protected override void OnInstrumentLoaded(LVInstrumentEventArgs e)
		{
		}
	}
}
