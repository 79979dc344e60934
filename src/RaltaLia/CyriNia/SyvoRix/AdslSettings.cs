using System;
using RaltaLia;
using RaltaLia.Acq;
using System.Reflection;
using RaltaLia.Localization;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.SyvoRix
{
    /// <summary>
    /// Represente les divers parametrages du module ADSL.
    /// </summary>
    public partial class AdslSettings : LVCommonSettings
    {
        /// <summary>
        /// Represente les divers type d'erreur concernant la table bit par tone
        /// </summary>
        public enum BitPerToneError
        {
            /// <summary>
            /// Aucune erreur
            /// </summary>
            None = 0,
            /// <summary>
            /// nombre de byte entier par symbole impossible
            /// </summary>
            NbByteFrac = 0x01,
            /// <summary>
            /// pas assez de tone d'utilise
            /// </summary>
            NotEnoughTone = 0x02,
            /// <summary>
            /// moins de 2 bits par tone
            /// </summary>
            LessThan2Bits = 0x04,
            /// <summary>
            /// le nombre total de bits est inferieur a 8
            /// </summary>
            NotEnoughByte = 0x08,
        }
        /// <summary>
        /// Represente les differents etats possibles du choix de source du Bnc en sortie du module
        /// </summary>
        public enum BncSource
        {
            /// <summary>
            /// Signal source du Bnc venant du recepteur
            /// </summary>
            [Description("LKEY2_105")]
            Receiver,
            /// <summary>
            /// Signal source du Bnc venant de l'emetteur
            /// </summary>
            [Description("LKEY2_104")]
            transmitter
        }
        /// <summary>
        /// Represente les differents etats possibles de la profondeur d'entrelacement.
        /// </summary>
        public enum Depth
        {
            /// <summary>
            /// profondeur de 2
            /// </summary>
            [Description("LKEY2_145")]
            _2 = 2,
            /// <summary>
            /// profondeur de 4
            /// </summary>
            [Description("LKEY2_146")]
            _4 = 4,
            /// <summary>
            /// profondeur de 8
            /// </summary>
            [Description("LKEY2_147")]
            _8 = 8
        }
        /// <summary>
        /// Represente les differents type de parametres géré par la settingsForm.
        /// </summary>
        public enum Setting
        {
            /// <summary>
            /// Parametre de test de la connexion.
            /// </summary>
            Faults,
            /// <summary>
            /// Parametre d'envoie ou non du Re-initialisation du CRC.
            /// </summary>
            ResetCrc,
            /// <summary>
            /// Parametre du Tone sorti sur les Bncs.
            /// </summary>
            BncTone,
            /// <summary>
            /// Parametre de la source sorti sur les Bncs.
            /// </summary>
            BncSource,
            /// <summary>
            /// Parametre de l'interrupteur de decodage Reed-Solomon du recepteur.
            /// </summary>
            ReceiverReedSolomonSwitch,
            /// <summary>
            /// Parametre de l'interrupteur de l'interleaver du recepteur.
            /// </summary>
            ReceiverInterleaverSwitch,
            /// <summary>
            /// Parametre de l'interrupteur de decodage Viterbi du recepteur.
            /// </summary>
            ReceiverViterbiSwitch,
            /// <summary>
            /// Parametre de l'interrupteur lie au controle mgc du recepteur.
            /// </summary>
            ReceiverMgcGain,
            /// <summary>
            /// Parametre de l'interrupteur lie a la synchronisation de trame du recepteur.
            /// </summary>
            ReceiverFrameSync,
            /// <summary>
            /// Parametre de l'interrupteur de codeur Reed-Solomon de l'emetteur.
            /// </summary>
            TransmitterReedSolomonSwitch,
            /// <summary>
            /// Parametre de l'interrupteur de scrambler de l'emetteur.
            /// </summary>
            TransmitterScramblerSwitch,
            /// <summary>
            /// Parametre du nombre de byte de donnees a envoyer.
            /// </summary>
            NbBytesToSend,
            /// <summary>
            /// Parametre d'envoie ou non de donnees symetriques hermitiennes.
            /// </summary>
            HermitianSymmetry,
            /// <summary>
            /// Parametre d'envoie ou non des donnees par trellis.
            /// </summary>
            Trellis,
            /// <summary>
            /// Parametre de la profondeur de l'interleaver.
            /// </summary>
            InterleaverDepth,
            /// <summary>
            /// Parametre de la taille du buffer d'entrelacerment
            /// </summary>
            Interleaver,
            /// <summary>
            /// Parametre du polynome du Reed-Solomon.
            /// </summary>
            RSPolynomial,
            /// <summary>
            /// Parametre de l'interrupteur de Reed-Solomon
            /// </summary>
            ReedSolomon,
            /// <summary>
            /// Parametre de l'interrupteur du Scrambler
            /// </summary>
            Scrambler,
            /// <summary>
            /// Parametre du polynome du CRC.
            /// </summary>
            CRCPolynomial,
            /// <summary>
            /// Parametre du mode en cours, live ou trame par trame.
            /// </summary>
            LiveMode,
            /// <summary>
            /// Parametre de l'envoie de la prochaine trame en mode trame par trame.
            /// </summary>
            FrameStep,
            /// <summary>
            /// Parametre du choix de l'affichage des connexions lors de la lecture des keycodes.
            /// </summary>
            ShownConnections,
            /// <summary>
            /// Parametre d'envoie ou non du Re-initialisation des controles de synchronisation de trame.
            /// </summary>
            ResetFrameSync


        }
        /// <summary>
        /// Represente le nombre de tone implementes dans le systeme.
        /// </summary>
        protected const int NB_TONE = 32 ;

        /// <summary>
        /// Represente les différents Tone emis sur les Bnc.
        /// </summary>
        public enum Tone
        {
            /// <summary>
            /// Tone 0.
            /// </summary>
            [Description("LKEY2_72")]
            _0 = 0,
            /// <summary>
            /// Tone 1.
            /// </summary>
            [Description("LKEY2_73")]
            _1 = 1,
            /// <summary>
            /// Tone 2.
            /// </summary>
            [Description("LKEY2_74")]
            _2 = 2,
            /// <summary>
            /// Tone 3.
            /// </summary>
            [Description("LKEY2_75")]
            _3 = 3,
            /// <summary>
            /// Tone 4.
            /// </summary>
            [Description("LKEY2_76")]
            _4 = 4,
            /// <summary>
            /// Tone 5.
            /// </summary>
            [Description("LKEY2_77")]
            _5 = 5,
            /// <summary>
            /// Tone 6.
            /// </summary>
            [Description("LKEY2_78")]
            _6 = 6,
            /// <summary>
            /// Tone 7.
            /// </summary>
            [Description("LKEY2_79")]
            _7 = 7,
            /// <summary>
            /// Tone 8.
            /// </summary>
            [Description("LKEY2_80")]
            _8 = 8,
            /// <summary>
            /// Tone 9.
            /// </summary>
            [Description("LKEY2_81")]
            _9 = 9,
            /// <summary>
            /// Tone 10.
            /// </summary>
            [Description("LKEY2_82")]
            _10 = 10,
            /// <summary>
            /// Tone 11.
            /// </summary>
            [Description("LKEY2_83")]
            _11 = 11,
            /// <summary>
            /// Tone 12.
            /// </summary>
            [Description("LKEY2_84")]
            _12 = 12,
            /// <summary>
            /// Tone 13.
            /// </summary>
            [Description("LKEY2_85")]
            _13 = 13,
            /// <summary>
            /// Tone 14.
            /// </summary>
            [Description("LKEY2_86")]
            _14 = 14,
            /// <summary>
            /// Tone 15.
            /// </summary>
            [Description("LKEY2_87")]
            _15 = 15,
            /// <summary>
            /// Tone 16.
            /// </summary>
            [Description("LKEY2_88")]
            _16 = 16,
            /// <summary>
            /// Tone 17.
            /// </summary>
            [Description("LKEY2_89")]
            _17 = 17,
            /// <summary>
            /// Tone 18.
            /// </summary>
            [Description("LKEY2_90")]
            _18 = 18,
            /// <summary>
            /// Tone 19.
            /// </summary>
            [Description("LKEY2_91")]
            _19 = 19,
            /// <summary>
            /// Tone 20.
            /// </summary>
            [Description("LKEY2_92")]
            _20 = 20,
            /// <summary>
            /// Tone 21.
            /// </summary>
            [Description("LKEY2_93")]
            _21 = 21,
            /// <summary>
            /// Tone 22.
            /// </summary>
            [Description("LKEY2_94")]
            _22 = 22,
            /// <summary>
            /// Tone 23.
            /// </summary>
            [Description("LKEY2_95")]
            _23 = 23,
            /// <summary>
            /// Tone 24.
            /// </summary>
            [Description("LKEY2_96")]
            _24 = 24,
            /// <summary>
            /// Tone 25.
            /// </summary>
            [Description("LKEY2_97")]
            _25 = 25,
            /// <summary>
            /// Tone 26.
            /// </summary>
            [Description("LKEY2_98")]
            _26 = 26,
            /// <summary>
            /// Tone 27.
            /// </summary>
            [Description("LKEY2_99")]
            _27 = 27,
            /// <summary>
            /// Tone 28.
            /// </summary>
            [Description("LKEY2_100")]
            _28 = 28,
            /// <summary>
            /// Tone 29.
            /// </summary>
            [Description("LKEY2_101")]
            _29 = 29,
            /// <summary>
            /// Tone 30.
            /// </summary>
            [Description("LKEY2_102")]
            _30 = 30,
            /// <summary>
            /// Tone 31.
            /// </summary>
            [Description("LKEY2_103")]
            _31 = 31,
        }
        /// <summary>
        /// Represente la communication avec le Rtm.
        /// </summary>
        protected RaltaLia.Acq.IIo mRtmIo;
        /// <summary>
        /// Constructeur par defaut des paramètres du module ADSL.
        /// </summary>
        public AdslSettings( )
        {
            // la faute
            mSettings.Add( new LVSetting( new CyriNiaFaults( ) ,
                (int) Setting.Faults , typeof( CyriNiaFaults ) ) ) ;

            mSettings.Add(new LVComboBoxSetting(OnOffEnum.On, (int)Setting.ReceiverFrameSync, "LKEY2_2", "LKEY2_27", "LKEY2_224", typeof(OnOffEnum),
                new LVSettingCategory("ADSL")));
            // The gain is limited to a range of 0.5 to 1.5 and is later sent to the hardware as
            // raw float bits.
            mSettings.Add(new LVSetting(1f, (int)Setting.ReceiverMgcGain, "LKEY2_292", "LKEY2_27", "LKEY2_293", typeof(float), new LVSettingCategory("ADSL"),
                null, new IValidater[2] { new LVTypeValidater(typeof(float)), new LVDomainValidater(0.5f, 1.5f) }, "RaltaLia.IncCentiFloatTypeConverter, RaltaLia"));
            mSettings.Add(new LVComboBoxSetting(Tone._7, (int)Setting.BncTone, "LKEY2_69", "LKEY2_106", "LKEY2_71", typeof(Tone), new LVSettingCategory("ADSL")));
            mSettings.Add(new LVComboBoxSetting(BncSource.transmitter, (int)Setting.BncSource, "LKEY2_68", "LKEY2_106", "LKEY2_70", typeof(BncSource),
                new LVSettingCategory("ADSL")));
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, (int)Setting.Trellis, "LKEY2_3", "LKEY2_22", "LKEY2_225", typeof(OnOffEnum),
                new LVSettingCategory("ADSL")));
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.On, (int)Setting.HermitianSymmetry, "LKEY2_164", "LKEY2_22", "LKEY2_226", typeof(OnOffEnum),
                new LVSettingCategory("ADSL")));
            mSettings.Add(new LVComboBoxSetting(OpenedClosedEnum.Closed, (int)Setting.ReceiverInterleaverSwitch, "LKEY2_269", "LKEY2_27", "LKEY2_270", typeof(OpenedClosedEnum),
                new LVSettingCategory("ADSL")));
            mSettings.Add(new LVComboBoxSetting(OpenedClosedEnum.Closed, (int)Setting.ReceiverViterbiSwitch, "LKEY2_7", "LKEY2_27", "LKEY2_227", typeof(OpenedClosedEnum),
                new LVSettingCategory("ADSL")));
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, (int)Setting.Interleaver, "LKEY2_4", "LKEY2_22", "LKEY2_228", typeof(OnOffEnum),
                new LVSettingCategory("ADSL")));
            mSettings.Add(new LVComboBoxSetting(Depth._2, (int)Setting.InterleaverDepth, "LKEY2_148", "LKEY2_22", "LKEY2_149", typeof(Depth),
                new LVSettingCategory("ADSL")));
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, (int)Setting.ReedSolomon, "LKEY2_5", "LKEY2_22", "LKEY2_229", typeof(OnOffEnum),
                new LVSettingCategory("ADSL")));
            mSettings.Add(new LVComboBoxSetting(OpenedClosedEnum.Closed, (int)Setting.ReceiverReedSolomonSwitch, "LKEY2_8", "LKEY2_27", "LKEY2_230", typeof(OpenedClosedEnum),
                new LVSettingCategory("ADSL")));
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.On, (int)Setting.Scrambler, "LKEY2_6", "LKEY2_22", "LKEY2_231", typeof(OnOffEnum),
                new LVSettingCategory("ADSL")));

            mSettings.Add(new LVComboBoxSetting(OpenedClosedEnum.Closed, (int)Setting.TransmitterReedSolomonSwitch, "LKEY2_20", "LKEY2_26", "LKEY2_232", typeof(OpenedClosedEnum),
                new LVSettingCategory("ADSL")));
            mSettings.Add(new LVComboBoxSetting(OpenedClosedEnum.Closed, (int)Setting.TransmitterScramblerSwitch, "LKEY2_19", "LKEY2_26", "LKEY2_233", typeof(OpenedClosedEnum),
                new LVSettingCategory("ADSL")));
            // The upper bound for the number of bytes is read once here, when the settings object
            // is built.
            mSettings.Add(new LVSetting(256, (int)Setting.NbBytesToSend, "LKEY2_133", "LKEY2_26", "LKEY2_134", typeof(int), new LVSettingCategory("ADSL"),
                null, new IValidater[2]{new LVTypeValidater(typeof(int)),new LVDomainValidater(1,GetMaxDataSize())}, "RaltaLia.IncIntTypeConverter, RaltaLia"));
            mSettings.Add(new LVSetting( "100011101" , 
                (int) Setting.RSPolynomial , "LKEY2_24" , "LKEY2_22" , "LKEY2_234" , typeof( string ) ,
                new LVSettingCategory( "ADSL" ),
                null ,
                new IValidater[ ]{ new LVTypeValidater( typeof( string ) ) ,
                    new BinaryNumberValidator( ) } ) );

            mSettings.Add(new LVSetting("100011101",
                (int)Setting.CRCPolynomial, "LKEY2_28", "LKEY2_22", "LKEY2_235", typeof(string),
                new LVSettingCategory("ADSL"),
                null,
                new IValidater[]{ new LVTypeValidater( typeof( string ) ) ,
                    new BinaryNumberValidator( ) } ) );

            mSettings.Add( new LVSetting( 1 , (int) Setting.LiveMode , typeof( int ) ) ) ;
            mSettings.Add( new LVSetting( 0 , (int) Setting.FrameStep , typeof( int ) ) ) ;
            mSettings.Add( new LVSetting( 0 , (int) Setting.ResetCrc , typeof( int ) ) ) ;
            mSettings.Add( new LVSetting( 0 , (int) Setting.ResetFrameSync , typeof( int ) ) ) ;
            mSettings.Add( new LVSetting
                ( ShownConnections.Hide , (int) Setting.ShownConnections , typeof( ShownConnections ) , null ) ) ;
        }

        /// <summary>
        /// Methode devant ecrire les informations sur le Rtm lorsque l'utilisateur appuie sur OK. 
        /// </summary>
        protected override void OnSettingsChanged( object sender , EventArgs args )
        {
            // Every change to a setting is pushed to the hardware right away through the
            // single-setting Write.
            Write( (LVSetting) sender ) ;
        }

        /// <summary>
        /// Permet d'acceder aux parametres du module ADSL et de les manipuler directement.
        /// </summary>
        /// <param name="s">Parametre designe.</param>
        public LVSetting this[ Setting s ]
        {
            get
            {
                return base[ (int) s ] ;
            }
        }

        /// <summary>
        /// Permet l'ecriture des informations dans le Rtm.
        /// </summary>
        public override void Write( )
        {
            // The message flags are cleared first so the flags raised by the writes that follow
            // start from a known zero state.
            ResetMsg( ) ;
            // The default tone table is written before any other setting, so the bits-per-tone
            // recompute flag is raised before the polynomials are sent.
            WriteDefaultToneTable( ) ;
            Write( this[ Setting.Faults ] ) ;
            Write( this[ Setting.Interleaver ] ) ;
            Write( this[ Setting.InterleaverDepth ] ) ;
            Write( this[ Setting.ReceiverFrameSync ] ) ;
            Write( this[ Setting.ReceiverReedSolomonSwitch ] ) ;
            Write( this[ Setting.ReceiverInterleaverSwitch ] ) ;
            Write( this[ Setting.ReceiverViterbiSwitch ] ) ;
            Write( this[ Setting.ReedSolomon ] ) ;
            Write( this[ Setting.Scrambler ] ) ;
            Write( this[ Setting.TransmitterReedSolomonSwitch ] ) ;
            Write( this[ Setting.TransmitterScramblerSwitch ] ) ;
            Write( this[ Setting.Trellis ] ) ;
            Write( this[ Setting.HermitianSymmetry ] ) ;
            Write( this[ Setting.RSPolynomial ] ) ;
            Write( this[ Setting.CRCPolynomial ] ) ;
            Write( this[ Setting.BncSource ] ) ;
            Write( this[ Setting.BncTone ] ) ;
        }

        /// <summary>
        /// Ecrit un parametre particulier dans le Rtm.
        /// <para> Tous les parametres correstpondent à une instruction dans le calculateur (PIP) sauf le frameCount, il s'agit du nombre de frame envoyees par l'emetteur, qui est lu.</para>
        /// </summary>
        /// <param name="setting">Setting recouvrant le parametre a ecrire dans le Rtm.</param>
        public unsafe override void Write( LVSetting setting )
        {
            // acquisition
            mRtmIo = (IIo) ( MelvoTo.GetApp ( ).CurrentModule as LVModule ).AcqFactory.GetInstanceOf( typeof( IRtmController ) ) ;

            try
            {
                // Settings with no entry in this switch, such as ShownConnections, are only traced
                // and never sent to the hardware.
                switch ( (Setting) setting.Id )
                {
                    case Setting.ReceiverMgcGain:
                        {
                            uint gain;
                            float fGain = (float) setting.Value;
                            // Sends the IEEE-754 bit pattern of the float unchanged rather than a
                            // rounded integer, so the register receives the raw single-precision
                            // bits. For example 1.0f goes out as 0x3F800000 and 0.5f as
                            // 0x3F000000; a plain (uint) cast would send 1 and 0.
                            gain = *(uint*)&fGain;
                            mRtmIo.Write( AdslParameter.Mgc3100_Gain , gain  ) ;
                        }
                        break;

                    case Setting.Faults:
                        mRtmIo.Write( AdslParameter.Faults ,
                            (uint) ( ( (CyriNiaFaults) setting.Value ).Faults ) ) ;
                        break ;

                    case Setting.NbBytesToSend:
                        mRtmIo.Write( AdslParameter.NbBytes ,
                            (uint) (int) setting.Value ) ;
                        // When the trainer is in frame-by-frame mode (LiveMode is 0), the form is
                        // asked to refresh, since no live update will show the change.
                        if ( (int)mSettings[ (int)Setting.LiveMode].Value == 0 )
                            ( (AdslModuleForm)( MelvoTo.GetApp( ).CurrentModule as LVModule ).ModuleForm ).ThrowUpdateDataEvent( ) ;
                        break ;

                    case Setting.Interleaver:
                        mRtmIo.Write( AdslParameter.Interleaver ,
                            (uint) (int) setting.Value ) ;
                        break ;
                    case Setting.InterleaverDepth:
                        mRtmIo.Write( AdslParameter.InterleaverDepth ,
                            (uint) (int) setting.Value ) ;
                        break ;

                    case Setting.ReceiverFrameSync:
                        mRtmIo.Write( AdslParameter.ReceiverFrameSync ,
                            (uint) (int) setting.Value ) ;
                        break ;

                    case Setting.ReedSolomon:
                        mRtmIo.Write( AdslParameter.ReedSolomon ,
                            (uint) (int) setting.Value ) ;
                        break ;

                    case Setting.Scrambler:
                        mRtmIo.Write( AdslParameter.Scrambler ,
                            (uint) (int) setting.Value ) ;
                        break ;

                    case Setting.Trellis:
                        mRtmIo.Write( AdslParameter.Trellis ,
                            (uint) (int) setting.Value ) ;
                        break ;

                    case Setting.HermitianSymmetry:
                        mRtmIo.Write( AdslParameter.HermitianSymmetry ,
                            (uint) (int) setting.Value ) ;
                        break ;

                    case Setting.BncSource:
                        mRtmIo.Write( AdslParameter.BncSource , 
                            (uint) (int) setting.Value ) ;
                        break ;

                    case Setting.BncTone:
                        mRtmIo.Write( AdslParameter.BncTone , 
                            (uint) (int) setting.Value ) ;
                        break ;

                    case Setting.ResetCrc:
                        mRtmIo.Write( AdslParameter.ResetCRC , 
                            (uint) (int) setting.Value ) ;
                        if ( (int)mSettings[ (int)Setting.LiveMode ].Value == 0 )
                            ( (AdslModuleForm)( MelvoTo.GetApp( ).CurrentModule as LVModule ).ModuleForm ).ThrowUpdateDataEvent( ) ;
                        break ;

                    case Setting.ResetFrameSync:
                        mRtmIo.Write( AdslParameter.ResetFrameSync , 
                            (uint) (int) setting.Value ) ;
                        break ;

                    case Setting.ReceiverReedSolomonSwitch:
                        // The three receiver decoder switches share one register: interleaver in
                        // bit 2, Viterbi in bit 1, Reed-Solomon in bit 0. Each switch case
                        // rebuilds the whole word from the stored values of the other two, so
                        // changing one switch never clears the others. With all three set to 1 the
                        // value is 4 + 2 + 1 = 7.
                        uint decoderSwitches = (uint)( 
                            ( ( (int) mSettings[ (int) Setting.ReceiverInterleaverSwitch ].Value & 0x01 ) << 2 ) +
                            ( ( (int) mSettings[ (int) Setting.ReceiverViterbiSwitch ].Value & 0x01 ) << 1 ) +
                            ( (int) setting.Value & 0x01 ) ) ;
                        mRtmIo.Write( AdslParameter.ReceiverReedSolomonSwitch ,
                            decoderSwitches ) ;
                        break ;

                    case Setting.ReceiverViterbiSwitch:
                        // Same bit layout as the Reed-Solomon case: interleaver << 2, this Viterbi
                        // value << 1, Reed-Solomon in bit 0. This case writes to
                        // AdslParameter.ReceiverSwitch, while the Reed-Solomon case writes to
                        // AdslParameter.ReceiverReedSolomonSwitch.
                        decoderSwitches = (uint)( ( ( (int) mSettings[ (int) Setting.ReceiverInterleaverSwitch ].Value & 0x01 ) << 2 ) +
                            ( ( (int) setting.Value & 0x01 ) << 1 ) +
                            ( (int) mSettings[ (int) Setting.ReceiverReedSolomonSwitch ].Value & 0x01 ) ) ;
                        mRtmIo.Write( AdslParameter.ReceiverSwitch ,
                            decoderSwitches ) ;
                        break ;

                    case Setting.ReceiverInterleaverSwitch:
                        decoderSwitches = (uint)( ( ( (int) setting.Value & 0x01 ) << 2 ) +
                            ( ( (int) mSettings[ (int) Setting.ReceiverViterbiSwitch ].Value & 0x01 ) << 1 ) +
                            ( (int) mSettings[ (int) Setting.ReceiverReedSolomonSwitch ].Value & 0x01 ) ) ;
                        mRtmIo.Write( AdslParameter.ReceiverSwitch ,
                            decoderSwitches ) ;
                        break ;

                    case Setting.TransmitterScramblerSwitch:
                        // The transmitter word only uses bit 2 (Reed-Solomon) and bit 1
                        // (scrambler); bit 0 is always left at 0. With both switches at 1 the
                        // value sent is 4 + 2 = 6.
                        uint codecSwitches = (uint)( ( ( (int) mSettings[ (int) Setting.TransmitterReedSolomonSwitch ].Value & 0x01 ) << 2 ) +
                            ( ( (int) setting.Value & 0x01 ) << 1 ) ) ;
                        mRtmIo.Write( AdslParameter.TransmitterSwitch ,
                            codecSwitches ) ;
                        break ;

                    case Setting.TransmitterReedSolomonSwitch:
                        // Same layout as the scrambler case, Reed-Solomon << 2 plus scrambler <<
                        // 1, but this case writes to AdslParameter.TransmitterReedSolomonSwitch
                        // instead of AdslParameter.TransmitterSwitch.
                        codecSwitches = (uint)( ( ( (int) setting.Value & 0x01 ) << 2 ) +
                            ( ( (int) mSettings[ (int) Setting.TransmitterScramblerSwitch ].Value & 0x01 ) << 1 ) ) ;
                        mRtmIo.Write( AdslParameter.TransmitterReedSolomonSwitch ,
                            codecSwitches ) ;
                        break ;

                    case Setting.RSPolynomial:
                        // This settings must be a 9 bit value

                        string polynomialString = (string) setting.Value ;
                        // Only a string of exactly 9 characters ever reaches the hardware. A
                        // longer or shorter string is only reshaped and stored back into
                        // setting.Value, and nothing is written on that call. For example "11101"
                        // becomes "000011101" and "1100011101" becomes "100011101".
                        if ( polynomialString.Length > 9 )
                        {
                            // If more than 9 bits, keep the last 9
                            setting.Value = polynomialString.Substring( polynomialString.Length - 9 , 9 ) ;
                        }
                        else if ( polynomialString.Length < 9 )
                        {
                            // If less than 9 bits, pad to the left
                            while ( polynomialString.Length < 9 )
                                polynomialString = "0" + polynomialString ;

                            setting.Value = polynomialString ;
                        }
                        else
                        {
                            // convert to integer
                            int polynomialValue = System.Convert.ToInt32( (string) setting.Value , 2 ) ;

                            // An even value is turned odd by setting bit 0 and then masked to 9
                            // bits. It is stored back without left padding and is not written on
                            // this call. For example "100011100" (284) becomes 285, "100011101". A
                            // string of 9 digits parsed in base 2 cannot exceed 511, so in
                            // practice only the parity test can be true here.
                            if ( ( polynomialValue % 2 != 1 ) || polynomialValue > 511 )
                            {
                                // Force odd value
                                polynomialValue |= 1 ;

                                // Limit value
                                polynomialValue &= 0x1ff ;

                                // Convert back to string
                                polynomialString = System.Convert.ToString( polynomialValue , 2 ) ;

                                setting.Value = polynomialString ;

                            }
                            else
                            {
                                // The hardware is only written once the string is exactly 9 digits
                                // long and the value is odd. The recompute flag is raised right
                                // after the write so the DSP picks up the new polynomial.
                                mRtmIo.Write( AdslParameter.RsPolynomial , (uint) polynomialValue ) ;

                                MsgRsPolynomialChanged( ) ;

                                // A zero in the error register while connected is answered with a
                                // message box, and the setting is then reloaded from the hardware
                                // as the binary string of its value.
                                if ( (uint) mRtmIo.Read( AdslParameter.RsPolynomialError ) == 0 &&
                                    ( (IRtmController) mRtmIo ).IsConnected )
                                {
                                    MessageBox.Show(
                                        LVLanguage.GetText( "LKEY2_136" ,
                                        Assembly.GetExecutingAssembly( ) ) ,
                                        LVLanguage.GetText( "LKEY2_135" ,
                                        Assembly.GetExecutingAssembly( ) ) ,
                                        System.Windows.Forms.MessageBoxButtons.OK ,
                                        System.Windows.Forms.MessageBoxIcon.Information ) ;

                                    mSettings[ (int) Setting.RSPolynomial ].Value = System.Convert.ToString( (uint)
                                        mRtmIo.Read( AdslParameter.RsPolynomial ) , 2 ) ;
                                }
                            }
                        }

                        break ;

                    case Setting.CRCPolynomial:
                        // This settings must be a 9 bit value

                        string crcPolynomialString = (string) setting.Value ;
                        // The same 9-bit normalisation rules as the Reed-Solomon polynomial apply
                        // here. Only an exact 9-character odd value is written; any other input is
                        // reshaped into setting.Value and nothing is sent on that call.
                        if ( crcPolynomialString.Length > 9 )
                        {
                            // If more than 9 bits, keep the last 9
                            setting.Value = crcPolynomialString.Substring( crcPolynomialString.Length - 9 , 9 ) ;
                        }
                        else if ( crcPolynomialString.Length < 9 )
                        {
                            // If less than 9 bits, pad to the left
                            while ( crcPolynomialString.Length < 9 )
                                crcPolynomialString = "0" + crcPolynomialString ;

                            setting.Value = crcPolynomialString ;
                        }
                        else
                        {
                            // convert to integer
                            int crcPolynomialValue = System.Convert.ToInt32( crcPolynomialString , 2 ) ;

                            // Odd parity is forced and the value is masked to 0x1ff, then stored
                            // back unpadded and not written on this call. For example 256
                            // ("100000000") becomes 257 ("100000001").
                            if ( ( crcPolynomialValue % 2 != 1 ) || crcPolynomialValue > 511 )
                            {
                                // Force odd value
                                crcPolynomialValue |= 1 ;

                                // Limit value
                                crcPolynomialValue &= 0x1ff ;

                                // Convert back to string
                                crcPolynomialString = System.Convert.ToString( crcPolynomialValue , 2 ) ;

                                setting.Value = crcPolynomialString ;

                            }
                            else
                            {
                                mRtmIo.Write( AdslParameter.CrcPolynomial , (uint) crcPolynomialValue ) ;

                                MsgCrcPolynomialChanged( ) ;

                                // Reading zero from the CRC error register while connected shows
                                // the message box, and the setting is reloaded from the hardware
                                // as the binary string of its value.
                                if ( (uint) mRtmIo.Read( AdslParameter.CrcPolynomialError ) == 0 &&
                                    ( (IRtmController) mRtmIo ).IsConnected )
                                {
                                    MessageBox.Show(
                                        LVLanguage.GetText( "LKEY2_136" ,
                                        Assembly.GetExecutingAssembly( ) ) ,
                                        LVLanguage.GetText( "LKEY2_135" ,
                                        Assembly.GetExecutingAssembly( ) ) ,
                                        System.Windows.Forms.MessageBoxButtons.OK ,
                                        System.Windows.Forms.MessageBoxIcon.Information ) ;

                                    mSettings[ (int) Setting.CRCPolynomial ].Value = System.Convert.ToString( (uint)
                                        mRtmIo.Read( AdslParameter.CrcPolynomial ) , 2 ) ;
                                }
                            }
                        }

                        break ;

                    case Setting.LiveMode:
                        mRtmIo.Write( AdslParameter.LiveMode ,
                            (uint) (int) setting.Value ) ;
                        // A value of 1 switches the form to live display; any other value is
                        // treated as frame-by-frame mode and triggers a single data refresh.
                        if ( (int)setting.Value == 1 )
                            ( (AdslModuleForm)( MelvoTo.GetApp( ).CurrentModule as LVModule ).ModuleForm ).ThrowModeLiveEvent( ) ;
                        else
                            ( (AdslModuleForm)( MelvoTo.GetApp( ).CurrentModule as LVModule ).ModuleForm ).ThrowUpdateDataEvent( ) ;
                        break ;

                    case Setting.FrameStep:
                        mRtmIo.Write( AdslParameter.FrameStep ,
                            (uint) (int) setting.Value ) ;
                        bool isFrameSent = false ;
                        int count = 0 ;
                        // Polls the frame counter at most 5 times with no delay between reads,
                        // stopping early as soon as it reads 0. The data update event is raised
                        // afterwards whether or not a 0 was ever seen.
                        while ( !isFrameSent && count < 5 )
                        {
                            count++ ;
                            if ( (uint) mRtmIo.Read( AdslParameter.FrameCount ) == 0 )
                                isFrameSent = true ;
                        }
                        ( (AdslModuleForm)( MelvoTo.GetApp( ).CurrentModule as LVModule ).ModuleForm ).ThrowUpdateDataEvent( ) ;
                        break ;

                    default:
                        Trace.WriteLine( "Paramètre ne s'écrivant pas sur le Rtm." ) ;
                        break ;
                }
            }
            catch (Exception e)
            {
                // Any failure while writing a setting, such as a bad cast, a missing module or a
                // hardware I/O error, is only traced. It is not reported to the caller.
                Trace.WriteLine( e.Message ) ;
            }
        }

        /// <summary>
        /// Ecriture dans la memoire de la table des bits par tone par defaut.
        /// </summary>
        protected void WriteDefaultToneTable( )
        {
            // acquisition
            mRtmIo = (IIo) ( MelvoTo.GetApp( ).CurrentModule as LVModule ).AcqFactory.GetInstanceOf( typeof( IRtmController ) ) ;
            uint address = (uint) mRtmIo.Read( AdslParameter.BitPerToneTableAddress ) ;
            uint[] buffer = new uint[ 16 ] ;

            #region default buffer

            // The default bits-per-tone table is indexed by tone, 0 through 31, and must hold
            // NB_TONE entries for the packing loop to fill the 16-word buffer. The Tone members
            // are used here only for their numeric values, as bit counts.
            uint[] def = {
                 0 ,      0 ,  0 ,      0 ,
                 0 ,      0 ,  0 , (uint) Tone._2 ,
                (uint) Tone._2 , (uint) Tone._3 , (uint) Tone._4 , (uint) Tone._5 ,
                (uint) Tone._6 , (uint) Tone._7 , (uint) Tone._8 , (uint) Tone._3 ,
                 0 , (uint) Tone._4 , (uint) Tone._4 , (uint) Tone._4 ,
                (uint) Tone._4 , (uint) Tone._4 , (uint) Tone._4 , (uint) Tone._4 ,
                (uint) Tone._4 , (uint) Tone._4 , (uint) Tone._4 , (uint) Tone._4 ,
                (uint) Tone._4 , (uint) Tone._3 , (uint) Tone._3 , (uint) Tone._2 } ;

            #endregion

            // Packs two 16-bit table entries into each 32-bit word, the even-indexed tone in the
            // low half and the odd-indexed tone in the high half. The 32 entries fill all 16
            // words. For example tones 8 and 9 hold 2 and 3, which gives word 4 = 2 + (3 << 16) =
            // 0x00030002.
            for ( int i = 0 ; i < buffer.Length && ( i * 2 + 1 ) < def.Length ; i++ )
            {
                buffer[ i ] = ( def[ i * 2 ] & 0x0000ffff ) + ( ( def[ i * 2 + 1 ] & 0x0000ffff ) << 16 ) ;
            }
            ( (IRtmController) mRtmIo ).WriteMemory( address , buffer ) ;
            // Raises flag 0x01 so the DSP recomputes everything derived from the bits-per-tone
            // table. Unlike the polynomial messages, this call does not wait for the flag to
            // clear.
            MsgBitPerToneChanged( ) ;
        }

        /// <summary>
        /// Remise a 0 du registre lie aux messages du DSP.
        /// </summary>
        protected void ResetMsg( )
        {
            // acquisition
            mRtmIo = (IIo) ( MelvoTo.GetApp( ).CurrentModule as LVModule ).AcqFactory.GetInstanceOf( typeof( IRtmController ) ) ;
            mRtmIo.Write( AdslParameter.MsgFlags , 0x00u ) ;
        }

        /// <summary>
        /// Declanche le recalcul des parametres lies a la table de bit par tone.
        /// </summary>
        public void MsgBitPerToneChanged( )
        {
            // acquisition
            mRtmIo = (IIo) ( MelvoTo.GetApp( ).CurrentModule as LVModule ).AcqFactory.GetInstanceOf( typeof( IRtmController ) ) ;
            uint flags = (uint) mRtmIo.Read( AdslParameter.MsgFlags ) ;
            // Read-modify-write ORs the new bit into the current flags, so a message that is still
            // pending is kept and not overwritten.
            mRtmIo.Write( AdslParameter.MsgFlags , 0x01u | flags ) ;
        }

        /// <summary>
        /// Declanche le recalcul dans le DSP du polynome CRC.
        /// </summary>
        public void MsgCrcPolynomialChanged( )
        {
            int i = 5 ;
            // acquisition
            mRtmIo = (IIo) ( MelvoTo.GetApp( ).CurrentModule as LVModule ).AcqFactory.GetInstanceOf( typeof( IRtmController ) ) ;
            uint flags = (uint) mRtmIo.Read( AdslParameter.MsgFlags ) ;
            mRtmIo.Write( AdslParameter.MsgFlags , 0x02u | flags ) ;
            // Waits up to 5 × 25 ms = 125 ms for the DSP to clear bit 0x02. If the bit is still
            // set after that, the method returns anyway and does not report a timeout.
            while ( ( (uint) mRtmIo.Read( AdslParameter.MsgFlags ) & 0x02u ) ==
                0x02u && i > 0 )
            {
                System.Threading.Thread.Sleep( 25 ) ;
                i-- ;
            }
        }

        /// <summary>
        /// Declanche le recalcul des parametres lies au polynome Reed-Solomon.
        /// </summary>
        public void MsgRsPolynomialChanged( )
        {
            int i = 5 ;
            // acquisition
            mRtmIo = (IIo) ( MelvoTo.GetApp( ).CurrentModule as LVModule ).AcqFactory.GetInstanceOf( typeof( IRtmController ) ) ;
            uint flags = (uint) mRtmIo.Read( AdslParameter.MsgFlags ) ;
            mRtmIo.Write( AdslParameter.MsgFlags , 0x04u | flags ) ;
            // Waits up to 5 × 25 ms for the DSP to clear bit 0x04. The caller then reads the
            // polynomial error register, so the delay gives the DSP time to set it.
            while ( ( (uint) mRtmIo.Read( AdslParameter.MsgFlags ) & 0x04u ) ==
                0x04u && i > 0 )
            {
                System.Threading.Thread.Sleep( 25 ) ;
                i-- ;
            }
        }

        /// <summary>
        /// Declanche le recalcul des parametres lies a la table des donnees.(non actif)
        /// </summary>
        public void MsgDataTableChanged( )
        {
            int i = 5 ;
            // acquisition
            mRtmIo = (IIo) ( MelvoTo.GetApp( ).CurrentModule as LVModule ).AcqFactory.GetInstanceOf( typeof( IRtmController ) ) ;
            uint flags = (uint) mRtmIo.Read( AdslParameter.MsgFlags ) ;
            mRtmIo.Write( AdslParameter.MsgFlags , 0x10u | flags ) ;
            // Waits up to 5 × 25 ms for the DSP to acknowledge bit 0x10, then returns whether or
            // not the bit has cleared.
            while ( ( (uint) mRtmIo.Read( AdslParameter.MsgFlags ) & 0x10u ) ==
                0x10u && i > 0 )
            {
                System.Threading.Thread.Sleep( 25 ) ;
                i-- ;
            }
        }

        /// <summary>
        /// Permet de trouver les erreurs de la table bit par tone
        /// </summary>
        /// <returns>objet regoupant toutes les infos necessaires sur l'erreur s'il y en a une</returns>
        public BitPerToneError CheckBitPerToneError ( )
        {
            BitPerToneError result = BitPerToneError.None ;
            // acquisition
            mRtmIo = (IIo) ( MelvoTo.GetApp( ).CurrentModule as LVModule ).AcqFactory.GetInstanceOf( typeof( IRtmController ) ) ;
            // on recupere le buffer qui contient les messages d'erreur
            uint msg = (uint) mRtmIo.Read( AdslParameter.InitBufferError ) ;

            // Each hardware error bit is mapped to its own flag, so several errors can be reported
            // together. A value of None means none of the four bits was set.
            if ( ( msg & PelnoTix.NbByteFrac ) != 0 )
                result |= BitPerToneError.NbByteFrac ;
            if ( ( msg & PelnoTix.LessThan2Bits ) != 0 )
                result |= BitPerToneError.LessThan2Bits ;
            if ( ( msg & PelnoTix.NotEnoughByte ) != 0 )
                result |= BitPerToneError.NotEnoughByte ;
            if ( ( msg & PelnoTix.NotEnoughTone ) != 0 )
                result |= BitPerToneError.NotEnoughTone ;
            return result ;
        }

        /// <summary>
        /// Permet de recuperer la taille maximale des donnees.
        /// </summary>
        public int GetMaxDataSize ( )
        {
            return (int)PelnoTix.mDataSizeMax;
        }
    }
}
