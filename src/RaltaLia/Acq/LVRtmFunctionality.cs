using System;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;

using System.Reflection;

namespace RaltaLia.Acq
{
    /// <summary>
    /// Connects to the real-time controller, updates firmware when needed, loads programs and
    /// recovers from connection errors through a retry, standalone or quit dialog.
    /// </summary>
    public abstract class LVRtmFunctionality : LVFunctionality
    {
        #region Enumeration et classes déléguées

            /// <summary>
            /// The numeric values are explicit, so code comparing or storing them as integers keeps
            /// working if members are reordered.
            /// </summary>
            protected enum ErrorAction
            {
                Retry = 0,
                StandAlone = 1,
                Quit = 2
            }

            public delegate Form RequestMainFormHandler();

        #endregion

        #region Variables

            // Path
            protected string msBitPath = "";
            /// <summary>
            /// An empty path means the matching program is not loaded; the Load methods check for
            /// it.
            /// </summary>
            protected string msOutPath = "";
            protected string msDllPath = "";

            // Membres statiques versionning firmware
            protected const int MAJOR_10 = 3;
            /// <summary>
            /// Minimum firmware version required for controllers of type Plus; passed to
            /// needUpdate.
            /// </summary>
            protected const int MINOR_10 = 20;
            protected const int BUILD_10 = 46;

            /// <summary>
            /// Minimum firmware version required for every controller type other than Plus.
            /// </summary>
            protected const int MAJOR_20 = 1;
            protected const int MINOR_20 = 4;
            protected const int BUILD_20 = 0;

            // Membres statique modèle de 9411
            protected string msIp = "";
            /// <summary>
            /// Model string the controller must report; any other value is treated as a wrong
            /// model.
            /// </summary>
            protected string model = "";

            // Path du firmware sélectionné
            protected string msFirmwarePath = "";

            // Valeurs LCD
            protected const int MODULE_NAME_LCD_LINE_NUMBER = 2;

            // Membres pour vérification fonction ErrorEvent
            protected static bool onErrorFunctionInExecution = false;

            // Type de l'appareil auquel on est connecté
            protected ConnectionState mConnectionState = ConnectionState.Unknown;

        #endregion

        #region Évènements

            /// <summary>
            /// Raised to fetch the main form, so OnError can marshal itself onto the UI thread.
            /// </summary>
            public event RequestMainFormHandler RequestMainForm;
            public event EventHandler ConnectionStateChanged;

        #endregion

        #region Propriétés

            /// <summary>
            /// Casts the base controller; throws InvalidCastException if it does not implement
            /// IRtmController.
            /// </summary>
            public IRtmController Controller
            {
                get
                {
                    return (IRtmController)mController;
                }
            }

            public ConnectionState ConnectionState
            {
                get
                {
                    return mConnectionState;
                }
            }

            public string IP
            {
                get
                {
                    return msIp;
                }
            }

            #endregion

        #region Methodes

            /// <summary>
            /// Abstract method that returns the start flag of a functionality
            /// </summary>
            /// <returns></returns>
            public abstract int GetFunctionalityStartFlagOffset();

            public abstract string GetFunctionalityModuleName();

            protected virtual void CheckPreconditions()
            {

            }

