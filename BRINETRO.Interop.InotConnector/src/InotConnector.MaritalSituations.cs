/*
 * Turns one marital-link entry of a person into the norm02 marital-situation record that matches
 * the state in its history record. The dynamic entry's h and pp members are cast to the history
 * record and the spouse. The spouse is mapped once and shared by the variants that carry it. Two
 * local helpers turn the history's date and places into day-precision dates and commune names. A
 * missing history record, or a state with no case, falls to a bare record of type Item5.
 */
using System.Linq;
using BRINETRO.Interop.Domain.norm02;
using VelveRel.Inot;
using VelveRel.Inot.BusinessEntities;
using VelveRel.Inot.Domain.Auto;

namespace BRINETRO.Interop.InotConnector
{
    // Helpers of the person and document mappings.
    public partial class InotConnector
    {
        /// <summary>The spouse of a marital link: the person at its other end.</summary>
        private static long LinkDetailToConjointId(LinkDetail link) => link.linkedTo;

        /// <summary>A document found under an object (a person here), with the uri that downloads it from that object.</summary>
        private DocumentSimpleType DocToLra(DocumentDetail document, DocumentDetail parent)
            => MapPieceToDocumentInterop(document, "personne", parent?.OBJID ?? document.OBJID);

        /// <summary>
        /// One marital situation of a person from a marital link: l the link, h its history record
        /// (Historique_marital, may be null) and pp the spouse.
        /// </summary>
        private SituationMatrimonialeType MapSituationMatrimoniale(dynamic entry)
        {
            // Explicit casts turn the dynamic members into typed locals, so everything after binds
            // statically; h may be null and is then handled by the switch.
            var h = (Historique_marital)entry.h;
            var spouse = (Personne_physique)entry.pp;
            // Mapped before the switch so the married, widowed and PACS variants share one spouse
            // mapping; a missing spouse leaves conjoint null in them.
            var conjoint = spouse == null ? null : MapConjointToLienInterop(spouse);
            // A null date gives a null field rather than a day-precision date.
            DateAvecPrecisionType Date(System.DateTime? d) => d.HasValue ? new DateAvecPrecisionType { precision = EnumPrecisionDate.Jour, Value = d.Value } : null;
            // No place or an empty city name gives null; otherwise the name comes from
            // _cog.CommuneNomOfficiel with the city name and zip.
            string Localite(VelveRel.Inot.InotConfiguration.ZipEntry z) => z == null || string.IsNullOrEmpty(z.CityName) ? null : _cog.CommuneNomOfficiel(z.CityName, z.CityZip);
            // h?. sends a null history record to default, so the cases below may read h without a
            // null check.
            switch (h?.Etat_marital)
            {
                // Both states give the married record; only Separee_de_corps sets divorceEnCours
                // to Item0. The contract counts as present (Item0) when an old contract date or a
                // current notary name is set, else Item2; no regime gives inconnu.
                case Historique_marital.Etat_marital_WEMAEnum.mariee:
                case Historique_marital.Etat_marital_WEMAEnum.Separee_de_corps:
                    return new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeMarie
                    {
                        type = EnumSituationMatrimoniale.Item0,
                        conjoint = conjoint,
                        dateMariage = Date(h.Date),
                        localiteMariage = Localite(h.Lieu),
                        regimeMatrimonial = h.Regime.HasValue ? MapRegimeToInterop(h) : EnumRegimeMatrimonial.inconnu,
                        divorceEnCours = h.Etat_marital == Historique_marital.Etat_marital_WEMAEnum.Separee_de_corps ? EnumOuiNon.Item0 : EnumOuiNon.Item1,
                        contratMariage = h.Date_ancien_contrat.HasValue || !string.IsNullOrEmpty(h.Nom_notaire_Contrat_actuel) ? EnumOuiNon.Item0 : EnumOuiNon.Item2,
                    };
                // A divorce carries no spouse; the place is set only when Localite finds a name
                // for Lieu_TGI, which it is then asked for a second time.
                case Historique_marital.Etat_marital_WEMAEnum.divorcee:
                    return new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorce
                    {
                        type = EnumSituationMatrimoniale.Item1,
                        dateDivorce = Date(h.Date),
                        lieuDivorce = Localite(h.Lieu_TGI) == null ? null : new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeDivorceLieuDivorce { detailLieuDivorce = Localite(h.Lieu_TGI) },
                    };
                case Historique_marital.Etat_marital_WEMAEnum.veufveuve:
                    return new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialeVeuvage
                    {
                        type = EnumSituationMatrimoniale.Item4,
                        conjoint = conjoint,
                    };
                // A PACS takes its place from Lieu, with the same null rule as the divorce place.
                case Historique_marital.Etat_marital_WEMAEnum.pacse:
                    return new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacs
                    {
                        type = EnumSituationMatrimoniale.Item2,
                        conjoint = conjoint,
                        datePacs = Date(h.Date),
                        lieu = Localite(h.Lieu) == null ? null : new PersonnePhysiqueTypeSituationsMatrimonialesSituationMatrimonialePacsLieu { detailLieuPacs = Localite(h.Lieu) },
                    };
                // Covers a null h and every state without a case.
                default:
                    return new SituationMatrimonialeType { type = EnumSituationMatrimoniale.Item5 };
            }
        }
    }
}
