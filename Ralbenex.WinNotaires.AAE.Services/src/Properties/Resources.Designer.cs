namespace Ralbenex.WinNotaires.AAE.Services.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis exécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralbenex.WinNotaires.AAE.Services.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static byte[] ColabMed_webfont_eot {
            get {
                object obj = ResourceManager.GetObject("ColabMed_webfont_eot", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] ColabMed_webfont_svg {
            get {
                object obj = ResourceManager.GetObject("ColabMed_webfont_svg", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] ColabMed_webfont_ttf {
            get {
                object obj = ResourceManager.GetObject("ColabMed_webfont_ttf", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] ColabMed_webfont_woff {
            get {
                object obj = ResourceManager.GetObject("ColabMed_webfont_woff", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string @global {
            get {
                return ResourceManager.GetString("global", resourceCulture);
            }
        }
        
        internal static string hashClercTemplateV4 {
            get {
                return ResourceManager.GetString("hashClercTemplateV4", resourceCulture);
            }
        }
        
        internal static string hashTemplateV4 {
            get {
                return ResourceManager.GetString("hashTemplateV4", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap logo_MICEN {
            get {
                object obj = ResourceManager.GetObject("logo_MICEN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logo_notaires {
            get {
                object obj = ResourceManager.GetObject("logo_notaires", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string micen_common {
            get {
                return ResourceManager.GetString("micen_common", resourceCulture);
            }
        }
        
        internal static string micen_commonV1 {
            get {
                return ResourceManager.GetString("micen_commonV1", resourceCulture);
            }
        }
        
        internal static string micen_commonV4 {
            get {
                return ResourceManager.GetString("micen_commonV4", resourceCulture);
            }
        }
        
        internal static string preuveDepotActe {
            get {
                return ResourceManager.GetString("preuveDepotActe", resourceCulture);
            }
        }
        
        internal static string preuveDepotActeV4 {
            get {
                return ResourceManager.GetString("preuveDepotActeV4", resourceCulture);
            }
        }
        
        internal static string preuveDepotMention {
            get {
                return ResourceManager.GetString("preuveDepotMention", resourceCulture);
            }
        }
        
        internal static string preuveDepotMentionV1 {
            get {
                return ResourceManager.GetString("preuveDepotMentionV1", resourceCulture);
            }
        }
        
        internal static string preuveDepotMentionV4 {
            get {
                return ResourceManager.GetString("preuveDepotMentionV4", resourceCulture);
            }
        }
        
        internal static string preuveDepotNote {
            get {
                return ResourceManager.GetString("preuveDepotNote", resourceCulture);
            }
        }
        
        internal static string preuveDepotNoteV1 {
            get {
                return ResourceManager.GetString("preuveDepotNoteV1", resourceCulture);
            }
        }
        
        internal static string preuveDepotNoteV4 {
            get {
                return ResourceManager.GetString("preuveDepotNoteV4", resourceCulture);
            }
        }
        
        internal static string preuveDepotV1 {
            get {
                return ResourceManager.GetString("preuveDepotV1", resourceCulture);
            }
        }
        
        internal static string preuveSignatureActeV4 {
            get {
                return ResourceManager.GetString("preuveSignatureActeV4", resourceCulture);
            }
        }
        
        internal static string preuveSignatureMentionV1 {
            get {
                return ResourceManager.GetString("preuveSignatureMentionV1", resourceCulture);
            }
        }
        
        internal static string preuveSignatureMentionV4 {
            get {
                return ResourceManager.GetString("preuveSignatureMentionV4", resourceCulture);
            }
        }
        
        internal static string preuveSignatureNoteV1 {
            get {
                return ResourceManager.GetString("preuveSignatureNoteV1", resourceCulture);
            }
        }
        
        internal static string preuveSignatureNoteV4 {
            get {
                return ResourceManager.GetString("preuveSignatureNoteV4", resourceCulture);
            }
        }
        
        internal static string preuveSignatureV1 {
            get {
                return ResourceManager.GetString("preuveSignatureV1", resourceCulture);
            }
        }
    }
}
