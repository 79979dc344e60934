using System;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.Instruments.MelvaVan
{
    public abstract class MelvaVanModule : LVModule, IInitializable
    {
        protected MelvaVanColorSettings colorSettings;
        private IntPtr mParentWindow;

        #region Constructeur
        /// <param name='hParent'></param>
        /// <param name='aSettings'></param>
        public MelvaVanModule(IntPtr hParent, MelvaVanSettings aSettings)
        {
            mSettings = aSettings;
            // The parent handle is only kept here and passed to the window created in Initialize.
            mParentWindow = hParent;
            // Each module gets its own colour set; callers read it through ColorSettings and
            // cannot replace it.
            colorSettings = new MelvaVanColorSettings();
        }
        #endregion

        #region AccèsurIcon
        ///<summary> Cette méthode retourne et affecte l'icône de la fenêtre.</summary>
        public System.Drawing.Icon Icon
        {
            get
            {
                if (ModuleForm != null)
                {
                    // The getter reads the icon through Form while the setter goes through
                    // MelvaVanModuleForm.SetIcon, so the window must be of that type.
                    return ((System.Windows.Forms.Form)ModuleForm).Icon;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // With no window yet, the assigned icon is dropped rather than stored, so it must
                // be set again after Initialize.
                if (ModuleForm != null)
                {
                    ((MelvaVanModuleForm)ModuleForm).SetIcon(value);
                }
            }
        }
        #endregion

        #region AccèsurColorSettings
        ///<summary> Cette méthode retourne la valeur de la propriété ColorSettings.</summary>
        public MelvaVanColorSettings ColorSettings
        {
            get { return colorSettings; }
        }
        #endregion

        #region Dispose
        ///<summary> Libère les ressources et les objets
        ///dont le SpectrumModule a la propriété.</summary>
        public override void Dispose()
        {
            ((Component)ModuleForm).Dispose();
            // The window is disposed before the base disposal; this assumes Initialize has run,
            // since ModuleForm is cast and disposed without a null check.
            base.Dispose();
        }
        #endregion

        #region OnSettingsChanged
        ///<summary> Méthode appelée à chaque modification du composant SpectrumSettings.</summary>
        public virtual void OnSettingsChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Initialize
        ///<summary> Méthode appelée pour initialiser le module.</summary>
        /// <returns>0.</returns>
        public int Initialize()
        {
            // The module window exists only after this call; until then ModuleForm is null, so
            // Icon returns null and setting it does nothing.
            Controls.Add(new MelvaVanModuleForm(mParentWindow));
            // Runs after the window is added, so subclasses can rely on the window existing when
            // their acquisition setup runs.
            InitializeAcq();
            return 0;
        }
        #endregion

        #region StartInstrument
        public override void StartInstrument(Type instrument)
        {
        }
        #endregion

        #region BuildGrid
        protected virtual void BuildGrid()
        {
        }
        #endregion

        #region initializeAcq
        protected override void InitializeAcq()
        {
        }
        #endregion

        #region InitRemotingRelationship
        protected override void InitRemotingRelationship(Type[] types, string knownInstrumentName, string channelUri)
        {
        }
        #endregion

        #region OnInstrumentClosing
        protected override void OnInstrumentClosing(LVInstrumentEventArgs e)
        {
        }
        #endregion

        #region OnInstrumentLoaded
        protected override void OnInstrumentLoaded(LVInstrumentEventArgs e)
        {
        }
        #endregion
    }
}