            /// <summary>
            /// Compares the controller firmware with the minimum for its type and, if it is older,
            /// asks the user whether to update, go standalone or close.
            /// </summary>
            protected FirwareUpdateResult UpdateFirmware()
            {
                bool fUpdateNeeded = false;
                FirwareUpdateResult result = FirwareUpdateResult.Normal;
                // Queried before needUpdate; the returned version is not used here.
                Controller.FirmwareVersion();

                if (Controller.GetControllerType() == ControllerType.LV9431_10)
                {
                    fUpdateNeeded = Controller.needUpdate(MAJOR_10, MINOR_10, BUILD_10, true);
                }
                else
                {
                    fUpdateNeeded = Controller.needUpdate(MAJOR_20, MINOR_20, BUILD_20, true);
                }

                if (fUpdateNeeded)
                {
                    // Closes any open message box first, so the update dialog is not hidden behind
                    // it.
                    LVMessagePopper.Close();
                    result = AskForFirmwareUpdate();
                    if (result == FirwareUpdateResult.Update)
                    {
                        LVMessagePopper.Show(LVLanguage.GetText("LKEY_34", Assembly.GetExecutingAssembly()));

                        //Mettre a jour le firmware
                        LVFirmwareUpdateForm updatefw = new LVFirmwareUpdateForm();
                        // With an empty firmware path nothing is sent, but the wait below still
                        // runs.
                        if (msFirmwarePath != "")
                        {
                            Controller.LoadProgram(RtmFileType.Firmware, msFirmwarePath);
                        }
                        // Waits 80 units (as StartWaiting defines them) for the controller while
                        // it flashes the new firmware.
                        updatefw.StartWaiting(80);
                    }
                    else if (result == FirwareUpdateResult.StandAlone)
                    {
                        // Standalone mode points the controller at the local machine instead of
                        // the hardware.
                        Controller.HostIp = "127.0.0.1";
                    }
                }

                return result;
            }

        #region Gestion des erreurs

            #region Boîtes de message

            /// <summary>
            /// Default answer is always Update; subclasses override to show a confirmation dialog.
            /// </summary>
            protected virtual FirwareUpdateResult AskForFirmwareUpdate()
            {
                return FirwareUpdateResult.Update;
            }

            #endregion


            /// <summary>
            /// Connexion au RTM avec gestion d'erreur.
            /// </summary>
            /// <returns>True si connnexion effectuée</returns>
            /// <remarks>Si la connexion a réussie, "retry" est vrai. Si la connexion a échouée, 
            /// un message d'erreur est affiché et selon le choix de l'usager, la fonction pourrait 
            /// s'éxécuter à nouveau (retry)</remarks>
            protected bool ConnectToRtm()
            {
                // Variable locale
                bool retry = true;
                // Returns true once the loop ends without an exception; the error dialog ends the
                // loop only through Quit, which throws CloseAppRequest.
                bool result = false;
                ErrorAction action = ErrorAction.Retry;

                // Loops until a connection attempt succeeds; Retry repeats it, StandAlone switches
                // msIp so the next pass takes the local branch.
                while (retry)
                {
                    try
                    {
                        // Once Exit is set, return at once so no further connection attempt or
                        // dialog follows.
                        if (mConnectionState == ConnectionState.Exit)
                        {
                            return true;
                        }
                        // Connexion
                        Connect();

                        // The loopback address marks standalone mode: no hardware checks or
                        // program loading, only local initialization.
                        if (msIp != "127.0.0.1")
                        {
                            // ConnectTo9431 is skipped if Connect or an earlier step already set
                            // Exit.
                            if (mConnectionState != ConnectionState.Exit)
                            {
                                // Vérifier si un RTM de modèle 9411 est connecté
                                ConnectTo9431();
                            }
                        }        
                        else
                        {
                            Initialize();
                            mConnectionState = ConnectionState.StandAlone;
                            // Passed to ManageErrorAction below, which sets standalone state again
                            // and disconnects the controller.
                            action = ErrorAction.StandAlone;
                        }
                        
                        retry = false;
                        result = true;

                    }
                    catch (Exception ex)
                    {
                        // Arrêter le serveur RTM et se déconnecter
                        Stop();

                        // Détecter s'il s'agit d'une exception provenant de l'appareil ou autre
                        if (ex is LVRtmException)
                        {
                            // Device errors are wrapped in event args so they share the handling
                            // used by OnError.
                            action = ProcessConnectionError(new LVRtmExcpetionEventArgs(((LVRtmException)ex).Code));
                        }
                        else
                        {
                            action = ProcessConnectionError(ex);
                        }                      
                    }
                    // Runs on success too; on a failure with Quit it throws CloseAppRequest, which
                    // leaves this loop.
                    ManageErrorAction(action);
                } // Fin de TANT QUE
                
                return result;
            }

            protected virtual void Initialize()
            {
            }

