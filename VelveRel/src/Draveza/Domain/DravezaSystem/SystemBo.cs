namespace VelveRel.Draveza.Domain.DravezaSystem
{
  /// <summary>
  /// SystemBo est une BO de référence, elle donne entre autre accès aux définition de langue de l'application.
	/// Concernent des objects tels que utilisateurs et services.
	/// Toute entitée draveza système partagera un identifiant.
	/// </summary>
	internal class SystemBo : VelveRel.ApiBase.IBaseObject
  {

    /// <summary>
    /// Identifiant de l'entité système.
    /// Peut être du type sXXX ou eXXX suivant que l'entité est logée dans la base
    /// système ou l'annuaire LDAP. XXX étant l'identifiant qui peut être également
    /// un GUIDT pour les entités externes.
		/// 
		/// 2 caractére selon la nouvelle norme mis en place à partir de juin 2020
    /// </summary>
		[System.Obsolete("utiliser Id = 2 caractères d'identification")]
		public long Identifiant { get; set; }

    /// <summary>
    /// Identifiant de l'entité système.
    /// Id commence soit par s (DBIS) soit par e (Ldap) suivi par 1 caractère minimum et 64 caractères maximum.
    /// </summary>
    public string Id { get; set; }

		/// <summary>
		/// Identifiant du typage pour l'entité système
		/// Id commence soit par s (DBIS) soit par e (Ldap) suivi par 1 caractère minimum et 64 caractères maximum.
		/// </summary>
		public string EntityId { get; set; }

		/// <summary>
		/// Identifiant du parent pour l'entité système
		/// Id commence soit par s (DBIS) soit par e (Ldap) suivi par 1 caractère minimum et 64 caractères maximum.
		/// </summary>
		public string ParentId { get; set; }

		/// <summary>
		/// Only the string ids are printed. The obsolete numeric Identifiant is left out, so the
		/// output does not depend on it.
		/// </summary>
		public override string ToString()
		{
			// Null ids print as empty text after the "=" sign. Example: Id "sAB", EntityId null
			// and ParentId null give "SystemBo (Id=sAB EntityId= ParentId=)".
			return $"SystemBo (Id={Id} EntityId={EntityId} ParentId={ParentId})";
		}
		
	}
	
}
