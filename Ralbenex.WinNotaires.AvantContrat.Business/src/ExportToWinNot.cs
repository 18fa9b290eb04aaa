/*
 * Copies the designation of the before-contract record, either an apartment or a house depending
 * on its property type, onto a Perval object. Shared dwelling fields, the energy and climate
 * labels and the construction year and period go through three private helpers. The switch on the
 * Perval type then adds the fields that only apartments or only houses carry. Each helper returns
 * without writing when its target is null, so a details object that does not implement the
 * expected interface is left untouched.
 */
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Business.Perval;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
    public class ExportToWinNot
    {
        /// <summary>
        /// Does nothing when p is null, or when the designation has no house or apartment for the
        /// chosen type (for example a type still undetermined).
        /// </summary>
        public static void ToPervalObject(AvantContratController acc, IPervalObject p)
        {
            if (p == null)
                return;
            // The cast to object is needed because the two branches have different types; without
            // it the conditional would not compile.
            if (((acc.AvantContratBusiness.Designation.TypeBien == EnumTypeLogement.AP) ? (object)acc.AvantContratBusiness.Designation.Appartement : acc.AvantContratBusiness.Designation.Maison) == null)
                return;

            // Both lookups repeat the type test, so logement and construction always come from the
            // same apartment or house that passed the null check above.
            Logement logement = (acc.AvantContratBusiness.Designation.TypeBien == EnumTypeLogement.AP) ? acc.AvantContratBusiness.Designation.Appartement.Logement : acc.AvantContratBusiness.Designation.Maison.Logement;
            Construction construction = (acc.AvantContratBusiness.Designation.TypeBien == EnumTypeLogement.AP) ? acc.AvantContratBusiness.Designation.Appartement.Construction : acc.AvantContratBusiness.Designation.Maison.Construction;
            // The `as` casts yield null when the active details object does not implement the
            // interface, and the helpers then skip their writes.
            ToLogementPerval(logement, p.DetailsPerval.ActiveObject as ILogement);
            ToEtiquetteIPervalObject(logement, p);
            ToIConstructionPerval(construction, p.DetailsPerval.ActiveObject as IConstruction);

            switch (p.TypeBienPerval)
            {
                case EnumTypeBienPerval.AppartementIndividuel:
                    ZalsaRen.WinNotaires.Business.Perval.Appartement apparYellow = p.DetailsPerval.ActiveObject as ZalsaRen.WinNotaires.Business.Perval.Appartement;
                    // The designation's apartment is checked again here because the Perval type
                    // drives this switch, while the designation's own type drove the lookups
                    // above; the two can differ.
                    if (apparYellow == null || acc.AvantContratBusiness.Designation.Appartement == null)
                        return;

                    apparYellow.NombreNiveau = acc.AvantContratBusiness.Designation.Appartement.Etage;
                    apparYellow.PresenceAscenseur = acc.AvantContratBusiness.Designation.Appartement.Ascenceur;
                    // The room count is written only when it is not 99; ImportFromWinNot sets 99
                    // when the imported apartment type is DU.
                    if (acc.AvantContratBusiness.Designation.Appartement.Logement.NombrePieces != 99) apparYellow.NombrePiecesPrincipales = acc.AvantContratBusiness.Designation.Appartement.Logement.NombrePieces;

                    apparYellow.TypeAppartement = acc.AvantContratBusiness.Designation.Appartement.TypeAppartement;
                    break;
                case EnumTypeBienPerval.MaisonIndividuelle:
                    ZalsaRen.WinNotaires.Business.Perval.Maison maisonYellow = p.DetailsPerval.ActiveObject as ZalsaRen.WinNotaires.Business.Perval.Maison;
                    if (maisonYellow == null || acc.AvantContratBusiness.Designation.Maison == null)
                        return;

                    maisonYellow.NombreNiveau = acc.AvantContratBusiness.Designation.Maison.NombreNiveau;
                    maisonYellow.TypeMaison = acc.AvantContratBusiness.Designation.Maison.TypeMaison;

                    break;
            }
        }

        private static void ToLogementPerval(Logement logement, ILogement ilog)
        {
            // Returns when the details object is not an ILogement, leaving all its fields as they
            // were.
            if (ilog == null)
                return;

            ilog.NombrePiecesPrincipales = logement.NombrePieces;
            ilog.SurfaceHabitable = logement.SurfaceHabitable;
            ilog.IsNombreSdbInconnu = logement.IsNbSalleDeBainInconnu;
            ilog.NombreSdb = logement.NombreSalleDeBainsInt;
            ilog.NombreParking = logement.NombreParkingsInt;
            ilog.IsNombreParkingInconnu = logement.IsNbParkingsInconnu;
            // Usage is converted between the two enum families by PervalEnumTools rather than
            // cast, because the types differ.
            ilog.Usage = PervalEnumTools.GetPervalTypeUsageAppartMaisonFromEnumUsageLogement(logement.Usage);
        }

        private static void ToIConstructionPerval(Construction consTac, IConstruction consPerval)
        {
            // Only the year and the period are exported; no other construction field is written.
            if (consPerval == null)
                return;

            consPerval.AnneeConstruction = consTac.Annee;
            consPerval.EpoqueConstruction = consTac.Epoque;
        }

        private static void ToEtiquetteIPervalObject(Logement logTac, IPervalObject pervObj)
        {
            // Unlike the other helpers, the labels are written on the Perval object itself and not
            // on its active details object.
            if (pervObj == null)
                return;

            pervObj.EtiquetteClimat = logTac.EtiquetteClimat;
            pervObj.EtiquetteEnergie = logTac.EtiquetteEnergie;
        }
    }
}
