namespace Ralbenex.WinNotaires.Mail.Data
{
  /// <summary>
  /// Catégories des messages (colonne MES_CAT). 2 et 4 sont des envois (voir Message.IsEnvoi);
  /// le numéro d'origine de tmMailImporteBoiteReception n'est pas connu: le suivant libre est pris.
  /// </summary>
  public enum TTypeMessageEnum
  {
    tmEnvoyeBoiteEnvoi = 1,
    tmEnvoye = 2,
    tmSaisi = 3,
    tmEnvoyeFormulaire = 4,
    tmMailRecu = 11,
    tmMailImporteBoiteReception = 12,
  }
}
