/*
 * Hosts a ConstellationViewerModuleForm as a child control, keeping the parent window handle,
 * settings and acquisition factory given to the constructor. Initialize creates that form, hands
 * it the current viewer, adds it to Controls and then calls InitializeAcq. App and Icon pass their
 * values on to ModuleForm whenever it is non-null. The instrument and acquisition hooks are
 * overridden with empty bodies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.AcqInterfaces;
using RaltaLia.Localization;



namespace RaltaLia.Instruments.JalriTix
{    
    /// <summary>
    /// Module hosting the constellation viewer window.
    /// </summary>
    public class ConstellationViewerModule 
        : LVModule
        , IInitializable
    {
        /// <summary>
        /// Backing field for App; Initialize copies it into the new form, so a viewer assigned
        /// before Initialize reaches the form.
        /// </summary>
        protected ConstellationViewer app;
        IntPtr mParentWindow;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConstellationViewerModule" /> class.
        /// </summary>
        /// <param name="hParent">Handle of the parent window.</param>
        /// <param name="aSettings">The settings.</param>
        /// <param name="factory">The acquisition factory.</param>
        public ConstellationViewerModule( IntPtr hParent, ConstellationViewerSettings aSettings, IFactory factory )
        {
            mSettings = aSettings;
            mParentWindow = hParent;
            mAcqFactory = factory;
        }

        public System.Drawing.Icon Icon
        {
            // Casts ModuleForm to Form to read its icon; with no ModuleForm the result is null.
            get
            {
                if( ModuleForm != null )
                    return ( ( Form )ModuleForm ).Icon;
                else
                    return null;
            }
            // With no ModuleForm the value is dropped, not stored for later.
            set
            {
                if( ModuleForm != null )
                    ( ( ConstellationViewerModuleForm )ModuleForm ).SetIcon( value );
            }
        }

        public ConstellationViewer App
        {
            get { return this.app; }
            // Keeps up to three references in step: this field, the settings (cast to
            // ConstellationViewerSettings) and the form, skipping whichever of the last two is
            // null.
            set
            {
                this.app = value;
                if( mSettings != null )
                    ( ( ConstellationViewerSettings )mSettings ).App = value;

                if( ModuleForm != null )
                    ( ( ConstellationViewerModuleForm )ModuleForm ).App = value;
            }
        }

        public override void Dispose()
        {
            // The form is disposed before base.Dispose runs.
            if( this.ModuleForm != null )
                ( ( Component )this.ModuleForm ).Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Called when [settings changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        public virtual void OnSettingsChanged( object sender, EventArgs e )
        {
        }

        #region IInitializable Members

        public virtual int Initialize()
        {
            // The form is built with the parent handle saved by the constructor.
            ConstellationViewerModuleForm form = new ConstellationViewerModuleForm( mParentWindow);
            form.App = this.app;
            this.Controls.Add( form );
            this.InitializeAcq();
            // Returns 0 on every path.
            return ( 0 );
        }

        public override void StartInstrument( Type instrument )
        {
        }

        protected virtual void BuildGrid()
        {
        }
        protected override void InitializeAcq()
        {
        }
        protected override void InitRemotingRelationship( Type[] types, string knownInstrumentName, string channelUri )
        {
        }
        protected override void OnInstrumentClosing( LVInstrumentEventArgs e )
        {
        }
        protected override void OnInstrumentLoaded( LVInstrumentEventArgs e )
        {
        }
        #endregion
    }
}