            #region Gestion des erreurs
            
            /// <summary>
            /// Applies the user's choice: StandAlone switches to the local address; Quit sets Exit
            /// and throws; Retry changes nothing.
            /// </summary>
            protected void ManageErrorAction(ErrorAction result)
            {
                // Arrêter la boucle et la fonction connect
                if (result == ErrorAction.StandAlone)
                {
                    // Changer l'ip pour le RTM Shell
                    Controller.HostIp = "127.0.0.1";
                    // Se déconnecter du RTM qui communique directement avec le poste
                    Controller.Disconnect();
                    msIp = "127.0.0.1";
                    mConnectionState = ConnectionState.StandAlone;
                }
                else if (result == ErrorAction.Quit)
                {
                    mConnectionState = ConnectionState.Exit;
                    // Arrêter l'exécution du programme
                    throw new CloseAppRequest();
                }
            }

            /// <summary>
            /// Handles errors raised by the controller. It may be called from another thread and is
            /// marshalled onto the main form's thread first.
            /// </summary>
            protected virtual void OnError(object sender, EventArgs e)
            {
                // Variables locales
                Form form = null;

                // If  le formulaire est défini
                if (RequestMainForm != null)
                {
                    // Obtenir le formulaire principal
                    form = RequestMainForm();
                }

                // If l'appel doit être effectué de manière thread safe
                if ((form != null) && (form.InvokeRequired))
                {
                    // Appeler la fonction via le thread du formulaire principal
                    form.BeginInvoke(new OnErrorThreadSafe(OnError), new object[] { sender, e });

                    // The marshalled call does the real work; this call stops here to avoid
                    // running twice.
                    return;
                }

                //Arrêter la réception d'événements
                if (Controller.EventDrivenException)
                {
                    // Unsubscribes before the slow recovery below, so repeated controller errors
                    // do not pile up.
                    UnregisterAsErrorHandler();
                }

                // If la fonction n'est pas déjà en exécution (elle peut recevoir un autre appel parce qu'elle prend 
                // trop de temps à s'exécuter)
                if (!onErrorFunctionInExecution)
                {
                    // Indiquer que cette fonction est en exécution
                    onErrorFunctionInExecution = true;

                    // Arrêter le serveur RTM et se déconnecter du RTM
                    Stop();

                    // Traiter l'erreur
                    ErrorAction action = ProcessConnectionError(e);
                    // If the user chose Quit this throws, so the lines below do not run and the
                    // in-execution flag stays set.
                    ManageErrorAction(action);

                    // Boucler sur la méthode de connexion au RTM
                    ConnectToRtm();

                    // Démarrer la procédure
                    Start();

                    // Démarrer la détection d'erreur
                    if (!Controller.EventDrivenException)
                    {
                        // Resubscribes only if reconnection did not already turn event-driven
                        // errors back on.
                        RegisterAsErrorHandler();
                    }

                    // Indiquer que cette fonction ne s'exécute plus
                    onErrorFunctionInExecution = false;
                }

                // Fermer la boite de message
                LVMessagePopper.Close();

                //On fait part du changement de mode
                if (ConnectionStateChanged != null)
                {
                    ConnectionStateChanged(this, new EventArgs());
                }
            }

