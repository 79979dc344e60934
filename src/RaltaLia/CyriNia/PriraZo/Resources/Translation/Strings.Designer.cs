namespace RaltaLia.CyriNia.PriraZo.Resources.Translation {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RaltaLia.CyriNia.PriraZo.Resources.Translation.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string RaltaLia_CyriNia_PriraZo_QamModule {
            get {
                return ResourceManager.GetString("RaltaLia.CyriNia.PriraZo.QamModule", resourceCulture);
            }
        }
        
        internal static string LKEY2_1 {
            get {
                return ResourceManager.GetString("LKEY2_1", resourceCulture);
            }
        }
        
        internal static string LKEY2_12 {
            get {
                return ResourceManager.GetString("LKEY2_12", resourceCulture);
            }
        }
        
        internal static string LKEY2_13 {
            get {
                return ResourceManager.GetString("LKEY2_13", resourceCulture);
            }
        }
        
        internal static string LKEY2_14 {
            get {
                return ResourceManager.GetString("LKEY2_14", resourceCulture);
            }
        }
        
        internal static string LKEY2_15 {
            get {
                return ResourceManager.GetString("LKEY2_15", resourceCulture);
            }
        }
        
        internal static string LKEY2_16 {
            get {
                return ResourceManager.GetString("LKEY2_16", resourceCulture);
            }
        }
        
        internal static string LKEY2_17 {
            get {
                return ResourceManager.GetString("LKEY2_17", resourceCulture);
            }
        }
        
        internal static string LKEY2_18 {
            get {
                return ResourceManager.GetString("LKEY2_18", resourceCulture);
            }
        }
        
        internal static string LKEY2_19 {
            get {
                return ResourceManager.GetString("LKEY2_19", resourceCulture);
            }
        }
        
        internal static string LKEY2_21 {
            get {
                return ResourceManager.GetString("LKEY2_21", resourceCulture);
            }
        }
        
        internal static string LKEY2_29 {
            get {
                return ResourceManager.GetString("LKEY2_29", resourceCulture);
            }
        }
        
        internal static string LKEY2_37 {
            get {
                return ResourceManager.GetString("LKEY2_37", resourceCulture);
            }
        }
        
        internal static string LKEY2_38 {
            get {
                return ResourceManager.GetString("LKEY2_38", resourceCulture);
            }
        }
        
        internal static string LKEY2_39 {
            get {
                return ResourceManager.GetString("LKEY2_39", resourceCulture);
            }
        }
        
        internal static string LKEY2_40 {
            get {
                return ResourceManager.GetString("LKEY2_40", resourceCulture);
            }
        }
        
        internal static string LKEY2_41 {
            get {
                return ResourceManager.GetString("LKEY2_41", resourceCulture);
            }
        }
        
        internal static string LKEY2_42 {
            get {
                return ResourceManager.GetString("LKEY2_42", resourceCulture);
            }
        }
        
        internal static string LKEY2_43 {
            get {
                return ResourceManager.GetString("LKEY2_43", resourceCulture);
            }
        }
        
        internal static string LKEY2_44 {
            get {
                return ResourceManager.GetString("LKEY2_44", resourceCulture);
            }
        }
        
        internal static string LKEY2_45 {
            get {
                return ResourceManager.GetString("LKEY2_45", resourceCulture);
            }
        }
        
        internal static string LKEY2_50 {
            get {
                return ResourceManager.GetString("LKEY2_50", resourceCulture);
            }
        }
        
        internal static string LKEY2_51 {
            get {
                return ResourceManager.GetString("LKEY2_51", resourceCulture);
            }
        }
        
        internal static string LKEY2_52 {
            get {
                return ResourceManager.GetString("LKEY2_52", resourceCulture);
            }
        }
        
        internal static string LKEY2_53 {
            get {
                return ResourceManager.GetString("LKEY2_53", resourceCulture);
            }
        }
        
        internal static string LKEY2_54 {
            get {
                return ResourceManager.GetString("LKEY2_54", resourceCulture);
            }
        }
        
        internal static string LKEY2_55 {
            get {
                return ResourceManager.GetString("LKEY2_55", resourceCulture);
            }
        }
        
        internal static string LKEY2_56 {
            get {
                return ResourceManager.GetString("LKEY2_56", resourceCulture);
            }
        }
        
        internal static string LKEY2_57 {
            get {
                return ResourceManager.GetString("LKEY2_57", resourceCulture);
            }
        }
        
        internal static string LKEY2_58 {
            get {
                return ResourceManager.GetString("LKEY2_58", resourceCulture);
            }
        }
        
        internal static string LKEY2_59 {
            get {
                return ResourceManager.GetString("LKEY2_59", resourceCulture);
            }
        }
        
        internal static string LKEY2_60 {
            get {
                return ResourceManager.GetString("LKEY2_60", resourceCulture);
            }
        }
        
        internal static string LKEY2_61 {
            get {
                return ResourceManager.GetString("LKEY2_61", resourceCulture);
            }
        }
        
        internal static string LKEY2_62 {
            get {
                return ResourceManager.GetString("LKEY2_62", resourceCulture);
            }
        }
        
        internal static string LKEY2_63 {
            get {
                return ResourceManager.GetString("LKEY2_63", resourceCulture);
            }
        }
        
        internal static string LKEY2_64 {
            get {
                return ResourceManager.GetString("LKEY2_64", resourceCulture);
            }
        }
        
        internal static string LKEY2_65 {
            get {
                return ResourceManager.GetString("LKEY2_65", resourceCulture);
            }
        }
        
        internal static string LKEY2_66 {
            get {
                return ResourceManager.GetString("LKEY2_66", resourceCulture);
            }
        }
        
        internal static string LKEY2_67 {
            get {
                return ResourceManager.GetString("LKEY2_67", resourceCulture);
            }
        }
        
        internal static string LKEY2_68 {
            get {
                return ResourceManager.GetString("LKEY2_68", resourceCulture);
            }
        }
        
        internal static string LKEY2_69 {
            get {
                return ResourceManager.GetString("LKEY2_69", resourceCulture);
            }
        }
        
        internal static string LKEY2_70 {
            get {
                return ResourceManager.GetString("LKEY2_70", resourceCulture);
            }
        }
        
        internal static string LKEY2_71 {
            get {
                return ResourceManager.GetString("LKEY2_71", resourceCulture);
            }
        }
        
        internal static string LKEY2_72 {
            get {
                return ResourceManager.GetString("LKEY2_72", resourceCulture);
            }
        }
        
        internal static string LKEY2_73 {
            get {
                return ResourceManager.GetString("LKEY2_73", resourceCulture);
            }
        }
        
        internal static string LKEY2_74 {
            get {
                return ResourceManager.GetString("LKEY2_74", resourceCulture);
            }
        }
        
        internal static string LKEY2_75 {
            get {
                return ResourceManager.GetString("LKEY2_75", resourceCulture);
            }
        }
        
        internal static string LKEY2_76 {
            get {
                return ResourceManager.GetString("LKEY2_76", resourceCulture);
            }
        }
        
        internal static string LKEY2_77 {
            get {
                return ResourceManager.GetString("LKEY2_77", resourceCulture);
            }
        }
        
        internal static string LKEY2_78 {
            get {
                return ResourceManager.GetString("LKEY2_78", resourceCulture);
            }
        }
        
        internal static string LKEY2_79 {
            get {
                return ResourceManager.GetString("LKEY2_79", resourceCulture);
            }
        }
        
        internal static string LKEY2_80 {
            get {
                return ResourceManager.GetString("LKEY2_80", resourceCulture);
            }
        }
        
        internal static string LKEY2_81 {
            get {
                return ResourceManager.GetString("LKEY2_81", resourceCulture);
            }
        }
    }
}
