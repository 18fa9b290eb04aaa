namespace Ralbenex.WinNotaires.Mail.Data
{
  using System.Collections.Generic;
  using System.Linq;

  using Ralbenex.Common.Data;

  /// <summary>
  /// Gestion de la collection des <see cref="Message">messages</see>
  /// </summary>
  public static class MessageCollection
  {
    /// <summary>
    /// Retourner la liste des messages du dossier sélectionné
    /// </summary>
    /// <param name="numDossier">numéro du dossier</param>
    /// <param name="toutAfficher">vrai si tout afficher</param>
    /// <returns>liste des messages</returns>
    public static IList<Message> GetListeDesMessageFromNumeroDossier(decimal numDossier, bool toutAfficher)
    {
      // When toutAfficher is true, every category but 11 is kept. Otherwise a single OR criterion keeps
      // only categories 2 and 4, which are the ones IsEnvoi treats as sent.
      var query = new Query<Message>();
      if (toutAfficher)
      {
        return
            query
              .AddFilter(m => m.NumeroDossier, numDossier)
              .AddFilter(m => m.Categorie, 11, CompareMode.Different)
              .OrderBy(m => m.Numero).ToList();
      }
      else
      {
        // Results are ordered by message number, so the list follows the order in which numbers
        // were allocated.
        return
            query
              .AddFilter(m => m.NumeroDossier, numDossier)
              .AddFilter(Ralbenex.Common.Data.Criteria.Or(
                            Ralbenex.Common.Data.Criteria.Evaluate<Message>(m => m.Categorie, 2)
                          , Ralbenex.Common.Data.Criteria.Evaluate<Message>(m => m.Categorie, 4)))
              .OrderBy(m => m.Numero).ToList();
      }
    }

    /// <summary>
    /// Retourner la liste des messages du dossier sélectionné
    /// </summary>
    /// <param name="numDossier">numéro du dossier</param>
    /// <param name="toutAfficher">vrai si tout afficher</param>
    /// <returns>liste des messages</returns>
    public static IList<MapiMessage> GetMapiMessageFromDosNum(decimal numDossier, bool toutAfficher)
    {
      // The result is never null. An empty or null query result gives an empty list.
      var mapiMessages = new List<MapiMessage>();
      var listeMessage = GetListeDesMessageFromNumeroDossier(numDossier, toutAfficher);
      if (listeMessage != null)
      {
        // Each stored message is wrapped one to one, and the order of the query is kept.
        mapiMessages.AddRange(listeMessage.Select(message => new MapiMessage(message)));
      }
      return mapiMessages;
    }
    /// <summary>
    /// Retourner la liste des messages du dossier sélectionné
    /// </summary>
    /// <param name="numDossier">numéro du dossier</param>
    /// <returns>liste des messages</returns>
    public static IList<Message> GetListeDesMessageFromNumeroDossier(decimal numDossier)
    {
      // No category filter is applied here, so every message of the case file is returned,
      // whatever its category.
      var query = new Query<Message>();
      return query.AddFilter(m => m.NumeroDossier, numDossier).OrderBy(m => m.Numero).ToList();
    }

    /// <summary>
    /// Retourner la liste des messages du dossier sélectionné
    /// </summary>
    /// <param name="numDossier">numéro du dossier</param>
    /// <returns>liste des messages</returns>
    public static IList<MapiMessage> GetMapiMessageFromDosNum(decimal numDossier)
    {
      // Same as the filtered overload, but built on the unfiltered list.
      var mapiMessages = new List<MapiMessage>();
      var listeMessage = GetListeDesMessageFromNumeroDossier(numDossier);
      if (listeMessage != null)
      {
        mapiMessages.AddRange(listeMessage.Select(message => new MapiMessage(message)));
      }
      return mapiMessages;
    }
  }
}
