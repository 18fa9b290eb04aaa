namespace Ralbenex.WinNotaires.Teleactes.Business.Properties {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralbenex.WinNotaires.Teleactes.Business.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modATTE
        ///
        ///	Sub Create_ATTE()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = "att_e.log"
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///		Try
        ///			Do
        ///				..
        /// </summary>
        public static string attescript {
            get {
                return ResourceManager.GetString("attescript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modATTR
        ///
        ///	Sub Create_ATTR()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;att_r.log&quot;
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///		Try
        ///			Do
        ///				Try
        ///					
        ///
        ///					objWordApp.Documents.Open(LocalFolderFileName,Add [rest of string was truncated]&quot;;.
        /// </summary>
        public static string attrscript {
            get {
                return ResourceManager.GetString("attrscript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modBORR
        ///
        ///	Sub Create_BORR()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;borr.log&quot;
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///		Try
        ///			Do
        ///				Try
        ///					
        ///					objWordApp.Documents.Open(LocalFolderFileName, Add [rest of string was truncated]&quot;;.
        /// </summary>
        public static string borrscript {
            get {
                return ResourceManager.GetString("borrscript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///Imports System.Collections
        ///
        ///Module modDepot
        ///	'Delegate Function where(ByVal a As String) As Boolean
        ///
        ///	Sub Create_Depot()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;depot.log&quot;
        ///
        ///		'Dim ObjFile2 As New Scripting.FileSystemObject
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End [rest of string was truncated]&quot;;.
        /// </summary>
        public static string depotscript {
            get {
                return ResourceManager.GetString("depotscript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        public static string depotscript2007 {
            get {
                return ResourceManager.GetString("depotscript2007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        public static string depotscript2007sanscadres {
            get {
                return ResourceManager.GetString("depotscript2007sanscadres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        public static string depotscriptsanscadres {
            get {
                return ResourceManager.GetString("depotscriptsanscadres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ZeMacros.editionActe ActeInfo, Variables &quot;Edition_Acte_TAG&quot;, &quot;&quot;, &quot;&quot;, &quot;&quot;, Variables &quot;Edition_Acte_TAG_TC&quot;, &quot;&quot;, &quot;&quot;.
        /// </summary>
        public static string edition {
            get {
                return ResourceManager.GetString("edition", resourceCulture);
            }
        }

        public static string editRejetRefus {
            get {
                return ResourceManager.GetString("editRejetRefus", resourceCulture);
            }
        }

        public static string FacturesDemat
        {
            get
            {
                return ResourceManager.GetString("FacturesDemat", resourceCulture);
            }
        }

        public static string FacturesDematAfter
        {
            get
            {
                return ResourceManager.GetString("FacturesDematAfter", resourceCulture);
            }
        }


        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modINSCR
        ///
        ///	Sub Create_INSCR()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;INSCR.log&quot;
        ///		Dim boolNomFichierLogModifier As Boolean = False
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///		Try
        ///			Do
        ///				Try
        ///					
        ///
        ///					objWordApp.Documents.Open(LocalFolderFileName,
        ///					                          A [rest of string was truncated]&quot;;.
        /// </summary>
        public static string inscrscript {
            get {
                return ResourceManager.GetString("inscrscript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .
        /// </summary>
        public static string inscrscript2008 {
            get {
                return ResourceManager.GetString("inscrscript2008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à (?&lt;begin&gt;&lt;soap:Body&gt;)(?&lt;file&gt;.*)(?&lt;end&gt;&lt;/soap:Body&gt;).
        /// </summary>
        public static string masqueSOAP {
            get {
                return ResourceManager.GetString("masqueSOAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modPVI
        ///
        ///	Sub Create_PVI()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;pv_interne.log&quot;
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///		Try
        ///			Do
        ///				Try
        ///					
        ///
        ///					objWordApp.Documents.Open(LocalFolderFileName,  [rest of string was truncated]&quot;;.
        /// </summary>
        public static string pviscript {
            get {
                return ResourceManager.GetString("pviscript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modPVI
        ///
        ///	Sub Create_PVI()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;pv_interne.log&quot;
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///		Try
        ///			Do
        ///				Try
        ///					
        ///
        ///					objWordApp.Documents.Open(
        ///					                          LocalFolderF [rest of string was truncated]&quot;;.
        /// </summary>
        public static string pviscriptWL74 {
            get {
                return ResourceManager.GetString("pviscriptWL74", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modPVI
        ///
        ///	Sub Create_PVI()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;pv_interne.log&quot;
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///		Try
        ///			Do
        ///				Try
        ///					
        ///
        ///					objWordApp.Documents.Open(
        ///					                          LocalFolderF [rest of string was truncated]&quot;;.
        /// </summary>
        public static string pviscriptWL74_62abc {
            get {
                return ResourceManager.GetString("pviscriptWL74_62abc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modRADIATION
        ///
        ///	Sub Create_RADIATION()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;Radiation.log&quot;
        ///		Dim boolRadiationMulti As Boolean = False
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///		Try
        ///			Do
        ///				Try
        ///					
        ///
        ///					objWordApp.Documents [rest of string was truncated]&quot;;.
        /// </summary>
        public static string RadiationScript {
            get {
                return ResourceManager.GetString("RadiationScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modINSCR
        ///
        ///	Sub Create_INSCR()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;Radiation_SIMPL.log&quot;
        ///		Dim boolInscrMulti As Boolean = True
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///
        ///		Try
        ///			Do
        ///				Try
        ///					
        ///
        ///					
        ///					objWordApp.Documents.Open [rest of string was truncated]&quot;;.
        /// </summary>
        public static string RadiationSimplMultiScript {
            get {
                return ResourceManager.GetString("RadiationSimplMultiScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modINSCR
        ///
        ///	Sub Create_INSCR()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;Radiation_SIMPL.log&quot;
        ///		Dim boolInscrMulti As Boolean = False
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///
        ///		Try
        ///			Do
        ///				Try
        ///					
        ///
        ///					objWordApp.Documents.Open(LocalFolderFileN [rest of string was truncated]&quot;;.
        /// </summary>
        public static string RadiationSimplScript {
            get {
                return ResourceManager.GetString("RadiationSimplScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ZeMacros.ScriptREQ Time.
        /// </summary>
        public static string Requis {
            get {
                return ResourceManager.GetString("Requis", resourceCulture);
            }
        }
        public static string RequisAfter {
            get {
                return ResourceManager.GetString("RequisAfter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modPVI
        ///
        ///	Sub Create_PVI()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;pv_interne.log&quot;
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///		Try
        ///			Do
        ///				Try
        ///					
        ///
        ///					objWordApp.Documents.Open(LocalFolderFileName,  [rest of string was truncated]&quot;;.
        /// </summary>
        public static string servitudescript {
            get {
                return ResourceManager.GetString("servitudescript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imports System.IO
        ///Imports System.Threading
        ///Imports System.Collections.Generic
        ///Imports System.Collections
        ///Imports WfMessageBox.WinNotaires.Temp
        ///Imports ADODB
        ///
        ///Module modDepot
        ///	&apos;Delegate Function where(ByVal a As String) As Boolean
        ///
        ///	Sub Create_Depot()
        ///		Dim intError As Integer = 0
        ///		Dim strNomFichierLog As String = &quot;depot.log&quot;
        ///
        ///		&apos;Dim ObjFile2 As New Scripting.FileSystemObject
        ///
        ///		Dim intTentative As Integer = 1
        ///		Dim MaxTry = CInt(Environ(&quot;Winnot_Create_Print&quot;))
        ///		If MaxTry &lt; 1 Then
        ///			MaxTry = 10
        ///		End If
        ///
        ///		Try
        ///			Do
        ///				Try
        ///					
        ///
        ///					o [rest of string was truncated]&quot;;.
        /// </summary>
        public static string TexteActeSI {
            get {
                return ResourceManager.GetString("TexteActeSI", resourceCulture);
            }
        }
    }
}
