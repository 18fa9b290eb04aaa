using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.InotConfiguration;

namespace VelveRel.Inot.Domain.Auto
{
	/// <summary>Propriétés Objet Brique</summary>
	[InotClass("tObjectExtension", "oex", true)]
	public class Propriete_Brique: BaseExtendedBo
	{
		/// <summary>Brique</summary>
		/// <summary>Identifiant de l'Extension Objet XZBK : Propriété Objet Brique</summary>
		public override string ObjectExtensionProId { get { return "XZBK"; } }

    /// <summary>Statique (Tout les jours) Compteur / Dynamique (Récupéré à chaque execution) Compteur</summary>
		[InotProperty("tObjectExtension", "oexBKDY", MapperHelperEnum.IntTraduction, 'A')]
		public virtual Statique__Compteur__Dynamique_Compteur_BKDYEnum? Statique__Compteur__Dynamique_Compteur { get; set; }
		
    /// <summary>Entité</summary>
		[InotProperty("tObjectExtension", "oexBKEN", MapperHelperEnum.None, 'B')]
		public virtual string Entite { get; set; }
		
    /// <summary>Bo</summary>
		[InotProperty("tObjectExtension", "oexBKBO", MapperHelperEnum.None, 'C')]
		public virtual string Bo { get; set; }
		
    /// <summary>Statut de Entité / Bo</summary>
		[InotProperty("tObjectExtension", "oexBKST", MapperHelperEnum.None, 'D')]
		public virtual string Statut_de_Entite__Bo { get; set; }
		
    /// <summary>En relation avec</summary>
		[InotProperty("tObjectExtension", "oexBKLK", MapperHelperEnum.None, 'E')]
		public virtual string En_relation_avec { get; set; }
		
    /// <summary>Lien (Id)</summary>
		[InotProperty("tObjectExtension", "oexBKID", MapperHelperEnum.None, 'F')]
		public virtual string Lien_Id { get; set; }
		
    /// <summary>Valeur du lien</summary>
		[InotProperty("tObjectExtension", "oexBKVL", MapperHelperEnum.None, 'G')]
		public virtual string Valeur_du_lien { get; set; }
		
    /// <summary>Etat du lien</summary>
		[InotProperty("tObjectExtension", "oexBKSL", MapperHelperEnum.None, 'H')]
		public virtual string Etat_du_lien { get; set; }
		
    /// <summary>Lu</summary>
		[InotProperty("tObjectExtension", "oexBKRD", MapperHelperEnum.None, 'I')]
		public virtual string Lu { get; set; }
		
    /// <summary>Repondu</summary>
		[InotProperty("tObjectExtension", "oexBKRS", MapperHelperEnum.None, 'J')]
		public virtual string Repondu { get; set; }
		
    /// <summary>Fournisseur</summary>
		[InotProperty("tObjectExtension", "oexBKPV", MapperHelperEnum.None, 'K')]
		public virtual string Fournisseur { get; set; }
		
    /// <summary>Requête externe</summary>
		[InotProperty("tObjectExtension", "oexBKEX", MapperHelperEnum.None, 'L')]
		public virtual string Requête_externe { get; set; }
		
    /// <summary>Type de lanceur</summary>
		[InotProperty("tObjectExtension", "oexBKLC", MapperHelperEnum.None, 'M')]
		public virtual string Type_de_lanceur { get; set; }
		
    /// <summary>Page à lancer</summary>
		[InotProperty("tObjectExtension", "oexBKPG", MapperHelperEnum.None, 'N')]
		public virtual string Page_a_lancer { get; set; }
		
    /// <summary>Order</summary>
		[InotProperty("tObjectExtension", "oexBKOR", MapperHelperEnum.None, 'O')]
		public virtual string Order { get; set; }
		
    /// <summary>Role</summary>
		[InotProperty("tObjectExtension", "oexBKRO", MapperHelperEnum.None, 'P')]
		public virtual string Role { get; set; }
		
	/// <summary>Statique (Tout les jours) Compteur / Dynamique (Récupéré à chaque execution) Compteur : Unmanaged</summary>
		public enum Statique__Compteur__Dynamique_Compteur_BKDYEnum 
		{
      /// <summary>Unmanaged</summary>
			Unmanaged = -1,
			}
}
}

