using System;

using RaltaLia;
using RaltaLia.Acq;

namespace RaltaLia.Instruments.LVTrms
{
	/// <summary>
	/// This is the base of the LVTrms Module class. The module is 
	/// responsible for managing the LVTrms Instrument, its Menus, Toolbars,
	/// and its other graphical components such as Windows and Dialog.
	/// <seealso cref="LVModule"/> for details.
	/// </summary>
	public abstract class LVTrmsModule : LVModule, IInitializable
	{
		#region ABSTRACT MEMBERS

		/// <summary>
		/// This abstract method must be inherited in a LVTrms Module class
		/// This method is responsible for the creation and the initialization
		/// of the RaltaLia instrument as well as the activation of the main control 
		/// form (<seealso cref="LVTrmsModuleForm"/> for details).
		/// </summary>
		/// <param name="instrument">The instrument type of this module or null value</param>
		public abstract override void StartInstrument(Type instrument);

		/// <summary>
		/// This abstract method must be inherited in a LVTrms Module class
		/// to initialize the acquisition of the module.
		/// </summary>
		protected abstract override void InitializeAcq();

		#endregion

        #region INITIALIZATION

        /// <summary>
        /// The parent handle is stored until Initialize creates the module form with it.
        /// </summary>
        public LVTrmsModule(IntPtr hParent, LVTrmsSettings settings) : base()
        { 
            mParentWindow = hParent;
            mSettings = settings;
        }


		/// <summary>
		/// Disposes the module.
		/// </summary>
		public override void Dispose()
		{
			// LVTrms.Dispose already calls this method, so disposing the instrument from here
			// would start a disposal cycle.
			base.Dispose();
			
			// DO NOT DISPOSE THE INSTRUMENT
		}

		/// <summary>
		/// Event handler for global setting changes
		/// </summary>
		/// <param name="sender">The event sender</param>
		/// <param name="e">The event arguments</param>
        public virtual void OnSettingsChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The module form is added before InitializeAcq runs. This always returns 0.
        /// </summary>
        public int Initialize()
        {
            //Creation de la fenetre de l'instrument
            Controls.Add(new LVTrmsModuleForm(mParentWindow));

            InitializeAcq();

            return 0;
        }

        #endregion

        #region PUBLIC PROPERTIES
        public LVTrmsSettingsForm SettingsForm // Sets le pointeur sur la Settings form de la Module form et on le retourne
        {
            // Throws NullReferenceException while moduleForm is null.
            get{ return moduleForm.TrmsSettingsForm; }
        }
        #endregion

        #region PRIVATE MEMBERS
        protected LVTrmsModuleForm moduleForm;
        private IntPtr mParentWindow;
        #endregion

        #region ACQUISITION CALLBACKS

        /// <summary>
        /// Incoming data is ignored here; derived modules override this to use it.
        /// </summary>
        protected virtual void UpdateData(LVAcqData[] aData)
        {
        }
        #endregion

        #region IMPLEMENTATION OF THE ABSTRACT IMPLEMENTATION CONTROL FROM LVMODULE CLASS
        /// <summary>
        /// No remoting setup is done at module level; LVTrms registers its own channel.
        /// </summary>
        protected override void InitRemotingRelationship(Type[] types, string knownInstrumentName, string channelUri)
        {
            // Nothing to do
        }

		protected override void OnInstrumentClosing(LVInstrumentEventArgs e)
		{
			// Nothing to do
		}

		protected override void OnInstrumentLoaded(LVInstrumentEventArgs e)
		{
			// Nothing to do
		}
        #endregion
    }
}
