/*
 * Serves the XSD files embedded in this assembly as strings, with one static property per schema
 * grouped by set. Every property calls SchemaResources.Get with its set and name; Get builds the
 * manifest resource name, opens that resource and returns its whole text. Nothing is cached, so
 * each read opens and decodes the resource again and returns a new string. A schema that was not
 * embedded under exactly that name surfaces only when its property is read, as a
 * FileNotFoundException.
 */
using System.IO;

namespace Ralbenex.WinNotaires.Teleactes.Common.XML
{
    /// <summary>
    /// Reads the XML schemas shipped with this library (src/Schemas/&lt;set&gt;/&lt;name&gt;.xsd, embedded).
    /// </summary>
    internal static class SchemaResources
    {
        /// <summary>
        /// Resource names are joined with dots and matched case-sensitively. Set "Schemas2009" and
        /// name "flux_v2009" give
        /// "Ralbenex.WinNotaires.Teleactes.Common.Schemas.Schemas2009.flux_v2009.xsd". Both
        /// arguments go in unchanged, so their case must match the embedded file exactly.
        /// </summary>
        internal static string Get(string set, string name)
        {
            string resource = "Ralbenex.WinNotaires.Teleactes.Common.Schemas." + set + "." + name + ".xsd";
            using (Stream stream = typeof(SchemaResources).Assembly.GetManifestResourceStream(resource))
            {
                // GetManifestResourceStream returns null rather than throwing when no resource has
                // that name. The exception turns that into a message naming set/name.xsd and
                // carries the full resource name as its FileName.
                if (stream == null)
                    throw new FileNotFoundException("Schéma absent de la bibliothèque : " + set + "/" + name + ".xsd", resource);
                // StreamReader's defaults read UTF-8 and honour a byte order mark, so the text
                // comes back without one. The using blocks close the reader and the resource
                // stream even if reading fails.
                using (var reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }
    }

    /// <summary>The schemas of the Schemas2007 set.</summary>
    public static class Schemas2007
    {
        /// <summary>
        /// Each read opens the resource anew, so reading XAdES twice decodes the file twice and
        /// yields two equal but separate strings.
        /// </summary>
        public static string XAdES { get { return SchemaResources.Get("Schemas2007", "XAdES"); } }
        public static string ar_inexploit_v2007 { get { return SchemaResources.Get("Schemas2007", "ar_inexploit_v2007"); } }
        public static string ar_integration_v2007 { get { return SchemaResources.Get("Schemas2007", "ar_integration_v2007"); } }
        public static string cdcnet { get { return SchemaResources.Get("Schemas2007", "cdcnet"); } }
        public static string composants_generiques_v2007 { get { return SchemaResources.Get("Schemas2007", "composants_generiques_v2007"); } }
        /// <summary>
        /// Resolves to ...Schemas.Schemas2007.flux_v2007.xsd. The lookup uses only the string
        /// passed to Get, so renaming the property leaves the file it reads unchanged, while
        /// changing the string points it at another file.
        /// </summary>
        public static string flux_v2007 { get { return SchemaResources.Get("Schemas2007", "flux_v2007"); } }
        public static string label_v2007 { get { return SchemaResources.Get("Schemas2007", "label_v2007"); } }
        public static string mention_en_marge_v2007 { get { return SchemaResources.Get("Schemas2007", "mention_en_marge_v2007"); } }
        public static string mention_publication_v2007 { get { return SchemaResources.Get("Schemas2007", "mention_publication_v2007"); } }
        public static string mention_refus_v2007 { get { return SchemaResources.Get("Schemas2007", "mention_refus_v2007"); } }
        public static string prorogation_v2007 { get { return SchemaResources.Get("Schemas2007", "prorogation_v2007"); } }
        public static string pvi_taxation_v2007 { get { return SchemaResources.Get("Schemas2007", "pvi_taxation_v2007"); } }
        public static string pvi_v2007 { get { return SchemaResources.Get("Schemas2007", "pvi_v2007"); } }
        public static string requisition_acceptation_v2007 { get { return SchemaResources.Get("Schemas2007", "requisition_acceptation_v2007"); } }
        public static string requisition_refus_v2007 { get { return SchemaResources.Get("Schemas2007", "requisition_refus_v2007"); } }
        public static string requisition_v2007 { get { return SchemaResources.Get("Schemas2007", "requisition_v2007"); } }
        public static string teleactes_v2007 { get { return SchemaResources.Get("Schemas2007", "teleactes_v2007"); } }
        /// <summary>
        /// Schemas2007 and Schemas2008 each hold their own XAdES and xmldsig_for_xades; the set
        /// argument keeps the same-named files apart.
        /// </summary>
        public static string xmldsig_for_xades { get { return SchemaResources.Get("Schemas2007", "xmldsig_for_xades"); } }
    }

    /// <summary>The schemas of the Schemas2008 set.</summary>
    public static class Schemas2008
    {
        /// <summary>
        /// The set name picks the folder, so this XAdES reads ...Schemas.Schemas2008.XAdES.xsd and
        /// not the 2007 file of the same name.
        /// </summary>
        public static string XAdES { get { return SchemaResources.Get("Schemas2008", "XAdES"); } }
        public static string ar_inexploit_v2008L { get { return SchemaResources.Get("Schemas2008", "ar_inexploit_v2008L"); } }
        public static string ar_integration_v2008L { get { return SchemaResources.Get("Schemas2008", "ar_integration_v2008L"); } }
        public static string cdcnet { get { return SchemaResources.Get("Schemas2008", "cdcnet"); } }
        /// <summary>
        /// Case varies within this set: "composants_generiques_v2008l" and "teleactes_v2008l" end
        /// in a lower-case l while the other names end in "L", and the lookup must match each one
        /// as written.
        /// </summary>
        public static string composants_generiques_v2008l { get { return SchemaResources.Get("Schemas2008", "composants_generiques_v2008l"); } }
        public static string flux_v2008L { get { return SchemaResources.Get("Schemas2008", "flux_v2008L"); } }
        /// <summary>
        /// imm_2048 also exists in Schemas2009, and each property reads its own set's file.
        /// </summary>
        public static string imm_2048 { get { return SchemaResources.Get("Schemas2008", "imm_2048"); } }
        public static string impots_taxes_2048_imm_v2008L { get { return SchemaResources.Get("Schemas2008", "impots_taxes_2048_imm_v2008L"); } }
        public static string instance_rejet_v2008L { get { return SchemaResources.Get("Schemas2008", "instance_rejet_v2008L"); } }
        public static string label_v2008L { get { return SchemaResources.Get("Schemas2008", "label_v2008L"); } }
        public static string mention_en_marge_v2008L { get { return SchemaResources.Get("Schemas2008", "mention_en_marge_v2008L"); } }
        public static string mention_publication_v2008L { get { return SchemaResources.Get("Schemas2008", "mention_publication_v2008L"); } }
        public static string mention_refus_v2008L { get { return SchemaResources.Get("Schemas2008", "mention_refus_v2008L"); } }
        public static string perval_bien_2008_acte_vente { get { return SchemaResources.Get("Schemas2008", "perval_bien_2008_acte_vente"); } }
        public static string perval_bien_2008_composants { get { return SchemaResources.Get("Schemas2008", "perval_bien_2008_composants"); } }
        public static string perval_bien_2008_descriptif { get { return SchemaResources.Get("Schemas2008", "perval_bien_2008_descriptif"); } }
        public static string perval_bien_2008_drc_integration { get { return SchemaResources.Get("Schemas2008", "perval_bien_2008_drc_integration"); } }
        public static string prorogation_v2008L { get { return SchemaResources.Get("Schemas2008", "prorogation_v2008L"); } }
        public static string pvi_tfctc_v2008L { get { return SchemaResources.Get("Schemas2008", "pvi_tfctc_v2008L"); } }
        public static string requisition_acceptation_v2008L { get { return SchemaResources.Get("Schemas2008", "requisition_acceptation_v2008L"); } }
        public static string requisition_refus_v2008L { get { return SchemaResources.Get("Schemas2008", "requisition_refus_v2008L"); } }
        public static string requisition_v2008L { get { return SchemaResources.Get("Schemas2008", "requisition_v2008L"); } }
        public static string teleactes_v2008l { get { return SchemaResources.Get("Schemas2008", "teleactes_v2008l"); } }
        public static string xmldsig_for_xades { get { return SchemaResources.Get("Schemas2008", "xmldsig_for_xades"); } }
    }

    /// <summary>The schemas of the Schemas2009 set.</summary>
    public static class Schemas2009
    {
        /// <summary>
        /// This set has no XAdES entry and offers xmldsig_core_schema rather than
        /// xmldsig_for_xades, so callers moving between sets must pick the matching property.
        /// </summary>
        public static string ar_inexploit_v2009 { get { return SchemaResources.Get("Schemas2009", "ar_inexploit_v2009"); } }
        public static string ar_integration_v2009 { get { return SchemaResources.Get("Schemas2009", "ar_integration_v2009"); } }
        /// <summary>
        /// "cdcnetV4" keeps its upper-case V, unlike the plain "cdcnet" of the 2007 and 2008 sets.
        /// </summary>
        public static string cdcnetV4 { get { return SchemaResources.Get("Schemas2009", "cdcnetV4"); } }
        public static string composants_generiques_v2009 { get { return SchemaResources.Get("Schemas2009", "composants_generiques_v2009"); } }
        public static string demandedoc_v2009 { get { return SchemaResources.Get("Schemas2009", "demandedoc_v2009"); } }
        public static string facture_dematerialisee_v2009 { get { return SchemaResources.Get("Schemas2009", "facture_dematerialisee_v2009"); } }
        public static string flux_v2009 { get { return SchemaResources.Get("Schemas2009", "flux_v2009"); } }
        public static string imm_2048 { get { return SchemaResources.Get("Schemas2009", "imm_2048"); } }
        public static string impots_taxes_2048_imm_v2009 { get { return SchemaResources.Get("Schemas2009", "impots_taxes_2048_imm_v2009"); } }
        public static string instance_rejet_v2009 { get { return SchemaResources.Get("Schemas2009", "instance_rejet_v2009"); } }
        public static string label_v2009 { get { return SchemaResources.Get("Schemas2009", "label_v2009"); } }
        public static string mention_en_marge_v2009 { get { return SchemaResources.Get("Schemas2009", "mention_en_marge_v2009"); } }
        public static string mention_publication_v2009 { get { return SchemaResources.Get("Schemas2009", "mention_publication_v2009"); } }
        public static string mention_refus_v2009 { get { return SchemaResources.Get("Schemas2009", "mention_refus_v2009"); } }
        public static string prorogation_v2009 { get { return SchemaResources.Get("Schemas2009", "prorogation_v2009"); } }
        public static string pvi_tfctc_v2009 { get { return SchemaResources.Get("Schemas2009", "pvi_tfctc_v2009"); } }
        public static string requisition_acceptation_v2009 { get { return SchemaResources.Get("Schemas2009", "requisition_acceptation_v2009"); } }
        public static string requisition_adm_v2009 { get { return SchemaResources.Get("Schemas2009", "requisition_adm_v2009"); } }
        public static string requisition_refus_v2009 { get { return SchemaResources.Get("Schemas2009", "requisition_refus_v2009"); } }
        public static string requisition_v2009 { get { return SchemaResources.Get("Schemas2009", "requisition_v2009"); } }
        public static string teleactes_v2009 { get { return SchemaResources.Get("Schemas2009", "teleactes_v2009"); } }
        public static string xmldsig_core_schema { get { return SchemaResources.Get("Schemas2009", "xmldsig_core_schema"); } }
    }

    /// <summary>The schemas of the Schemas2010 set.</summary>
    public static class Schemas2010
    {
        /// <summary>
        /// Only three schemas. enumerations_PervalBien here and in SchemasPerval share a name but
        /// read different files, because the set differs.
        /// </summary>
        public static string avantcontrat_PervalBien { get { return SchemaResources.Get("Schemas2010", "avantcontrat_PervalBien"); } }
        public static string enumerations_PervalBien { get { return SchemaResources.Get("Schemas2010", "enumerations_PervalBien"); } }
        public static string types_PervalBien { get { return SchemaResources.Get("Schemas2010", "types_PervalBien"); } }
    }

    /// <summary>The schemas of the SchemasCasierJudiciairelV1 set.</summary>
    public static class SchemasCasierJudiciairelV1
    {
        /// <summary>
        /// Upper-case names pass through unchanged, so this reads
        /// ...Schemas.SchemasCasierJudiciairelV1.CJN_COMMUN.xsd, with the set string exactly as the
        /// class is named.
        /// </summary>
        public static string CJN_COMMUN { get { return SchemaResources.Get("SchemasCasierJudiciairelV1", "CJN_COMMUN"); } }
        public static string CJN_DEMANDE_B2 { get { return SchemaResources.Get("SchemasCasierJudiciairelV1", "CJN_DEMANDE_B2"); } }
        public static string CJN_INFOS_DEMANDE { get { return SchemaResources.Get("SchemasCasierJudiciairelV1", "CJN_INFOS_DEMANDE"); } }
        public static string CJN_REJET_B2_FONCTIONNEL { get { return SchemaResources.Get("SchemasCasierJudiciairelV1", "CJN_REJET_B2_FONCTIONNEL"); } }
        public static string CJN_REJET_B2_TECHNIQUE { get { return SchemaResources.Get("SchemasCasierJudiciairelV1", "CJN_REJET_B2_TECHNIQUE"); } }
        public static string CJN_REPONSE_B2_AUCUNE_CONDAMNATION { get { return SchemaResources.Get("SchemasCasierJudiciairelV1", "CJN_REPONSE_B2_AUCUNE_CONDAMNATION"); } }
        public static string CJN_REPONSE_B2_COURRIER_CONDAMNATION { get { return SchemaResources.Get("SchemasCasierJudiciairelV1", "CJN_REPONSE_B2_COURRIER_CONDAMNATION"); } }
        public static string CJN_TECH_MAJ_ETAT_DEMANDE_B2 { get { return SchemaResources.Get("SchemasCasierJudiciairelV1", "CJN_TECH_MAJ_ETAT_DEMANDE_B2"); } }
    }

    /// <summary>The schemas of the SchemasEtatCivilV1 set.</summary>
    public static class SchemasEtatCivilV1
    {
        public static string XAdES { get { return SchemaResources.Get("SchemasEtatCivilV1", "XAdES"); } }
        /// <summary>
        /// Most names in this set appear with both the 0_4a and 0_5a suffixes. They are separate
        /// files, and the caller picks a version by choosing the property.
        /// </summary>
        public static string comedec_commun_0_4a { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_commun_0_4a"); } }
        public static string comedec_commun_0_5a { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_commun_0_5a"); } }
        public static string comedec_demande_0_4a { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_demande_0_4a"); } }
        /// <summary>
        /// The 0_5a request schema carries an extra "_notaires" suffix, which the lookup must
        /// include.
        /// </summary>
        public static string comedec_demande_0_5a_notaires { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_demande_0_5a_notaires"); } }
        public static string comedec_enveloppeDemande_0_4a { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_enveloppeDemande_0_4a"); } }
        public static string comedec_enveloppeDemande_0_5a { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_enveloppeDemande_0_5a"); } }
        public static string comedec_enveloppeReponse_0_4a { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_enveloppeReponse_0_4a"); } }
        public static string comedec_enveloppeReponse_0_5a { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_enveloppeReponse_0_5a"); } }
        public static string comedec_listeReferenceDemande_0_4a { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_listeReferenceDemande_0_4a"); } }
        public static string comedec_listeReferenceDemande_0_5a { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_listeReferenceDemande_0_5a"); } }
        public static string comedec_reponse_0_4a { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_reponse_0_4a"); } }
        public static string comedec_reponse_0_5a { get { return SchemaResources.Get("SchemasEtatCivilV1", "comedec_reponse_0_5a"); } }
        public static string xmldsig_for_xades { get { return SchemaResources.Get("SchemasEtatCivilV1", "xmldsig_for_xades"); } }
    }

    /// <summary>The schemas of the SchemasPerval set.</summary>
    public static class SchemasPerval
    {
        /// <summary>
        /// The Perval names mix camel case and underscores, and each must match the embedded file
        /// name character for character.
        /// </summary>
        public static string acteLitteral_PervalBien { get { return SchemaResources.Get("SchemasPerval", "acteLitteral_PervalBien"); } }
        public static string acte_PervalBien { get { return SchemaResources.Get("SchemasPerval", "acte_PervalBien"); } }
        public static string actesTypes_PervalBien { get { return SchemaResources.Get("SchemasPerval", "actesTypes_PervalBien"); } }
        public static string enumerations_PervalBien { get { return SchemaResources.Get("SchemasPerval", "enumerations_PervalBien"); } }
        public static string simpleTypes_PervalBien { get { return SchemaResources.Get("SchemasPerval", "simpleTypes_PervalBien"); } }
    }

    /// <summary>The schemas of the SchemasTopad set.</summary>
    public static class SchemasTopad
    {
        public static string Topad_communes { get { return SchemaResources.Get("SchemasTopad", "Topad_communes"); } }
        public static string Topad_pays { get { return SchemaResources.Get("SchemasTopad", "Topad_pays"); } }
        /// <summary>
        /// Like every property in these classes, Topad_services throws FileNotFoundException when
        /// read if its file was not embedded under SchemasTopad.
        /// </summary>
        public static string Topad_services { get { return SchemaResources.Get("SchemasTopad", "Topad_services"); } }
    }

}
