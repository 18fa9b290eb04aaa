namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Issue d'un accès au service des licences.
    /// </summary>
    public enum AccesWebService
    {
        AccesValide = 0,
        ErreurAuthentificationProxy,
        AutreErreur,
        AccesPossible,
        AccesNonPossibleUnAuthorised,
        AccesNonPossibleTimeOut,
        AccesNonPossibleWebException,
        Essai3,
        Erreur,
        Normal,
        No,
        Autorise
    }
}
