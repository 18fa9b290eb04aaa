/*
 * Micen rights coded in pairs: the tens digit groups one operation, and the units digit is 0 for
 * each _Cave member and 1 for each _Coffre member, so SignNote_Cave is 70 and SignNote_Coffre is
 * 71.
 */
namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum DroitsMicen
    {
        Aucun = 0,
        GetActe_Cave = 10,
        GetActe_Coffre = 11,
        GetCopieAuthentique_Cave = 20,
        GetCopieAuthentique_Coffre = 21,
        GetPreuveDepot_Cave = 30,
        GetPreuveDepot_Coffre = 31,
        GetPreuveSignature_Cave = 40,
        GetPreuveSignature_Coffre = 41,
        RecueilSignatures_Cave = 50,
        RecueilSignatures_Coffre = 51,
        SearchActe_Cave = 60,
        SearchActe_Coffre = 61,
        SignNote_Cave = 70,
        SignNote_Coffre = 71
    }
}
