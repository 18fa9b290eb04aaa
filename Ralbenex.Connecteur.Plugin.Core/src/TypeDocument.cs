/*
 * Kind carried by IGenericDocument.TypeDocument; Autre is 0, so it is the default.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public enum TypeDocument
    {
        Autre,
        Acte,
        Courrier,
        Formulaire,
        Micen,
        ImportSrc
    }
}