namespace VelveRel.Inot.Domain.Auto
{
	/// <summary>Propriétés Objet Brique System</summary>
	[InotClass("tObjectExtension", "oex", true)]
	public class Propriete_brique_system: Propriete_Brique
	{
		/// <summary>Brique</summary>
		/// <summary>Identifiant de l'Extension Objet XZBs : Propriété Objet brique system</summary>
		public override string ObjectExtensionProId { get { return "XZBs"; } }
}
}

namespace VelveRel.Inot.Domain.Auto
{
	/// <summary>Propriétés des Compteurs Ouvert</summary>
	[InotClass("tObjectExtension", "oex", true)]
	public class Compteur_etendu: BaseExtendedBo
	{
		/// <summary>Timbre Fiscaux Electoniques</summary>
		/// <summary>Identifiant de l'Extension Objet XZCP : Compteur étendu</summary>
		public override string ObjectExtensionProId { get { return "XZCP"; } }

    /// <summary>Nom du champs dans la  table tEndCounter</summary>
		[InotProperty("tObjectExtension", "oexCPFI", MapperHelperEnum.None, 'A')]
		public virtual string Champs { get; set; }
		
    /// <summary>Informations sur le champs selectionner dans la propriété Champs</summary>
		[InotProperty("tObjectExtension", "oexCPVA", MapperHelperEnum.None, 'B')]
		public virtual string Valeur { get; set; }
		
    /// <summary>Format de donnéee utilisé dans le champs sélectionné</summary>
		[InotProperty("tObjectExtension", "oexCPTY", MapperHelperEnum.None, 'C')]
		public virtual string Type { get; set; }
		
    /// <summary>Décallage maximum de synchronysation du compteur</summary>
		[InotProperty("tObjectExtension", "oexCPOM", MapperHelperEnum.None, 'D')]
		public virtual string Decallage_maximum { get; set; }
		
}
}

namespace VelveRel.Inot.Domain.Auto
{
	/// <summary>Propriétés Objet Contenant</summary>
	[InotClass("tObjectExtension", "oex", true)]
	public class Propriete_Contenant: BaseExtendedBo
	{
		/// <summary>Brique</summary>
		/// <summary>Identifiant de l'Extension Objet XZCT : Propriété Objet Contenant</summary>
		public override string ObjectExtensionProId { get { return "XZCT"; } }

    /// <summary>Liste de briques</summary>
		[InotProperty("tObjectExtension", "oexCTBK", MapperHelperEnum.None, 'A')]
		public virtual string Liste_de_briques { get; set; }
		
}
}

namespace VelveRel.Inot.Domain.Auto
{
	/// <summary>Propriétés Objet Fonction</summary>
	[InotClass("tObjectExtension", "oex", true)]
	public class Propriete_Fonction: BaseExtendedBo
	{
		/// <summary>Brique</summary>
		/// <summary>Identifiant de l'Extension Objet XZFN : Propriété Objet Fonction</summary>
		public override string ObjectExtensionProId { get { return "XZFN"; } }

    /// <summary>Type de lanceur</summary>
		[InotProperty("tObjectExtension", "oexFNLC", MapperHelperEnum.None, 'A')]
		public virtual string Type_de_lanceur { get; set; }
		
    /// <summary>Programme</summary>
		[InotProperty("tObjectExtension", "oexFNFL", MapperHelperEnum.None, 'B')]
		public virtual string Programme { get; set; }
		
    /// <summary>Sous menu</summary>
		[InotProperty("tObjectExtension", "oexFNSM", MapperHelperEnum.None, 'C')]
		public virtual string Sous_menu { get; set; }
		
    /// <summary>Lanceur</summary>
		[InotProperty("tObjectExtension", "oexFNTB", MapperHelperEnum.None, 'D')]
		public virtual string Lanceur { get; set; }
		
    /// <summary>Fournisseur</summary>
		[InotProperty("tObjectExtension", "oexFNPV", MapperHelperEnum.None, 'E')]
		public virtual string Fournisseur { get; set; }
		
    /// <summary>Requête externe</summary>
		[InotProperty("tObjectExtension", "oexFNQY", MapperHelperEnum.None, 'F')]
		public virtual string Requête_externe { get; set; }
		
    /// <summary>Role</summary>
		[InotProperty("tObjectExtension", "oexFNRO", MapperHelperEnum.None, 'G')]
		public virtual string Role { get; set; }
		
}
}

