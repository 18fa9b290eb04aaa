namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    /// <summary>
    /// Per-fraction inputs. The numbers in the comments below are the field codes the values come
    /// from; they are not line numbers of the form.
    /// </summary>
    public class FractionArguments2048
    {
        //20	Prix de cession - Ligne 02
        public Arguments.PrixCession PrixCession { get; set; }

        //21	Charges afférentes à la cession supportées par l'acquéreur au-delà de celles à la charge du cédant
        public Arguments.ChargesCessionAcquereur ChargesCessionAcquereur { get; set; }

        //22	Frais de cession à la charge du cédant
        public Arguments.FraisCessionVendeur FraisCessionVendeur { get; set; }

        //23	Prix d'acquisition - ligne Prix d'acquisition
        public Arguments.PrixAcquisition PrixAcquisition { get; set; }

        //24	Charges  - ligne Charges
        public Arguments.ChargesAcquisition ChargesAcquisition { get; set; }

        //25	Frais d'acquisition à titre gratuit - ligne gratuit
        public Arguments.FraisAcquisitionATitreGratuit FraisAcquisitionATitreGratuit { get; set; }
        
        //26	Frais d'acquisition à titre onéreux - ligne onéreux
        public Arguments.FraisAcquisitionATitreOnereux FraisAcquisitionATitreOnereux { get; set; }
        
        //27	Dépenses de construction
        public Arguments.DepensesConstruction DepensesConstruction { get; set; }
        
        //28	Frais de voirie
        public Arguments.FraisVoirie FraisVoirie { get; set; }
        
        //29  Nombre d'années de détention au-delà de la 5ème année
        public Arguments.NombreAnneesDetentionApresLa5emeAnnee NombreAnneesDetentionApresLa5emeAnnee { get; set; }
        
        //30
        public Arguments.ExonerationPlusValue ExonerationPlusValue { get; set; }

        //31  Nombre d'années de détention au-delà de la 5ème année - prélèvements sociaux
        public Arguments.NombreAnneesDetentionApresLa5emeAnneePS NombreAnneesDetentionApresLa5emeAnneePS { get; set; }
        
        //32
        public Arguments.ExonerationPlusValuePS ExonerationPlusValuePS { get; set; }
    }
}
