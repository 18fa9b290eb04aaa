/*
 * Builds the file paths of eleven RTF templates in the data folder and holds the bookmark names
 * used to fill them. The bookmark names are grouped by kind of property in nested structs. Static
 * lookups in those structs turn an enum value describing a property into the name of the bookmark
 * to mark, and return null when that value has no bookmark. The static constructor registers each
 * template path in the Formulaires dictionary under its field's name, after the field initialisers
 * have computed the paths. Nothing here holds per-instance state, so all callers share the one
 * dictionary and the same strings.
 */
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using System;
using System.Collections.Generic;
using System.IO;

namespace Ralbenex.WinNotaires.PervalBien.Business.Redaction
{
    /// <summary>
    /// Every field is static or const and every lookup is a static method of a nested struct.
    /// Because of the explicit static constructor, the type initialiser runs at the first access to
    /// a static field or method of Helper. The CLR runs it once, even when several threads reach
    /// Helper together. Calling a lookup in a nested struct does not run it, because nested types
    /// are initialised separately. If the data folder is null, Path.Combine throws during that run,
    /// and every later use of Helper fails with TypeInitializationException.
    /// </summary>
    internal static class Helper
    {
        /// <summary>
        /// Paths are built once, when the type is first initialised, from the data folder known at
        /// that moment. A later change to ParametresIni.RepertoireDesDonnees does not update them.
        /// Path.Combine does not check that the file exists.
        /// </summary>
        public static readonly string FormulaireDescriptifAgricole = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDonnees, "FormAgricole.rtf");
        /// <summary>
        /// For a data folder D, the value is D, one directory separator and FormAppartement.rtf.
        /// Path.Combine adds the separator only when D does not already end with one, so D with or
        /// without a trailing separator gives the same path.
        /// </summary>
        public static readonly string FormulaireDescriptifAppartement = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDonnees, "FormAppartement.rtf");
        public static readonly string FormulaireDescriptifGarage = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDonnees, "FormGarage.rtf");
        public static readonly string FormulaireDescriptifImmeuble = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDonnees, "FormImmeuble.rtf");
        /// <summary>
        /// The file name is FormLocalActivites.rtf, with a final s, while the field and its
        /// Formulaires key are singular. The file on disk must carry the plural name.
        /// </summary>
        public static readonly string FormulaireDescriptifLocalActivite = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDonnees, "FormLocalActivites.rtf");
        public static readonly string FormulaireDescriptifMaison = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDonnees, "FormMaison.rtf");
        public static readonly string FormulaireDescriptifTerrain = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDonnees, "FormTerrain.rtf");
        /// <summary>
        /// Each second argument is a bare file name with no directory and no root, so each path
        /// points straight into the data folder. If a rooted name were passed here, Path.Combine
        /// would drop the folder.
        /// </summary>
        public static readonly string FormulaireDescriptifViticole = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDonnees, "FormViticole.rtf");

        /// <summary>
        /// Questionnaires share the data folder with the description forms and are registered in
        /// Formulaires in the same way.
        /// </summary>
        public static readonly string QuestionnaireAcquereur = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDonnees, "FormAcquereur.rtf");
        /// <summary>
        /// There is a single buyer questionnaire. Seller questionnaires exist only for a house and
        /// an apartment, and no field here names one for another kind of property.
        /// </summary>
        public static readonly string QuestionnaireVendeurMaison = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDonnees, "FormVendeurMaison.rtf");
        public static readonly string QuestionnaireVendeurAppartement = Path.Combine(Ralbenex.WinNotaires.Data.ParametresIni.RepertoireDesDonnees, "FormVendeurAppartement.rtf");
        
        /// <summary>
        /// Bookmark names must match the template bookmarks character for character. Renaming a
        /// constant is safe, but changing its string value breaks the placement in every template
        /// that uses it.
        /// </summary>
        public const string SignetAdresseNumeroImmeuble = "ImmAdrNum";
        public const string SignetAdresseComplementNumero = "ImmAdrCompNum";
        /// <summary>
        /// ImmAdr is also the start of the five other address bookmark names, so any search that
        /// matched on a prefix instead of the whole name would find all six.
        /// </summary>
        public const string SignetAdresseImmeuble = "ImmAdr";
        public const string SignetAdresseComplement = "ImmAdrComp";
        public const string SignetAdresseCodePostal = "ImmAdrCP";
        /// <summary>
        /// The postal code and town use the short stems CP and Vil, the same ones that appear in
        /// the client bookmarks CliCPn and CliViln.
        /// </summary>
        public const string SignetAdresseVille = "ImmAdrVil";
        
        /// <summary>
        /// Const fields are copied into the calling code at compile time. Reading one of these
        /// bookmarks, or any const below, therefore never runs the static constructor and never
        /// reads the data folder.
        /// </summary>
        public const string SignetClientNom = "CliNom";
        public const string SignetClientPrenom = "CliPren";
        /// <summary>
        /// CliDtn, CliViln and CliCPn end in n, while CliNom, CliPren and CliAdr do not. Each must
        /// be copied exactly, with its final letter where it stands.
        /// </summary>
        public const string SignetClientDateNaissance = "CliDtn";
        public const string SignetClientCommune = "CliViln";
        public const string SignetClientCodePostal = "CliCPn";
        /// <summary>
        /// CliAdr is separate from the ImmAdr bookmarks above, so filling one address never fills
        /// the other.
        /// </summary>
        public const string SignetClientAdresse = "CliAdr";
        
        /// <summary>
        /// This struct carries no data. It and its nested structs only group bookmark names and
        /// enum-to-bookmark lookups by kind of property.
        /// </summary>
        public struct Signets
        {
            #region Viticole
            /// <summary>
            /// This struct holds only the lookup below and declares no constants, so its bookmark
            /// strings exist only as literals in the switch.
            /// </summary>
            public struct Viticole
            {
                /// <summary>
                /// Returns null for any value not listed, including undefined casts, so callers
                /// must handle a missing bookmark. "TypeDomaine" and "TypeTerresSansBat" are the
                /// same strings used by Agricole.TypeBienAgricole. The large-property bookmark
                /// differs: "TypeGrandeProp" here, "TypeGrandePropAgri" there.
                /// </summary>
                public static string GetSignetFromEnumTypeBienViticole(EnumTypeBienViticole enumTypeBienViticole)
                {
                    switch(enumTypeBienViticole)
                    {
                        // Each case returns at once, so no case falls through to the next, and the
                        // order of the cases has no effect on the result.
                        case EnumTypeBienViticole.BatimentSansTerre:
                            return "TypeBatSansTerre";
                        case EnumTypeBienViticole.DomaineTerresBatiments :
                            return "TypeDomaine";
                        case EnumTypeBienViticole.GrandeProprieteViticole:
                            return "TypeGrandeProp";
                        case EnumTypeBienViticole.TerresSansBatiment :
                            return "TypeTerresSansBat";
                        // VignesSansBatiment and its bookmark TypeVignesSansBat appear only in
                        // this lookup. The agricultural lookup has no vineyard case.
                        case EnumTypeBienViticole.VignesSansBatiment :
                            return "TypeVignesSansBat";
                            
                    }
                    // C# does not require a switch on an enum to cover every member. A member
                    // added to EnumTypeBienViticole without a case here still compiles and returns
                    // null, and no bookmark is marked for it.
                    return null;
                }
            }
            #endregion
            
            #region IConstruction
            /// <summary>
            /// Despite the leading I, IConstruction is a struct, not an interface. It only groups
            /// the construction-period bookmarks and the year bookmark.
            /// </summary>
            public struct IConstruction
            {
                /// <summary>
                /// The lookup below returns these constants rather than repeating their literals,
                /// so each period string is written once, and changing a constant changes the
                /// lookup's result with it.
                /// </summary>
                public struct EpoqueConstruction
                {
                    /// <summary>
                    /// An identifier cannot start with a digit, so these names begin with an
                    /// underscore. The bookmark text instead uses the "Epoque_" prefix.
                    /// </summary>
                    public const string _0000_1849 = "Epoque_0000_1849";
                    /// <summary>
                    /// The ranges are contiguous and do not overlap: each one begins the year after
                    /// the previous one ends, for example 1849 then 1850, and 1913 then 1914.
                    /// </summary>
                    public const string _1850_1913 = "Epoque_1850_1913";
                    public const string _1914_1947 = "Epoque_1914_1947";
                    public const string _1948_1969 = "Epoque_1948_1969";
                    public const string _1970_1980 = "Epoque_1970_1980";
                    public const string _1981_1991 = "Epoque_1981_1991";
                    public const string _1992_2000 = "Epoque_1992_2000";
                    public const string _2001_2010 = "Epoque_2001_2010";
                    /// <summary>
                    /// The last period ends at 2020. No constant or case covers a later period.
                    /// </summary>
                    public const string _2011_2020 = "Epoque_2011_2020";
                    
                    /// <summary>
                    /// One bookmark per period, matched one to one with the enum. Any other value,
                    /// such as a period added to the enum later, yields null.
                    /// </summary>
                    public static string GetSignetFromEpoqueConstruction(ZalsaRen.WinNotaires.Common.EnumEpoqueConstruction enumEpoqueConstruction)
                    {
                        // Worked case: EnumEpoqueConstruction._1948_1969 matches the fourth case
                        // and returns the constant _1948_1969, whose text is Epoque_1948_1969.
                        switch(enumEpoqueConstruction)
                        {
                            case ZalsaRen.WinNotaires.Common.EnumEpoqueConstruction._0000_1849 :
                                return _0000_1849;
                            case ZalsaRen.WinNotaires.Common.EnumEpoqueConstruction._1850_1913:
                                return _1850_1913;
                            case ZalsaRen.WinNotaires.Common.EnumEpoqueConstruction._1914_1947:
                                return _1914_1947;
                            case ZalsaRen.WinNotaires.Common.EnumEpoqueConstruction._1948_1969 :
                                return _1948_1969;
                            case ZalsaRen.WinNotaires.Common.EnumEpoqueConstruction._1970_1980 :
                                return _1970_1980;
                            case ZalsaRen.WinNotaires.Common.EnumEpoqueConstruction._1981_1991 :
                                return _1981_1991;
                            case ZalsaRen.WinNotaires.Common.EnumEpoqueConstruction._1992_2000:
                                return _1992_2000;
                            case ZalsaRen.WinNotaires.Common.EnumEpoqueConstruction._2001_2010:
                                return _2001_2010;
                            case ZalsaRen.WinNotaires.Common.EnumEpoqueConstruction._2011_2020 :
                                return _2011_2020;
                        }
                        return null;
                        
                    }
                }
                /// <summary>
                /// Holds a free year value, separate from the period check boxes above.
                /// </summary>
                public const string AnneeConstruction = "AnneeConstruction";
            }
            
            #endregion
            
            #region CommunLogement
            /// <summary>
            /// Holds bookmarks common to dwellings: surfaces, room counts and amenity yes/no pairs
            /// as constants, plus nested structs whose lookups turn label, use, condition, glazing,
            /// material and energy enums into bookmark names.
            /// </summary>
            public struct CommunLogement
            {
                public const string SurfaceHabitable = "SurfaceHabitable";
                /// <summary>
                /// Yes and no each have their own bookmark, so a yes/no answer marks one of the
                /// pair. The same pattern applies to every Oui/Non constant in this file.
                /// "MetreProfOui" and "MetreProfNon" are also used by Local, so both kinds of form
                /// target the same bookmarks.
                /// </summary>
                public const string MetreProfOui = "MetreProfOui";
                public const string MetreProfNon = "MetreProfNon";
                /// <summary>
                /// The bookmark text is the shorter NbPiecesPrincipales, not the constant's name,
                /// so the template must use the short form.
                /// </summary>
                public const string NombrePiecesPrincipales = "NbPiecesPrincipales";
                public const string NombreSdb = "NombreSdb";
                public const string NombreWc = "NombreWc";
                /// <summary>
                /// NombreParking holds the same string as Immeuble.NombreParking, so both structs
                /// point at one bookmark name.
                /// </summary>
                public const string NombreParking = "NombreParking";
                public const string PresenceJardinOui = "PresenceJardinOui";
                public const string PresenceJardinNon = "PresenceJardinNon";
                public const string PresenceTerrasseOui = "PresenceTerrasseOui";
                public const string PresenceTerrasseNon = "PresenceTerrasseNon";
                public const string PresenceBalconOui = "PresenceBalconOui";
                public const string PresenceBalconNon = "PresenceBalconNon";
                public const string PresenceCellierOui = "PresenceCellierOui";
                public const string PresenceCellierNon = "PresenceCellierNon";
                public const string PresenceGrenierOui = "PresenceGrenierOui";
                public const string PresenceGrenierNon = "PresenceGrenierNon";
                public const string LabelBBCOui = "LabelBBCOui";
                public const string LabelBBCNon = "LabelBBCNon";
                public const string PresencePiscineOui = "PresencePiscineOui";
                public const string PresencePiscineNon = "PresencePiscineNon";
                /// <summary>
                /// There is one bookmark per grade, so a grade is shown by marking exactly one of
                /// seven places.
                /// </summary>
                public struct EtiquetteClimat
                {
                    public const string EtiquetteClimatA = "EtiquetteClimatA";
                    public const string EtiquetteClimatB = "EtiquetteClimatB";
                    public const string EtiquetteClimatC = "EtiquetteClimatC";
                    public const string EtiquetteClimatD = "EtiquetteClimatD";
                    public const string EtiquetteClimatE = "EtiquetteClimatE";
                    public const string EtiquetteClimatF = "EtiquetteClimatF";
                    public const string EtiquetteClimatG = "EtiquetteClimatG";
                    
                    /// <summary>
                    /// Labels A to G map one to one. Any other value returns null.
                    /// </summary>
                    public static string GetSignetFromEnumEtiquetteClimat(EnumEtiquetteClimat enumEtiquetteClimat)
                    {
                        // Worked case: EnumEtiquetteClimat.C returns the constant
                        // EtiquetteClimatC, whose text is also EtiquetteClimatC. The grade letter
                        // is always the last character of the result.
                        switch(enumEtiquetteClimat)
                        {
                            case EnumEtiquetteClimat.A :
                                return EtiquetteClimatA;
                            case EnumEtiquetteClimat.B :
                                return EtiquetteClimatB;
                            case EnumEtiquetteClimat.C :
                                return EtiquetteClimatC;
                            case EnumEtiquetteClimat.D :
                                return EtiquetteClimatD;
                            case EnumEtiquetteClimat.E :
                                return EtiquetteClimatE;
                            case EnumEtiquetteClimat.F :
                                return EtiquetteClimatF;
                            case EnumEtiquetteClimat.G :
                                return EtiquetteClimatG;
                        }
                        return null;
                    }
                }

                public struct EtiquetteEnergie
                {
                    /// <summary>
                    /// The climate and energy bookmarks differ only in their middle word, so a
                    /// template carrying both labels needs fourteen distinct bookmarks, seven per
                    /// label.
                    /// </summary>
                    public const string EtiquetteEnergieA = "EtiquetteEnergieA";
                    public const string EtiquetteEnergieB = "EtiquetteEnergieB";
                    public const string EtiquetteEnergieC = "EtiquetteEnergieC";
                    public const string EtiquetteEnergieD = "EtiquetteEnergieD";
                    public const string EtiquetteEnergieE = "EtiquetteEnergieE";
                    public const string EtiquetteEnergieF = "EtiquetteEnergieF";
                    public const string EtiquetteEnergieG = "EtiquetteEnergieG";
                    
                    /// <summary>
                    /// Same pattern as the climate label, with its own bookmark names, so the two
                    /// labels never collide in one document.
                    /// </summary>
                    public static string GetSignetFromEnumEtiquetteEnergie(EnumEtiquetteEnergie enumEtiquetteEnergie)
                    {
                        switch(enumEtiquetteEnergie)
                        {
                            case EnumEtiquetteEnergie.A :
                                return EtiquetteEnergieA;
                            case EnumEtiquetteEnergie.B :
                                return EtiquetteEnergieB;
                            case EnumEtiquetteEnergie.C :
                                return EtiquetteEnergieC;
                            case EnumEtiquetteEnergie.D :
                                return EtiquetteEnergieD;
                            case EnumEtiquetteEnergie.E :
                                return EtiquetteEnergieE;
                            case EnumEtiquetteEnergie.F :
                                return EtiquetteEnergieF;
                            case EnumEtiquetteEnergie.G :
                                return EtiquetteEnergieG;
                        }
                        return null;
                    }
                }
                
                /// <summary>
                /// UsageHabitation and UsageProfessionnel are the same strings as in
                /// Immeuble.Usage. The mixed use here, however, is UsageMixte, while Immeuble and
                /// Local use UsageMixteProfHab.
                /// </summary>
                public struct Usage
                {
                    public const string Habitation = "UsageHabitation";
                    public const string MixteHabitationProfessionnel = "UsageMixte";
                    public const string Professionnel = "UsageProfessionnel";
                    
                    /// <summary>
                    /// NonRenseigne falls through to Habitation, so an unset use still marks the
                    /// dwelling bookmark rather than leaving all three blank. Any other value
                    /// returns null. The enum member names are spelt as the enum declares them.
                    /// </summary>
                    public static string GetSignetFromUsage(EnumUsageLogement enumUsageLogement)
                    {
                        switch(enumUsageLogement)
                        {
                            // Two case labels are stacked on one return. C# lets empty case labels
                            // share a body, which is how both enum members reach the Habitation
                            // bookmark.
                            case EnumUsageLogement.Habitation:
                            case EnumUsageLogement._ :
                                return Habitation;
                            case EnumUsageLogement.MixteHabitationProfessionnel :
                                return MixteHabitationProfessionnel;
                            case EnumUsageLogement.Professionnel  :
                                return Professionnel;
                        }
                        // A value outside the stacked pair and the other two uses returns null,
                        // and the dwelling template then has none of the three use bookmarks
                        // marked.
                        return null;
                    }
                }
                
                /// <summary>
                /// There are three states of repair, with one bookmark each.
                /// </summary>
                public struct Etat
                {
                    public const string  Bon = "EtatBon";
                    public const string ARenover = "EtatARenover";
                    public const string TravauxAPrevoir = "EtatTravauxAPrevoir";
                    
                    /// <summary>
                    /// A value outside the three states returns null.
                    /// </summary>
                    public static string GetSignetFromEnumEtat(EnumEtat enumEtat)
                    {
                        switch(enumEtat)
                        {
                            // The cases run in the reverse order of the constants above. Since
                            // each case returns at once, the order changes nothing.
                            case EnumEtat.TravauxAPrevoir :
                                return TravauxAPrevoir;
                            case EnumEtat.ARenover :
                                return ARenover;
                            case EnumEtat.Bon:
                                return Bon;
                        }
                        return null;
                    }
                }
                
                /// <summary>
                /// SimpleVitrage, DoubleVitrage, TripleVitrage and AutresVitrage end in Vitrage,
                /// while Survitrage is a bare word. Templates must use each name exactly as
                /// written.
                /// </summary>
                public struct TypeVitrage
                {
                    public const string Simple = "SimpleVitrage";
                    public const string Survitrage = "Survitrage";
                    public const string Double = "DoubleVitrage";
                    public const string Triple = "TripleVitrage";
                    public const string Autres = "AutresVitrage";
                    
                    /// <summary>
                    /// Any value not listed returns null.
                    /// </summary>
                    public static string GetSignetFromEnumTypeVitrage(EnumTypeVitrage enumTypeVitrage)
                    {
                        switch(enumTypeVitrage)
                        {
                            case EnumTypeVitrage.Autres :
                                return Autres;
                            // The enum names and constant names differ here.
                            // EnumTypeVitrage.DoubleVitrage returns the constant Double, whose
                            // text is DoubleVitrage, and EnumTypeVitrage.Simple returns
                            // SimpleVitrage.
                            case EnumTypeVitrage.DoubleVitrage :
                                return Double;
                            case EnumTypeVitrage.Simple  :
                                return Simple;
                            case EnumTypeVitrage.Survitrage :
                                return Survitrage;
                            case EnumTypeVitrage.Triple  :
                                return Triple;
                        }
                        return null;
                    }
                }
                
                public struct TypeMateriaux
                {
                    public const string Bois = "MateriauxBois";
                    public const string Brique = "MateriauxBrique";
                    public const string Beton = "MateriauxBeton";
                    /// <summary>
                    /// Unlike its siblings, this bookmark has no "Materiaux" prefix. The template
                    /// must use "PierreDeTaille" exactly.
                    /// </summary>
                    public const string PierreDeTaille = "PierreDeTaille";
                    public const string Pierre = "MateriauxPierre";
                    public const string Terre = "MateriauxTerre";
                    public const string MateriauxMetalliques = "MateriauxMetalliques";
                    public const string Autres = "MateriauxAutres";
                    
                    /// <summary>
                    /// Eight materials map one to one, and any other value returns null. Pierre and
                    /// PierreDeTaille are separate cases, so each marks its own bookmark and never
                    /// the other's.
                    /// </summary>
                    public static string GetSignetFromEnumTypeMateriaux(EnumTypeMateriaux enumTypeMateriaux)
                    {
                        switch(enumTypeMateriaux)
                        {
                            case EnumTypeMateriaux.Autres :
                                return Autres;
                            case EnumTypeMateriaux.Beton :
                                return Beton;
                            case EnumTypeMateriaux.Bois  :
                                return Bois;
                            case EnumTypeMateriaux.Brique :
                                return Brique;
                            case EnumTypeMateriaux.MateriauxMetalliques :
                                return MateriauxMetalliques;
                            case EnumTypeMateriaux.Pierre:
                                return Pierre;
                            case EnumTypeMateriaux.PierreDeTaille   :
                                return PierreDeTaille;
                            case EnumTypeMateriaux.Terre    :
                                return Terre;
                        }
                        // An unmatched material returns null here, not Autres, so an unknown value
                        // marks nothing instead of the other-material box.
                        return null;
                    }
                }
                

                /// <summary>
                /// All the renewable-equipment bookmarks start with EnerRen, which keeps them apart
                /// from the EnerPrinc bookmarks of the principal energy.
                /// </summary>
                public struct TypeEnergieRenouvelable
                {
                    public const string ChauffeEauSolaire = "EnerRenChauffeEauSol";
                    public const string Photovoltaique = "EnerRenPhotovolt";
                    public const string EnergieBoisOuAutresBiomasse = "EnerRenBoisOuAutres";
                    public const string PompeAChaleur = "EnerRenPompeAChaleur";
                    public const string EnergieHydraulique = "EnerRenHydraulique";
                    public const string Eolienne = "EnerRenEolienne";
                    
                    /// <summary>
                    /// Maps EnumEquipementEnergie, not EnumTypeEnergie. The Bois member goes to the
                    /// wood-or-other-biomass bookmark. Unlisted values return null.
                    /// </summary>
                    public static string GetSignetFromEnumEquipementEnergie(EnumEquipementEnergie enumEquipementEnergie)
                    {
                        switch(enumEquipementEnergie)
                        {
                            case EnumEquipementEnergie.ChauffeEauSolaire :
                                return ChauffeEauSolaire;
                            // EnergieBoisOuAutresBiomasse returns EnerRenBoisOuAutres. The
                            // bookmark text drops Biomasse.
                            case EnumEquipementEnergie.EnergieBoisOuAutresBiomasse :
                                return EnergieBoisOuAutresBiomasse;
                            case EnumEquipementEnergie.EnergieHydraulique :
                                return EnergieHydraulique;
                            case EnumEquipementEnergie.Eolienne :
                                return Eolienne;
                            // The enum's PanneauxSolairesPhotovoltaiques returns the shorter
                            // constant Photovoltaique, whose text is EnerRenPhotovolt.
                            case EnumEquipementEnergie.PanneauxSolairesPhotovoltaiques:
                                return Photovoltaique;
                            case EnumEquipementEnergie.PompeAChaleur :
                                return PompeAChaleur;
                        }
                        return null;
                    }
                }
                
                public struct TypeEnergiePrincipale
                {
                    public const string Fioul = "EnerPrincFioul";
                    public const string Gaz = "EnerPrincGaz";
                    public const string Electricite = "EnerPrincElectricite";
                    public const string Charbon = "EnerPrincCharbon";
                    public const string Bois = "EnerPrincBois";
                    public const string ReseauChaleur = "EnerPrincResChal";
                    public const string Autres = "EnerPrincAutres";
                    
                    /// <summary>
                    /// The principal energy has its own "EnerPrinc" prefix, so a wood principal
                    /// energy and a wood renewable equipment fill different bookmarks.
                    /// </summary>
                    public static string GetSignetFromEnumTypeEnergie(EnumTypeEnergie enumTypeEnergie)
                    {
                        switch(enumTypeEnergie)
                        {
                            case EnumTypeEnergie.Autres :
                                return Autres;
                            case EnumTypeEnergie.Bois :
                                return Bois;
                            case EnumTypeEnergie.Charbon :
                                return Charbon;
                            case EnumTypeEnergie.Electricite :
                                return Electricite;
                            // The enum member is Fuel, while the constant and bookmark say Fioul,
                            // so EnumTypeEnergie.Fuel yields EnerPrincFioul.
                            case EnumTypeEnergie.Fuel:
                                return Fioul;
                            case EnumTypeEnergie.Gaz  :
                                return Gaz;
                            // ReseauDeChaleur yields the shortened bookmark EnerPrincResChal.
                            case EnumTypeEnergie.ReseauDeChaleur :
                                return ReseauChaleur;
                        }
                        // As with the materials, an unmatched energy returns null rather than
                        // Autres, so EnerPrincAutres is marked only for EnumTypeEnergie.Autres.
                        return null;
                    }
                }
            }
            
            #endregion
                    
            #region Terrain
            /// <summary>
            /// Holds land bookmarks: two nested lookups for servicing and zoning, then plain
            /// constants reached as Helper.Signets.Terrain followed by the constant name.
            /// </summary>
            public struct Terrain
            {
                /// <summary>
                /// Viabilisable and its negative end in Oui and Non, like the yes/no pairs
                /// elsewhere, while the third state, Viabilise, has no suffix.
                /// </summary>
                public struct Viabilite
                {
                    public const string NonViabilisable = "ViabilisableNon";
                    public const string Viabilisable = "ViabilisableOui";
                    public const string Viabilise = "Viabilise";
                    
                    /// <summary>
                    /// Three distinct states. Any other value returns null.
                    /// </summary>
                    public static string GetSignetFromEnumViabilite(EnumViabilite enumViabilite)
                    {
                        switch(enumViabilite)
                        {
                            // The word order is reversed between the enum and the bookmark:
                            // EnumViabilite.NonViabilisable returns ViabilisableNon.
                            case EnumViabilite.NonViabilisable :
                                return NonViabilisable;
                            case EnumViabilite.Viabilisable :
                                return Viabilisable;
                            case EnumViabilite.Viabilise :
                                return Viabilise;
                        }
                        return null;
                    }
                }
                
                public struct PlanOccupationSol
                {
                    /// <summary>
                    /// The bookmark text is POSUrbanisationFutur, without the final e of the
                    /// constant name. Both zone bookmarks start with POS.
                    /// </summary>
                    public const string ZoneDUrbanisationFuture = "POSUrbanisationFutur";
                    public const string ZoneUrbaine = "POSZoneUrbaine";
                    
                    /// <summary>
                    /// Only two zones have bookmarks. Every other EnumPOS value returns null.
                    /// </summary>
                    public static string GetSignetFromEnumPOS(EnumPOS enumPOS)
                    {
                        switch(enumPOS)
                        {
                            case EnumPOS.ZoneDUrbanisationFuture :
                                return ZoneDUrbanisationFuture;
                            case EnumPOS.ZoneUrbaine :
                                return ZoneUrbaine;
                        }
                        return null;
                    }
                }
                
                public const string SurfaceHorsOeuvre = "SurfaceHorsOeuvre";
                public const string LargeurFacade = "LargeurFacade";
                public const string TauxCOS = "TauxCOS";
                public const string BatimentADemolirOui = "BatimentADemolirOui";
                public const string BatimentADemolirNon = "BatimentADemolirNon";
            
            }
            
            #endregion
            
            #region Local
            
            /// <summary>
            /// Holds bookmarks for business premises: a use lookup, then plain constants for the
            /// floor, annex rooms, elevator, surfaces and professional measurement.
            /// </summary>
            public struct Local
            {
                /// <summary>
                /// These strings are the same as those in Immeuble.Usage, so both templates can
                /// share bookmark names. Local has entrepot and atelier, which Immeuble lacks,
                /// while Immeuble has usine, habitation and professionnel.
                /// </summary>
                public struct Usage
                {
                    public const string ActivitesMedicales = "UsageMedical";
                    public const string Administration_servicePublic = "UsageAdministration";
                    public const string Atelier_ActiviteArtisanale = "UsageAtelier";
                    public const string Bureau = "UsageBureau";
                    public const string Cinema_Theatre_Spectacle = "UsageCinema";
                    public const string Commerce_Magasin_Boutique = "UsageCommerceMagasin";
                    public const string Entrepot_GardeMeubles = "UsageEntrepot";
                    public const string Hotel_Restaurant = "UsageHotelRestaurant";
                    public const string MultiProfessionnel = "UsageMultiProf";
                    public const string ParkingCollectif = "UsageParkCollectif";
                    public const string ResidenceService = "UsageResidService";
                    /// <summary>
                    /// This mixed use is UsageMixteProfHab, not the UsageMixte of
                    /// CommunLogement.Usage. The dwelling lookup and the premises lookup therefore
                    /// mark different bookmarks for a mixed use.
                    /// </summary>
                    public const string MixteProfessionnel_Habitation = "UsageMixteProfHab";
                    public const string StationService_Garage = "UsageStationGarage";
                    
                    /// <summary>
                    /// Thirteen values map one to one. Any other value returns null.
                    /// </summary>
                    public static string GetSignetFromEnumUsageLocal(EnumUsageLocal enumUsageLocal)
                    {
                        // Each of the thirteen cases returns a different constant, so no two uses
                        // share a bookmark within this lookup.
                        switch(enumUsageLocal)
                        {
                            case EnumUsageLocal.ActivitesMedicales :
                                return ActivitesMedicales;
                            case EnumUsageLocal.Administration_servicePublic :
                                return Administration_servicePublic;
                            case EnumUsageLocal.Atelier_ActiviteArtisanale :
                                return Atelier_ActiviteArtisanale;
                            case EnumUsageLocal.Bureau :
                                return Bureau;
                            case EnumUsageLocal.Cinema_Theatre_Spectacle :
                                return Cinema_Theatre_Spectacle;
                            case EnumUsageLocal.Commerce_Magasin_Boutique :
                                return Commerce_Magasin_Boutique;
                            case EnumUsageLocal.Entrepot_GardeMeubles :
                                return Entrepot_GardeMeubles;
                            case EnumUsageLocal.Hotel_Restaurant :
                                return Hotel_Restaurant;
                            case EnumUsageLocal.MixteProfessionnel_Habitation :
                                return MixteProfessionnel_Habitation;
                            case EnumUsageLocal.MultiProfessionnel :
                                return MultiProfessionnel;
                            case EnumUsageLocal.ParkingCollectif :
                                return ParkingCollectif;
                            case EnumUsageLocal.ResidenceService :
                                return ResidenceService;
                            case EnumUsageLocal.StationService_Garage :
                                return StationService_Garage;
                        }
                        return null;
                    
                    }
                }
                
                public const string EtageLocalPrincipal = "EtageLocalPrincipal";
                /// <summary>
                /// These presence bookmarks are single, with no Oui/Non pair, unlike the elevator
                /// below.
                /// </summary>
                public const string PresenceCave = "PresenceCave";
                public const string PresenceReserve = "PresenceReserve";
                public const string PresenceCellier = "PresenceCellier";
                public const string PresenceAireStationnement = "PresenceAireStat";
                /// <summary>
                /// The elevator pair holds the same strings as Immeuble.PresenceAscenseurOui and
                /// Immeuble.PresenceAscenseurNon.
                /// </summary>
                public const string PresenceAscenseurOui = "PresenceAscenseurOui";
                public const string PresenceAscenseurNon = "PresenceAscenseurNon";
                public const string SurfaceLocalPrincipal = "SurfaceLocalPrinc";
                public const string MetreProfessionnelOui = "MetreProfOui";
                public const string MetreProfessionnelNon = "MetreProfNon";
                /// <summary>
                /// The bookmark text drops Totale and is SurfaceCadastrale.
                /// </summary>
                public const string SurfaceCadastraleTotale = "SurfaceCadastrale";
                /// <summary>
                /// Terrain defines no SurfaceTerrain bookmark. This one belongs to Local and is
                /// reached through Signets.Local.
                /// </summary>
                public const string SurfaceTerrain = "SurfaceTerrain";
            }
            
            #endregion
            
            #region Immuble
            
            /// <summary>
            /// Holds bookmarks for a whole building: a use lookup, yes/no pairs for the elevator,
            /// heating and parking area, and counts of buildings, levels, dwellings, premises and
            /// parking places.
            /// </summary>
            public struct Immeuble
            {
                public struct Usage
                {
                    public const string ActivitesMedicales = "UsageMedical";
                    public const string Administration_servicePublic = "UsageAdministration";
                    public const string Bureau = "UsageBureau";
                    public const string Cinema_Theatre_Spectacle = "UsageCinema";
                    public const string Commerce_Magasin_Boutique = "UsageCommerceMagasin";
                    public const string Hotel_Restaurant = "UsageHotelRestaurant";
                    public const string MultiProfessionnel = "UsageMultiProf";
                    public const string ParkingCollectif = "UsageParkCollectif";
                    public const string ResidenceService = "UsageResidService";
                    public const string MixteProfessionnel_Habitation = "UsageMixteProfHab";
                    public const string UsineEtLocalIndustriel = "UsageUsine";
                    public const string Habitation = "UsageHabitation";
                    public const string Professionnel = "UsageProfessionnel";
                    
                    /// <summary>
                    /// "UsageHabitation" here is the same string as
                    /// CommunLogement.Usage.Habitation. Unlisted values return null.
                    /// </summary>
                    public static string GetSignetFromEnumUsageImmeuble(EnumUsageImmeuble enumUsageImmeuble)
                    {
                        switch(enumUsageImmeuble)
                        {
                            case EnumUsageImmeuble.ActivitesMedicales :
                                return ActivitesMedicales;
                            case EnumUsageImmeuble.Administration_servicePublic :
                                return Administration_servicePublic;
                            case EnumUsageImmeuble.Bureau:
                                return Bureau;
                            case EnumUsageImmeuble.Cinema_Theatre_Spectacle :
                                return Cinema_Theatre_Spectacle;
                            case EnumUsageImmeuble.Commerce_Magasin_Boutique:
                                return Commerce_Magasin_Boutique;
                            case EnumUsageImmeuble.Habitation :
                                return Habitation;
                            case EnumUsageImmeuble.Hotel_Restaurant :
                                return Hotel_Restaurant;
                            case EnumUsageImmeuble.MixteProfessionnel_Habitation :
                                return MixteProfessionnel_Habitation;
                            case EnumUsageImmeuble.MultiProfessionnel :
                                return MultiProfessionnel;
                            case EnumUsageImmeuble.ParkingCollectif:
                                return ParkingCollectif;
                            case EnumUsageImmeuble.Professionnel :
                                return Professionnel;
                            case EnumUsageImmeuble.ResidenceService:
                                return ResidenceService;
                            case EnumUsageImmeuble.UsineEtLocalIndustriel :
                                return UsineEtLocalIndustriel;
                        }
                        return null;
                    }
                }
                public const string Sdhop = "Sdhop";
                public const string PresenceAscenseurOui = "PresenceAscenseurOui";
                public const string PresenceAscenseurNon = "PresenceAscenseurNon";
                /// <summary>
                /// Heating and the parking area are Oui/Non pairs here, whereas Local has the
                /// single PresenceAireStat bookmark for its parking area.
                /// </summary>
                public const string PresenceChaufOui = "PresenceChaufOui";
                public const string PresenceChaufNon = "PresenceChaufNon";
                public const string PresenceAireStatOui = "PresenceAireStatOui";
                public const string PresenceAireStatNon = "PresenceAireStatNon";
                public const string NombreBatiments = "NombreBatiments";
                /// <summary>
                /// Counts of levels above and below ground, kept separate for the main and
                /// secondary buildings.
                /// </summary>
                public const string NbrNivElevBatPrinc = "NbrNivElevBatPrinc";
                public const string NbrNivSsBatPrinc = "NbrNivSsBatPrinc";
                public const string NbrNivElevBatSec = "NbrNivElevBatSec";
                public const string NbrNivSsBatSec = "NbrNivSsBatSec";
                public const string NombreLogements = "NombreLogements";
                public const string NombreLocauxActivite = "NombreLocauxActivite";
                public const string NombreParking = "NombreParking";
                public const string SurfaceBatieSol = "SurfaceBatieSol";    
            }
            
            #endregion
            
            #region Garage
            
            public struct Garage
            {
                public struct TypeGarage
                {
                    /// <summary>
                    /// Several of these names are exactly 20 characters long (for example
                    /// "TypGarEmplACielOuver"), so they must be copied as they stand and not
                    /// completed.
                    /// </summary>
                    public const string BoxFerme = "TypGarBoxFerme";
                    public const string EmplacementACielOuvert = "TypGarEmplACielOuver";
                    public const string EmplacementIndividuelPour2Roues = "TypGarEmplIndiv2Roue";
                    public const string ParkingCouvert = "TypGarParkingCouvert";
                    public const string Divers = "TypGarDivers";
                    
                    /// <summary>
                    /// Unlisted values return null.
                    /// </summary>
                    public static string GetSignetFromEnumTypeGarage(EnumTypeGarage enumTypeGarage)
                    {
                        switch(enumTypeGarage)
                        {
                            // Long enum names map to short bookmarks.
                            // BoxFermeDansUnParkingCollectifOuGarageIndividuel returns
                            // TypGarBoxFerme, and ParkingCouvertDansUnParkingCollectif returns
                            // TypGarParkingCouvert.
                            case EnumTypeGarage.BoxFermeDansUnParkingCollectifOuGarageIndividuel :
                                return BoxFerme;
                            // This member is the only case that returns Divers, so the
                            // TypGarDivers bookmark is marked for it alone.
                            case EnumTypeGarage.UnBatimentAUsageDeGarageSurUnTerrainNeDepassantPas500MCarre :
                                return Divers;
                            case EnumTypeGarage.EmplacementACielOuvert :
                                return EmplacementACielOuvert;
                            case EnumTypeGarage.EmplacementIndividuelPour2Roues :
                                return EmplacementIndividuelPour2Roues;
                            case EnumTypeGarage.ParkingCouvertDansUnParkingCollectif :
                                return ParkingCouvert;
                        }
                        return null;
                    }
                }
                
                /// <summary>
                /// NombrePlaces, Surface and Etage are bare words. No other struct in Signets
                /// defines Surface or Etage, and Local uses EtageLocalPrincipal for its floor.
                /// </summary>
                public const string NombrePlaces = "NombrePlaces";
                public const string Surface = "Surface";
                public const string Etage = "Etage";
                
            }
            #endregion
            
            #region Agricole 
            public struct Agricole
            {
                /// <summary>
                /// Every wood bookmark starts with TypeBois, so the generic wood entry becomes
                /// TypeBoisBois.
                /// </summary>
                public struct TypeBois
                {
                    public const string Peupliers = "TypeBoisPeupliers";
                    public const string Feuillus = "TypeBoisFeuillus";
                    public const string Resineux = "TypeBoisResineux";
                    public const string Futaies = "TypeBoisFutaies";
                    public const string Taillis = "TypeBoisTaillis";
                    public const string Bois = "TypeBoisBois";
                    public const string SolDeBois = "TypeBoisSolDeBois";
                    
                    /// <summary>
                    /// Takes the EnumTypeBois4_1 enum. Values outside its seven listed members
                    /// return null.
                    /// </summary>
                    public static string GetSignetFromEnumTypeBois(EnumTypeBois4_1 enumTypeBois)
                    {
                        switch(enumTypeBois)
                        {
                            case EnumTypeBois4_1.Bois :
                                return Bois;
                            case EnumTypeBois4_1.Feuillus :
                                return Feuillus;
                            case EnumTypeBois4_1.Futaies :
                                return Futaies;
                            case EnumTypeBois4_1.Peupliers :
                                return Peupliers;
                            case EnumTypeBois4_1.Resineux :
                                return Resineux;
                            case EnumTypeBois4_1.SolDeBois :
                                return SolDeBois;
                            case EnumTypeBois4_1.Taillis :
                                return Taillis;
                        }
                        return null;
                    }
                }
                
                public struct TypeTerres
                {
                    public const string Prairies = "TypeTerPrairies";
                    public const string Polyculture = "TypeTerPolyculture";
                    public const string Landes = "TypeTerLandes";
                    public const string Friches = "TypeTerFriches";
                    public const string Etang = "TypeTerEtang";
                    public const string Marais = "TypeTerMarais";
                    public const string Jacheres = "TypeTerJacheres";
                    public const string Inondables = "TypeTerInondables";
                    public const string Irrigables = "TypeTerIrrigables";
                    /// <summary>
                    /// PointsDeau keeps its lower-case eau in both the constant name and the
                    /// bookmark text.
                    /// </summary>
                    public const string PointsDeau = "TypeTerPointsDeau";
                    public const string Labourables = "TypeTerLabourables";
                    public const string Drainees = "TypeTerDrainees";
                    /// <summary>
                    /// Specialisation is shortened to TypeTerSpecial in the bookmark text. The
                    /// other twelve land types keep their full word after TypeTer.
                    /// </summary>
                    public const string Specialisation = "TypeTerSpecial";
                    
                    /// <summary>
                    /// Thirteen land types map one to one. Anything else returns null.
                    /// </summary>
                    public static string GetSignetFromEnumTypeTerres(EnumTypeTerres4_1 enumTypeTerres)
                    {
                        switch(enumTypeTerres)
                        {
                            case EnumTypeTerres4_1.Prairies :
                                return Prairies;
                            case EnumTypeTerres4_1.Polyculture :
                                return Polyculture;
                            case EnumTypeTerres4_1.Landes :
                                return Landes;
                            case EnumTypeTerres4_1.Friches :
                                return Friches;
                            case EnumTypeTerres4_1.Etang :
                                return Etang;
                            case EnumTypeTerres4_1.Marais :
                                return Marais;
                            case EnumTypeTerres4_1.Jacheres :
                                return Jacheres;
                            case EnumTypeTerres4_1.Inondables :
                                return Inondables;
                            case EnumTypeTerres4_1.Irrigables :
                                return Irrigables;
                            case EnumTypeTerres4_1.PointsDeau :
                                return PointsDeau;
                            case EnumTypeTerres4_1.Labourables :
                                return Labourables;
                            case EnumTypeTerres4_1.Drainees :
                                return Drainees;
                            case EnumTypeTerres4_1.Specialisation :
                                return Specialisation;
                        }
                        return null;  
                    }
                }
                
                public struct DroitsAProduire
                {
                    /// <summary>
                    /// All three production-right bookmarks start with Droits.
                    /// </summary>
                    public const string Betteraviers = "DroitsBetteraviers";
                    public const string Cerealiers = "DroitsCerealiers";
                    public const string Laitiers = "DroitsLaitiers";
                    
                    /// <summary>
                    /// Only three production rights have bookmarks. Other values return null.
                    /// </summary>
                    public static string GetSignetFromEnumDroitProduire(EnumDroitProduire enumDroitProduire)
                    {
                        switch(enumDroitProduire)
                        {
                            case EnumDroitProduire.Betteraviers :
                                return Betteraviers;
                            case EnumDroitProduire.Cerealiers :
                                return Cerealiers;
                            case EnumDroitProduire.Laitiers :
                                return Laitiers;
                        }
                        return null;
                    }
                }
                
                public struct TypeBienAgricole
                {
                    public const string BatimentSansTerre = "TypeBatimSansTerre"; 
                    /// <summary>
                    /// TypeBoisFutTail names the whole kind of property and is separate from the
                    /// TypeBois bookmarks of Agricole.TypeBois, which name individual wood types.
                    /// </summary>
                    public const string BoisFutaiesTaillis = "TypeBoisFutTail"; 
                    public const string Domaine = "TypeDomaine"; 
                    public const string GrandeProprieteAgricole = "TypeGrandePropAgri"; 
                    public const string TerresSansBatiment = "TypeTerresSansBat";
                    
                    /// <summary>
                    /// "TypeDomaine" and "TypeTerresSansBat" are shared with the Viticole lookup,
                    /// while the building and large-property bookmarks differ from it.
                    /// </summary>
                    public static string GetSignetFromEnumTypeBienAgricole(EnumTypeBienAgricole enumTypeBienAgricole)
                    {
                        switch(enumTypeBienAgricole)
                        {
                            case EnumTypeBienAgricole.BatimentSansTerre :
                                return BatimentSansTerre;
                            case EnumTypeBienAgricole.BoisFutaiesTaillis :
                                return BoisFutaiesTaillis;
                            // The agricultural enum spells this member DomaineTerresEtBatiments,
                            // with Et, while the wine-growing enum has DomaineTerresBatiments.
                            // Both return TypeDomaine.
                            case EnumTypeBienAgricole.DomaineTerresEtBatiments :
                                return Domaine;
                            case EnumTypeBienAgricole.GrandeProprieteAgricole  :
                                return GrandeProprieteAgricole;
                            case EnumTypeBienAgricole.TerresSansBatiment :
                                return TerresSansBatiment;
                        }
                        return null;
                    }
                }
                /// <summary>
                /// This yes/no pair belongs to Agricole and not to CommunAgricole, so it is reached
                /// as Signets.Agricole.PresenceTerresAgricolesOui and
                /// Signets.Agricole.PresenceTerresAgricolesNon.
                /// </summary>
                public const string PresenceTerresAgricolesOui = "PresenceTerAgriOui";
                public const string PresenceTerresAgricolesNon = "PresenceTerAgriNon";
            }
            #endregion
            
            #region Appartement
            
            public struct Appartement
            {
                public struct TypeAppartement
                {
                    /// <summary>
                    /// Four of these bookmarks are exactly 20 characters long:
                    /// TypeAppartAtelierArt, TypeAppartChambreSer, TypeAppartGrenierAme and
                    /// TypeAppartLogeGardie. Copy them as they stand.
                    /// </summary>
                    public const string Standard = "TypeAppartStandard";
                    public const string AtelierArtiste = "TypeAppartAtelierArt";
                    public const string ChambreService = "TypeAppartChambreSer";
                    public const string Studette = "TypeAppartStudette";
                    public const string Studio = "TypeAppartStudio";
                    public const string Duplex = "TypeAppartDuplex";
                    public const string Triplex = "TypeAppartTriplex";
                    public const string GrenierAmenage = "TypeAppartGrenierAme";
                    public const string LogeGardien = "TypeAppartLogeGardie";
                    public const string Loft = "TypeAppartLoft";
                    
                    /// <summary>
                    /// Ten apartment types map one to one. Other values return null.
                    /// </summary>
                    public static string GetSignetFromEnumTypeAppartement(EnumTypeAppartement enumTypeAppartement)
                    {
                        // Each case returns a different constant, so every listed member marks its
                        // own bookmark. The case order differs from the constant order, which does
                        // not change any result.
                        switch(enumTypeAppartement)
                        {
                            case EnumTypeAppartement.AS  :
                                return Standard;
                            case EnumTypeAppartement.AT :
                                return AtelierArtiste;
                            case EnumTypeAppartement.CH  :
                                return ChambreService;
                            case EnumTypeAppartement.DU :
                                return Duplex;
                            case EnumTypeAppartement.GR  :
                                return GrenierAmenage;
                            case EnumTypeAppartement.LG :
                                return LogeGardien;
                            case EnumTypeAppartement.LO :
                                return Loft;
                            case EnumTypeAppartement.ST  :
                                return Studio;
                            case EnumTypeAppartement.TR :
                                return Triplex;
                            case EnumTypeAppartement.SU :
                                return Studette;
                        }
                        return null;
                    }
                }
                /// <summary>
                /// "NombreNiveau" is the same bookmark string as Maison.NombreNiveau.
                /// </summary>
                public const string NombreNiveau = "NombreNiveau";
                public const string NombreChambreService = "NombreChambreService";
                /// <summary>
                /// Appartement has the NombreCaves bookmark, Maison the PresenceCaveOui and
                /// PresenceCaveNon pair, and Local the single PresenceCave, so each form names
                /// cellars with its own bookmark.
                /// </summary>
                public const string NombreCaves = "NombreCaves";
                /// <summary>
                /// PresenceLoggia is the only yes/no pair declared in Appartement.
                /// </summary>
                public const string PresenceLoggiaOui = "PresenceLoggiaOui";
                public const string PresenceLoggiaNon = "PresenceLoggiaNon";
            }
            
            #endregion
            
            #region Maison
            
            public struct Maison
            {
                public struct TypeMaison
                {
                    public const string Pavillon = "TypePavillon";
                    public const string Ferme = "TypeFerme";
                    public const string MaisonDeVille = "TypeMaisonDeVille";
                    public const string Chateau = "TypeChateau";
                    public const string Villa = "TypeVilla";
                    public const string Chalet = "TypeChalet";
                    public const string HotelParticulier = "TypeHotelParticulier";
                    public const string MaisonRurale = "TypeMaisonRurale";
                    public const string MaisonDeMaitre = "TypeMaisonDeMaitre";
                    public const string Divers = "TypeDivers";
                    
                    /// <summary>
                    /// All ten house constants are covered. Other values return null.
                    /// </summary>
                    public static string GetSignetFromEnumTypeMaison(EnumTypeMaison enumTypeMaison)
                    {
                        switch(enumTypeMaison)
                        {
                            case EnumTypeMaison.Pavillon :
                                return Pavillon;
                            // The case names differ from the bookmark names:
                            // DiversTourMoulinAncienneGare returns TypeDivers, and GrandePropriete
                            // returns TypeChateau. No enum member named Chateau appears in this
                            // switch.
                            case EnumTypeMaison.DiversTourMoulinAncienneGare :
                                return Divers;
                            case EnumTypeMaison.Chalet  :
                                return Chalet;
                            case EnumTypeMaison.Ferme  :
                                return Ferme;
                            case EnumTypeMaison.GrandePropriete  :
                                return Chateau;
                            case EnumTypeMaison.HotelParticulier  :
                                return HotelParticulier;
                            case EnumTypeMaison.MaisonDeMaitre  :
                                return MaisonDeMaitre;
                            case EnumTypeMaison.MaisonDeVille  :
                                return MaisonDeVille;
                            case EnumTypeMaison.MaisonRurale  :
                                return MaisonRurale;
                            
                            case EnumTypeMaison.Villa  :
                                return Villa;
                        }
                        return null;
                    }
                }
                public const string NombreNiveau = "NombreNiveau";
                /// <summary>
                /// Unlike most pairs, these bookmarks have no "Presence" prefix.
                /// </summary>
                public const string PresenceDependanceOui = "DependanceOui";
                public const string PresenceDependanceNon = "DependanceNon";
                /// <summary>
                /// The bookmark text is the short NbDependance.
                /// </summary>
                public const string NombreBatimentsOuDependances = "NbDependance";
                public const string PresenceSousSolOui = "PresenceSousSolOui";
                public const string PresenceSousSolNon = "PresenceSousSolNon";
                public const string PresenceCaveOui = "PresenceCaveOui";
                public const string PresenceCaveNon = "PresenceCaveNon";
                public const string PresenceTennisOui = "PresenceTennisOui";
                public const string PresenceTennisNon = "PresenceTennisNon";
                public const string PresenceEtangOui = "PresenceEtangOui";
                public const string PresenceEtangNon = "PresenceEtangNon";
                public const string PresenceAnneauOui = "PresenceAnneauOui";
                public const string PresenceAnneauNon = "PresenceAnneauNon";
                /// <summary>
                /// Orientation is a single bookmark rather than an Oui/Non pair.
                /// </summary>
                public const string Orientation = "Orientation";
            }
            #endregion
            
            #region Commun Agricole Viticole
            
            /// <summary>
            /// Used by both the agricultural and the wine-growing forms, which share these bookmark
            /// names.
            /// </summary>
            public struct CommunAgricole
            {
                /// <summary>
                /// Each pair follows the Oui/Non pattern with a shortened stem, such as
                /// BatPourHabit for the habitation building and BatPourExploit for the working
                /// building.
                /// </summary>
                public const string BatimentPourHabitationOui = "BatPourHabitOui";
                public const string BatimentPourHabitationNon = "BatPourHabitNon";
                public const string BatimentPourExploitationOui = "BatPourExploitOui";
                public const string BatimentPourExploitationNon = "BatPourExploitNon";
                public const string SurfaceParcellesBaties = "SurfParcellesBaties";
                /// <summary>
                /// SurfaceTerresAgricol is exactly 20 characters long and stops before the final e.
                /// Copy it as it stands.
                /// </summary>
                public const string SurfaceTerresAgricoles = "SurfaceTerresAgricol";
                public const string PresenceBoisOui = "PresenceBoisOui";
                public const string PresenceBoisNon = "PresenceBoisNon";
                public const string SurfaceTotalBois = "SurfaceTotalBois";
            }
            #endregion
            
            #region Lot
            public struct Lots
            {
                /// <summary>
                /// Lots holds this one bookmark, reached as Helper.Signets.Lots.NumerosLot.
                /// </summary>
                public const string NumerosLot = "NumerosLot";
            }
            #endregion
        }
        
        /// <summary>
        /// Keys are the field names of the template paths, so callers can look up a template by a
        /// name string. Dictionary.Add throws on a duplicate key, which would make the Helper type
        /// fail to initialise. Each key must therefore appear only once below.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<string, string> Formulaires = new Dictionary<string, string>();
        
        /// <summary>
        /// Static field initialisers run in textual order before this body, so every path field and
        /// the Formulaires dictionary are already set when the entries are added. The dictionary is
        /// filled once per AppDomain and is never cleared here.
        /// </summary>
        static Helper()
        {
            // The keys are string literals, so renaming a path field leaves its key unchanged.
            // Worked case: Formulaires["FormulaireDescriptifMaison"] returns the same path as the
            // FormulaireDescriptifMaison field.
            Formulaires.Add("FormulaireDescriptifAgricole", FormulaireDescriptifAgricole);
            Formulaires.Add("FormulaireDescriptifAppartement", FormulaireDescriptifAppartement);
            Formulaires.Add("FormulaireDescriptifGarage", FormulaireDescriptifGarage);
            Formulaires.Add("FormulaireDescriptifImmeuble", FormulaireDescriptifImmeuble);
            Formulaires.Add("FormulaireDescriptifLocalActivite", FormulaireDescriptifLocalActivite);
            // Lookups use the default string comparer, which is ordinal and case-sensitive, so a
            // key written in lower case is not found. The indexer then throws
            // KeyNotFoundException, while TryGetValue returns false.
            Formulaires.Add("FormulaireDescriptifMaison", FormulaireDescriptifMaison);
            Formulaires.Add("FormulaireDescriptifTerrain", FormulaireDescriptifTerrain);
            Formulaires.Add("FormulaireDescriptifViticole", FormulaireDescriptifViticole);
            
            // Eight description forms and three questionnaires make eleven entries. The field is
            // readonly only as a reference: code in the assembly can still add or remove entries,
            // and every caller sees the change.
            Formulaires.Add("QuestionnaireAcquereur", QuestionnaireAcquereur);
            Formulaires.Add("QuestionnaireVendeurMaison", QuestionnaireVendeurMaison);
            Formulaires.Add("QuestionnaireVendeurAppartement", QuestionnaireVendeurAppartement);
        }
    }
}