            /// <summary>
            /// Shows the message that fits the error and maps the button pressed to an action;
            /// unlisted dialog results leave the default Retry.
            /// </summary>
            protected virtual ErrorAction ProcessConnectionError(object e)
            {
                // Variables locales
                LVRtmDialogResult result = LVRtmDialogResult.Retry;
                ErrorAction action = ErrorAction.Retry;

                // The state is reset before asking the user, because the connection is already
                // down.
                mConnectionState = ConnectionState.Unknown;
                // Vérifier si l'erreur provient du RTM
                if (e is LVRtmExcpetionEventArgs)
                {
                    // Kill connecté sur le mauvais port
                    if (((LVRtmExcpetionEventArgs)e).Code == ErrorCode.TcpKillPortOutOfRange)
                    {
                        result = LVRtmMessageBox.Show(LVLanguage.GetText("LKEY_60", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_59", Assembly.GetExecutingAssembly()), LVRtmMessageBoxButtons.RetryStandAloneQuit);

                    }
                    // mauvais mot de passe
                    else if (((LVRtmExcpetionEventArgs)e).Code == ErrorCode.pswdEntryRejected)
                    {
                        result = LVRtmMessageBox.Show(LVLanguage.GetText("LKEY_61", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_59", Assembly.GetExecutingAssembly()), LVRtmMessageBoxButtons.RetryStandAloneQuit);

                    }
                    // Impossible de trouver une RTM4 pas d'ipmarqué ou ip non valide
                    else if (((LVRtmExcpetionEventArgs)e).Code == ErrorCode.IpNotFound)
                    {
                        result = LVRtmMessageBox.Show(LVLanguage.GetText("LKEY_62", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_59", Assembly.GetExecutingAssembly()), LVRtmMessageBoxButtons.RetryStandAloneQuit);
                    }
                    //"alarm out of range" signifie que le câble ethernet n'est pas branché
                    else if (((LVRtmExcpetionEventArgs)e).Code == ErrorCode.NotConnected)
                    {
                        result = LVRtmMessageBox.Show(LVLanguage.GetText("LKEY_63", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_59", Assembly.GetExecutingAssembly()), LVRtmMessageBoxButtons.RetryStandAloneQuit);
                    }

                    // mauvais modèle (9411/10/20)
                    else if (((LVRtmExcpetionEventArgs)e).Code == ErrorCode.WrongModelDeclared)
                    {
                        // Wrong model offers only OK (which maps to standalone) or Quit; retrying
                        // would find the same model.
                        result = LVRtmMessageBox.Show(LVLanguage.GetText("LKEY_69", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_68", Assembly.GetExecutingAssembly()), LVRtmMessageBoxButtons.OkQuit);
                    }
                    // Message d'erreur par défaut
                    else
                    {
                        result = LVRtmMessageBox.Show(LVLanguage.GetText("LKEY_61", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_59", Assembly.GetExecutingAssembly()), LVRtmMessageBoxButtons.RetryStandAloneQuit);
                    }
                }
                else if (e is LVRtmFunctionalityException)
                {
                    // Stays empty if neither card list has entries, and the dialog then shows no
                    // text.
                    string exceptionMessage = string.Empty;

                    if (((LVRtmFunctionalityException)e).MissingCards.Length >= 1)
                    {
                        // Example: missing cards {9632, 9640} give the key text, a blank line,
                        // then "9632/9635, 9640".
                        exceptionMessage = LVLanguage.GetText("LKEY_64", Assembly.GetExecutingAssembly()) + "\n\n           ";
                        for (int cardIndex = 0; cardIndex < ((LVRtmFunctionalityException)e).MissingCards.Length; cardIndex++)
                        {
                            exceptionMessage += ((LVRtmFunctionalityException)e).MissingCards[cardIndex].ToString();
                            if ((cardIndex + 1) < ((LVRtmFunctionalityException)e).MissingCards.Length)
                            {
                                exceptionMessage += ", ";
                            }
                        }

                        // Card numbers here are shown together with their paired numbers in the
                        // message.
                        if (exceptionMessage.Contains("9632"))
                        {
                            exceptionMessage = exceptionMessage.Replace("9632", "9632/9635");
                        }
                        if (exceptionMessage.Contains("9634"))
                        {
                            exceptionMessage = exceptionMessage.Replace("9634", "9634/9636");
                        }
                    }
                    else if (((LVRtmFunctionalityException)e).InterferingCards.Length >= 1)
                    {
                        exceptionMessage = LVLanguage.GetText("LKEY_67", Assembly.GetExecutingAssembly()) + "\n\n           ";
                        for (int cardIndex = 0; cardIndex < ((LVRtmFunctionalityException)e).InterferingCards.Length; cardIndex++)
                        {
                            exceptionMessage += ((LVRtmFunctionalityException)e).InterferingCards[cardIndex].ToString();

                            if ((cardIndex + 1) < ((LVRtmFunctionalityException)e).InterferingCards.Length)
                            {
                                exceptionMessage += ", ";
                            }
                        }
                    }
                    result = LVRtmMessageBox.Show(exceptionMessage, LVLanguage.GetText("LKEY_59", Assembly.GetExecutingAssembly()), LVRtmMessageBoxButtons.RetryStandAloneQuit);
                }
                else if (e is CloseAppRequest)
                {
                    // A close request maps straight to Quit without showing a dialog.
                    result = LVRtmDialogResult.Quit;
                }
                // Ce n'est pas une erreur provenant du RTM/port USB.  Possiblement un des fichiers uut_clk_gen.txt, 
                // uut_wiring.txt ou DeviceMap.txt qui est introuvable.
                else
                {
                    result = LVRtmMessageBox.Show(LVLanguage.GetText("LKEY_65", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_59", Assembly.GetExecutingAssembly()), LVRtmMessageBoxButtons.RetryStandAloneQuit);
                }

                if (result == LVRtmDialogResult.Retry)
                {
                    action = ErrorAction.Retry;
                }
                else if (result == LVRtmDialogResult.Cancel)
                {
                    // Cancel is treated like Quit.
                    action = ErrorAction.Quit;
                }
                else if(result == LVRtmDialogResult.Ok)
                {
                    // OK appears only in the wrong-model dialog, where it means continue in
                    // standalone.
                    action = ErrorAction.StandAlone;

                }
                else if (result == LVRtmDialogResult.StandAlone)
                {
                    action = ErrorAction.StandAlone;
                }
                else if (result == LVRtmDialogResult.Quit)
                {
                    action = ErrorAction.Quit;
                }
                
                return action;
            }

            /// <summary>
            /// Throws instead of exiting, so callers up the stack can stop work before the
            /// application closes.
            /// </summary>
            protected void CloseApplication()
            {
                throw new CloseAppRequest();
            }

            #endregion

        #region Evenements

            /// <summary>
            /// Subscribes before setting the flag, which Stop and OnError read to decide whether to
            /// unsubscribe.
            /// </summary>
            protected void RegisterAsErrorHandler()
            {
                Controller.ExceptionOccured += new EventHandler(OnError);
                Controller.EventDrivenException = true;
            }

            protected void UnregisterAsErrorHandler()
            {
                Controller.EventDrivenException = false;
                Controller.ExceptionOccured -= OnError;
            }

        #endregion

        #region RTM

        /// <summary>
        /// Connect
        /// </summary>
        protected void Connect()
        {
            // No connecting message is shown in standalone mode.
            if (msIp != "127.0.0.1")
            {
                LVMessagePopper.Show(LVLanguage.GetText("LKEY_1", Assembly.GetExecutingAssembly()));
            }

            if (Controller != null)
            {
                Controller.Connect(msIp);
            }
        }

        protected void LoadBit()
        {
            if (msBitPath != "")
            {
                LVMessagePopper.SetMessage(LVLanguage.GetText("LKEY_9", Assembly.GetExecutingAssembly()));
                Controller.LoadProgram(RtmFileType.Bitstream, msBitPath);
            }
        }

        protected void LoadOut()
        {
            if (msOutPath != "")
            {
                LVMessagePopper.SetMessage(LVLanguage.GetText("LKEY_14", Assembly.GetExecutingAssembly()));
                Controller.LoadProgram(RtmFileType.RtmServer, msOutPath);
            }
        }

        private void LoadDll()
        {
            if (msDllPath != "")
            {
                LVMessagePopper.SetMessage(LVLanguage.GetText("LKEY_19", Assembly.GetExecutingAssembly()));
                Controller.LoadProgram(RtmFileType.CustomDll, msDllPath);
            }
        }

        /// <summary>
        /// Vérifier si un RTM 9411 non supporté est branché
        /// </summary>

        private void ConnectTo9431()
        {
            // Checks the reported model, updates firmware if needed, then loads the programs and
            // shows the module name on the LCD.
            ErrorAction action;

            // Vérifier si le RTM est un modèle 9411
            if (Controller.ModelVersion() != model)
            {
                // Faire connaître la non compatibilité
                action = ProcessConnectionError(new LVRtmExcpetionEventArgs(ErrorCode.WrongModelDeclared));
                // With Retry nothing is thrown and the state stays Unknown, yet the caller still
                // counts the connection as done.
                ManageErrorAction(action);
                return;
            }
            // Milliseconds to wait after killing the running server before loading programs again.
            int delay = 2000;
            // Mettre à jour le firmware si nécessaire
            FirwareUpdateResult res = UpdateFirmware();
            // After a firmware update the controller is reconnected before programs are loaded
            // again.
            if (res == FirwareUpdateResult.Update)
            {
                // Se déconnecter du RTM
                Controller.Disconnect();

                // Communiquer à nouveau avec le RTM
                Connect();

                // Charger les fichiers
                LoadBit();
                // Order matters: bitstream first, then the server program, then the custom DLL.
                LoadOut();
                LoadDll();

                // Démarrer la procédure
                Initialize();
                // Runs after loading, so preconditions are checked against the programs now
                // running.
                CheckPreconditions();
                WriteFunctionalityModuleNameToRtmLCD();

                // Définir l'état de la connexion
                mConnectionState = ConnectionState.Connected;

            }
            else if (res == FirwareUpdateResult.StandAlone)
            {
                // Se déconnecter du RTM
                Controller.Disconnect();

                msIp = "127.0.0.1";

                // Démarrer la procédure
                Initialize();

                // Définir l'état de la connexion
                mConnectionState = ConnectionState.StandAlone;
            }
            else if (res ==FirwareUpdateResult.Close)
            {
                // Se déconnecter du RTM
                Controller.Disconnect();
                // Exit makes ConnectToRtm return at once on its next check.
                mConnectionState = ConnectionState.Exit;
                return;
            }
            else
            {
                // Tuer le serveur RTM en exécution
                Controller.KillRtmServer(GetFunctionalityStartFlagOffset());

                // Attendre un peu
                Thread.Sleep(delay);

                // Charger les fichiers
                LoadBit();
                LoadOut();
                LoadDll();

                // Démarrer la procédure
                Initialize();
                CheckPreconditions();
                WriteFunctionalityModuleNameToRtmLCD();

                // Définir l'état de la connexion
                mConnectionState = ConnectionState.Connected;
            }
        }

        /// <summary>
        /// Stops error events first, so the disconnect below cannot trigger OnError.
        /// </summary>
        public override void Stop()
        {
            // Arrêter la détection d'erreur
            if (Controller.EventDrivenException)
            {
                UnregisterAsErrorHandler();
            }

            //On efface le message sur le LCD 
            Controller.ClearLcdLine(MODULE_NAME_LCD_LINE_NUMBER);
            
            // Tuer le serveur RTM en exécution
            Controller.KillRtmServer(this.GetFunctionalityStartFlagOffset());

            // Se déconnecter du RTM
            Controller.Disconnect();
        }
        #endregion

        #region Autre : News

            /// <summary>
            /// The line is cleared first so a shorter name leaves no leftover characters.
            /// </summary>
            public void WriteFunctionalityModuleNameToRtmLCD()
            {
                Controller.ClearLcdLine(MODULE_NAME_LCD_LINE_NUMBER);
                Controller.WriteLcdLine(GetFunctionalityModuleName(), MODULE_NAME_LCD_LINE_NUMBER);
            }
        #endregion

        #region delegates
        /// <summary>
        /// Has the same signature as OnError, so BeginInvoke can call it back on the UI thread.
        /// </summary>
        private delegate void OnErrorThreadSafe(object sender, EventArgs e);
        #endregion

        #endregion

        #endregion

    }

    /// <summary>
    /// Thrown to close the application; ProcessConnectionError maps it to Quit.
    /// </summary>
    public class CloseAppRequest : Exception
    {
        public CloseAppRequest()
            : base("Close the Application")
        {
            
        }
    }
}