namespace VelveRel.Inot.Domain.Auto
{
	/// <summary>Propriétés Objet Image</summary>
	[InotClass("tObjectExtension", "oex", true)]
	public class Propriete_Image: BaseExtendedBo
	{
		/// <summary>Identifiant de l'Extension Objet XZIM : Propriété Objet Image</summary>
		public override string ObjectExtensionProId { get { return "XZIM"; } }

    /// <summary>Propriété_1</summary>
		[InotProperty("tObjectExtension", "oexIMPP", MapperHelperEnum.None, 'A')]
		public virtual string Propriete_1 { get; set; }
		
}
}

namespace VelveRel.Inot.Domain.Auto
{
	/// <summary>Propriétés Objet Lanceur</summary>
	[InotClass("tObjectExtension", "oex", true)]
	public class Propriete_Lanceur: BaseExtendedBo
	{
		/// <summary>Brique</summary>
		/// <summary>Identifiant de l'Extension Objet XZTB : Propriété Objet Lanceur</summary>
		public override string ObjectExtensionProId { get { return "XZTB"; } }

    /// <summary>Type de lanceur</summary>
		[InotProperty("tObjectExtension", "oexTBLC", MapperHelperEnum.None, 'A')]
		public virtual string Type_de_lanceur { get; set; }
		
    /// <summary>Programme</summary>
		[InotProperty("tObjectExtension", "oexTBFL", MapperHelperEnum.None, 'B')]
		public virtual string Programme { get; set; }
		
}
}

namespace VelveRel.Inot.Domain.Auto
{
	/// <summary>Propriétés Objet Modèle</summary>
	[InotClass("tObjectExtension", "oex", true)]
	public class Propriete_Modele: BaseExtendedBo
	{
		/// <summary>Brique</summary>
		/// <summary>Identifiant de l'Extension Objet XZTP : Propriété Objet Modèle</summary>
		public override string ObjectExtensionProId { get { return "XZTP"; } }

    /// <summary>Propriété_1</summary>
		[InotProperty("tObjectExtension", "oexTPPP", MapperHelperEnum.None, 'A')]
		public virtual string Propriete_1 { get; set; }
		
}
}

namespace VelveRel.Inot.Domain.Inotsystem
{
	/// <summary>
	/// Représentation d'un type de Lien entre deux objets métier.
	/// </summary>
	public class TypeDeLien : VelveRel.ApiBase.IBaseObject
	{
    /// <summary>
    /// Numeric key of the link type. It is the first field printed by ToString, so it is what tells
    /// one type apart in logs.
    /// </summary>
    public long Identifiant { get; set; }

    /// <summary>
    /// Identifiant du Lex représentant le lien entre le parent vers le fils (en général xd14)
    /// </summary>
    public uint DirectValId { get; set; }

    /// <summary>
    /// Identifiant du Lex représentant le lien entre le fils vers le parent (en général xr14)
    /// </summary>
    public uint ReverseValId { get; set; }

    /// <summary>
    /// Identifiant du BO parent.
    /// </summary>
    public string ParentBoId { get; set; }

    /// <summary>
    /// Identifiant du BO fils.
    /// </summary>
    public string ChildBoId { get; set; }

		/// <summary>
    /// Nombre max de liens entre les deux Objets concernés.
    /// </summary>
		public uint MaxCount { get; set; }

    /// <summary>
    /// Identifiant du lexique BO associé au type de la relation.
    /// </summary>
    public string LexBoId { get; set; }

		/// <summary>
		/// Commntaire
		/// </summary>
		public string Comment { get; set; }

		/// <summary>
		/// ToString prints only the key, the direct lex id and the two BO ids. ReverseValId,
		/// MaxCount, LexBoId and Comment never appear, so two types that differ only in those
		/// fields print alike.
		/// </summary>
		public override string ToString()
		{
			// The labels are passed as arguments, not written into the format string, so
			// placeholders {0} to {9} must stay in step with the argument list. Adding a field
			// means shifting every later index. Example: Identifiant=5, DirectValId=14, ParentBoId
			// "AB", ChildBoId "CD" gives "TypeDeLien (Identifiant=5 DirectValId=14 ParentBoId=AB
			// ChildBoId=CD) : " followed by the base text. A null BO id prints as an empty string.
			return string.Format("{0} ({1}={2} {3}={4} {5}={6} {7}={8}) : {9}",
				"TypeDeLien", "Identifiant", Identifiant, "DirectValId", DirectValId, "ParentBoId", ParentBoId, "ChildBoId", ChildBoId, base.ToString());
		}
  }
}
