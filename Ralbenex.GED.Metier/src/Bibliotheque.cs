using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav;
using Ralbenex.GED.Common;

namespace Ralbenex.GED.Metier
{
    /// <summary>
    /// Représente une bibliothèque au sein de l'application (GED).
    /// </summary>
    [Serializable()]
    [System.ComponentModel.Description( "Bibliotheque" )]
    public class Bibliotheque : Bibliotheque_base
    {
        //
        // Attributs privés
        //

        /// <summary>
        /// Attribut stockant le nombre de documents stockés dans cette bibliothèque.
        /// <br/>
        /// Le champ _nbDocuments est initialisé à int.MinValue pour indiquer que
        /// le nombre n'a pas encore été calculé, afin de le distinguer du zéro
        /// correspondant à l'absence de documents.
        /// </summary>
        private int _nbDocuments = int.MinValue;

        /// <summary>
        /// Right codes are built on first read and then kept; null until then.
        /// </summary>
        private string _codeDroitLectureSurPerimetre = null;
        private string _codeDroitEcritureSurPerimetre = null;

        /// <summary>
        /// Attribut de stockage du cache du champ champs.
        /// </summary>
        private StoredObjectList<Champ> _champs = null;

        /// <summary>
        /// Attribut stockant les champs visibles de la bibliothèque.
        /// <br/>
        /// Implémentation du cache.
        /// </summary>
        private Champ[] _champsVisibles = null;

        /// <summary>
        /// Attribut stockant les champs invisibles de la bibliothèque.
        /// <br/>
        /// Implémentation du cache.
        /// </summary>
        private Champ[] _champsInvisibles = null;

        /// <summary>
        /// Fonction de chargement de l'objet à partir de son code.
        /// </summary>
        /// <param name="code">Le code de la bibliothèque à charger</param>
        /// <returns>L'objet chargé à partir de la BDD</returns>
        public static Bibliotheque LoadInstanceFromCode(string code)
        {
            // The code goes through SQLUtil.ToSql before being joined into the filter text.
            return LoadInstanceFromCustomFilter("CODE = " + SQLUtil.ToSql(code));
        }

        //
        // Propriétés
        //

        /// <summary>
        /// Nombre de pages traitées par l'OCR, int.MinValue si aucune valeur n'est stockée.
        /// </summary>
        public override int? NbPagesTraiteesParOcr
        {
            get
            {
                // A missing stored count is reported as int.MinValue, so this getter never returns
                // null; test for int.MinValue, not HasValue. The setter passes values straight
                // through.
                if (base.NbPagesTraiteesParOcr.HasValue)
                    return base.NbPagesTraiteesParOcr.Value;
                else
                    return int.MinValue;
            }
            set
            {
                base.NbPagesTraiteesParOcr = value;
            }
        }

        /// <summary>
        /// La propriété retourne le nombre de documents stockés pour cette bibliothèque.
        /// <br/>
        /// Un attribut a été ajouté de sorte que cette valeur ne soit
        /// pas récupérée automatiquement pour une utilisation dans un composant
        /// (par exemple, une datagrid), mais demande la plus grande prudence 
        /// dès qu'il s'agit d'accéder à cette propriété : c'est une propriété
        /// avec 'cache' qui va effectuer des aller-retours de requêtes avec la
        /// base de données pour remplir _nbDocuments.
        /// </summary>
        /// <value>Le nombre de documents contenu par cette bibliothèque</value>
        [ClonageInfo(false)]
        public int NbDocuments
        {
            // Implémentation du cache de la propriété NbDocuments
            get
            {
                // int.MinValue marks "not yet counted". A real zero is cached and not queried
                // again, and assigning int.MinValue forces a recount on the next read.
                if (this._nbDocuments == int.MinValue)
                    this._nbDocuments = this.CompterNombreDeDocuments();
                return this._nbDocuments;
            }
            set 
            {
                this._nbDocuments = value;
            }
        }

        /// <summary>
        /// La propriété retourne le code de droit de lecture sur
        /// le périmètre pour cette bibliothèque.
        /// </summary>
        [PropertyStorageInfo( false )]
        public string CodeDroitLectureSurPerimetre
        {
            get
            {
                // Derived from Id on first read and never recomputed afterwards, so it reflects
                // the Id held at that moment.
                if ( string.IsNullOrEmpty( this._codeDroitLectureSurPerimetre ) )
                {
                    this._codeDroitLectureSurPerimetre = ObtenirCodeDroitLectureSurPerimetre(Id);
                }
                return this._codeDroitLectureSurPerimetre;
            }
        }

        /// <summary>
        /// La propriété retourne le code de droit d'écriture sur
        /// le périmètre pour cette bibliothèque.
        /// </summary>
        [PropertyStorageInfo( false )]
        public string CodeDroitEcritureSurPerimetre
        {
            get
            {
                // Same rule as the read code: built from Id once, then kept.
                if ( string.IsNullOrEmpty( this._codeDroitEcritureSurPerimetre ) )
                {
                    this._codeDroitEcritureSurPerimetre = ObtenirCodeDroitEcritureSurPerimetre(Id);
                }
                return this._codeDroitEcritureSurPerimetre;
            }
        }

        /// <summary>
        /// La propriété retourne la liste des champs associés à la bibliothèque.
        /// <br/>
        /// On ajoute l'attribut d'indirection pour la liste, par la méthode LoadCollection
        /// de StoredObject, triée dans ce cas particulier sur l'ordre.
        /// </summary>
        [PropertyStorageInfo( true )]
        public override StoredObjectList<Champ> Champs
        {
            get
            {
                // Sorted by ORDRE; ChampsVisibles and ChampsInvisibles split this list.
                if(this._champs==null)
                    this._champs = LoadCollection<Champ>(string.Empty,string.Empty,"ORDRE");
                return this._champs;
            }
            set
            {
                if (!object.ReferenceEquals(value,this._champs))
                {
                    // Replacing the list leaves _champsVisibles and _champsInvisibles as they were
                    // when first read.
                    this._champs = value;
                    NotifyChange("Champs");
                }
            }
        }

        /// <summary>
        /// La propriété retourne les champs visibles pour cette bibliothèque.
        /// <br/>
        /// Cette propriété n'est pas présente dans l'objet d'indirection
        /// Bibliotheque_base.
        /// </summary>
        public Champ[] ChampsVisibles
        {
            // Implémentation du cache de la propriété.
            get
            {
                if(this._champsVisibles==null)
                {
                    // Built once from Champs in ORDRE order; later changes to Visible or to the
                    // list are not reflected in the cached array.
                    ArrayList chsVis = new ArrayList();
                    foreach(Champ ch in this.Champs)
                        if(ch.Visible)
                            chsVis.Add(ch);
                    this._champsVisibles = (Champ[])chsVis.ToArray(typeof(Champ));
                }
                return this._champsVisibles;
            }
        }

        /// <summary>
        /// La propriété retourne les champs invisibles pour cette bibliothèque.
        /// <br/>
        /// Cette propriété n'est pas présente dans l'objet d'indirection
        /// Bibliotheque_base.
        /// </summary>
        public Champ[] ChampsInvisibles
        {
            // Implémentation du cache de la propriété.
            get
            {
                if(this._champsInvisibles==null)
                {
                    // Complement of ChampsVisibles over the same list; each field lands in exactly
                    // one of the two arrays.
                    ArrayList chsInvis = new ArrayList();
                    foreach(Champ ch in this.Champs)
                        if (!ch.Visible)
                            chsInvis.Add(ch);
                    this._champsInvisibles = (Champ[])chsInvis.ToArray(typeof(Champ));
                }
                return this._champsInvisibles;
            }
        }

        /// <summary>
        /// Fonction statique utilitaire permettant d'obtenir le code du
        /// droit de lecture sur le périmètre d'une bibliothèque.
        /// </summary>
        /// <param name="idBibliotheque">Identifiant de la bibliothèque</param>
        /// <returns>
        /// Code du droit de lecture sur le périmètre
        /// </returns>
        public static string ObtenirCodeDroitLectureSurPerimetre(long idBibliotheque)
        {
            // For example, id 42 gives "LECTURE_SUR_PERIMETRE_BIBLI_42"; this must match the code
            // the right is stored under in module GED.
            return "LECTURE_SUR_PERIMETRE_BIBLI_" + idBibliotheque.ToString();
        }

        /// <summary>
        /// Fonction statique utilitaire permettant d'obtenir le code du
        /// droit d'écriture sur le périmètre d'une bibliothèque.
        /// </summary>
        /// <param name="idBibliotheque">Identifiant de la bibliothèque</param>
        /// <returns>
        /// Code de droit d'écriture sur le périmètre
        /// </returns>
        public static string ObtenirCodeDroitEcritureSurPerimetre(long idBibliotheque)
        {
            // For example, id 42 gives "ECRITURE_SUR_PERIMETRE_BIBLI_42".
            return "ECRITURE_SUR_PERIMETRE_BIBLI_" + idBibliotheque.ToString();
        }

        //
        // Méthodes
        //

        public void AjouterDocument(Document nvDoc)
        {
            // Adding to the list alone does not record the library-document link; the save that
            // follows writes it.
            this.Documents.Add(nvDoc);

            // On est dans un cas particulier, plus (plutôt quand) l'objet
            // distant ne peut pas unilatéralement être "copié" dans une liste
            // locale (on ne demande pas le chargement de liste).
            // En effet, la ligne du dessus ne serait pas suffisante pour que
            // l'association IDBIBLIOTHEQUE et IDDOCUMENT soit effective
            // dans l'enregistrement...
            this.SaveInTransaction();
        }

        public void SupprimerDocument(Document docASuppr)
        {
            // The removal is only recorded once the save below runs.
            this.Documents.Remove(docASuppr);
             
            // idem ajout d'un document
            this.SaveInTransaction();
        }

        public Champ ObtenirChamp(string codeChamp)
        {
            // Match is case-insensitive through ToLower; the first matching field is returned, and
            // a null codeChamp throws.
            foreach(Champ ch in Champs)
                if (ch.Code.ToLower() == codeChamp.ToLower())
                    return ch;
            return null;
        }

        /// <summary>
        /// Pour s'afficher dans des listes graphiques etc.
        /// </summary>
        /// <returns>Le nom de l'instance</returns>
        public override string ToString()
        {
            return this.Nom;
        }


        #region Gestion de la sauvegarde

        public override void Save()
        {
            base.Save();
        }

        public override void Save(DataTransaction transaction)
        {
            base.Save(transaction);
        }

        public override void SaveAsync()
        {
            base.SaveAsync();
        }

        #endregion

        #region Gestion de la supp

        public override void Delete()
        {
            // Always goes through DeleteInTransaction so the rights and the library are removed
            // together.
            this.DeleteInTransaction();
        }

        /// <summary>
        /// Surcharge de la fonction Delete de la classe de base afin de supprimer
        /// les droits de sécurité associés à cette bibliothèque.
        /// </summary>
        /// <param name="transaction"></param>
        public override void Delete(DataTransaction transaction)
        {
            // Without a caller transaction, the work is handed to DeleteInTransaction.
            if (transaction == null)
            {
                this.DeleteInTransaction();
            }
            else
            {
                try
                {
                    // Both perimeter rights are deleted before the library, all with the caller's
                    // transaction.
                    Droit leDroit = Droit.LoadFromCode(
                        "GED", 
                        this.CodeDroitEcritureSurPerimetre);
                    if (leDroit != null)
                        leDroit.Delete(transaction);

                    // The read right is looked up by module and code within the transaction,
                    // unlike the write right lookup above.
                    leDroit = Droit.LoadInstanceFromCustomFilter(
                        "ID_MODULE = " + SQLUtil.ToSql("GED")
                        + " AND CODE = " + SQLUtil.ToSql( this.CodeDroitLectureSurPerimetre ),
                        transaction );

                    if ( leDroit != null )
                        leDroit.Delete( transaction );

                    base.Delete(transaction);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        #endregion

        #region Méthodes pour les droits spécifiques aux bibliothèques

        /// <summary>
        /// Retourne la liste des périmètres accessibles pour la bibliothèque
        /// et l'utliisateur spécifiés.
        /// </summary>
        /// <param name="utilisateur">
        /// Utilisateur en cours.
        /// </param>
        /// <param name="droitEcritureUniquement">
        /// Prendre en compte le droit de lecture sur le périmètre ou non.
        /// </param>
        /// <returns>
        /// Collection contenant les codes des périmètres accessibles.
        /// </returns>
        public List<string> ObtenirPerimetresAccessibles(Utilisateur utilisateur, bool droitEcritureUniquement)
        {
            List<string> liste = new List<string>();

            // A null user yields an empty list.
            if ( utilisateur != null )
            {
                // Si la gestion des périmètres est désactivée -> mode mono-organisation
                if ( GEDConstants.GererLesPerimetres )
                {
                    // On regarde si l'utilisateur a le droit d'écriture sur le périmètre
                    VerificationAutorisation vAutorisation = utilisateur.VerifierAutorisation( "GED", this.CodeDroitEcritureSurPerimetre );

                    // PERIMETRE_OBTENU grants only the listed perimeters that also appear in
                    // CodePerimetresAGerer; DROIT_OBTENU grants every managed perimeter. Other
                    // codes add nothing.
                    if ( vAutorisation.Code == CODE_VERIFICATION_AUTORISATION.PERIMETRE_OBTENU )
                    {
                        foreach ( string code in vAutorisation.CodesPerimetres )
                        {
                            if ( !liste.Contains( code ) && GEDConstants.CodePerimetresAGerer.Contains( code ) )
                                liste.Add( code );
                        }
                    }
                    else if ( vAutorisation.Code == CODE_VERIFICATION_AUTORISATION.DROIT_OBTENU )
                    {
                        foreach ( string code in GEDConstants.CodePerimetresAGerer )
                        {
                            if ( !liste.Contains( code ) )
                                liste.Add( code );
                        }
                    }

                    // On regarde si l'utilisateur a le droit de lecture sur le périmètre
                    if ( !droitEcritureUniquement )
                    {
                        vAutorisation = utilisateur.VerifierAutorisation( "GED", this.CodeDroitLectureSurPerimetre );

                        if ( vAutorisation.Code == CODE_VERIFICATION_AUTORISATION.PERIMETRE_OBTENU )
                        {
                            foreach ( string code in vAutorisation.CodesPerimetres )
                                if ( !liste.Contains( code ) && GEDConstants.CodePerimetresAGerer.Contains( code ) )
                                    liste.Add( code );
                        }
                        else if ( vAutorisation.Code == CODE_VERIFICATION_AUTORISATION.DROIT_OBTENU )
                        {
                            foreach ( string code in GEDConstants.CodePerimetresAGerer )
                            {
                                if ( !liste.Contains( code ) )
                                    liste.Add( code );
                            }
                        }
                    }
                }
            }

            // On trie
            liste.Sort();

            // "AUCUN" doit se trouver en début de liste
            if ( liste.Contains( "GED_AUCUN" ) )
            {
                liste.Remove( "GED_AUCUN" );
                liste.Insert( 0, "GED_AUCUN" );
            }

            return liste;
        }

        /// <summary>
        /// Fonction indiquant si l'utilisateur instancié a un droit
        /// d'écriture sur la bibliothèque donnée.
        /// </summary>
        /// <param name="utilisateur">Instance de l'utilisateur à tester</param>
        /// <returns>true si l'utilisateur a le droit d'écriture sur la bibliothèque, sinon false</returns>
        public bool VerifierPossessionDroitEcriture(Utilisateur utilisateur)
        {
            return VerifierPossessionDroitEcriture(this.Id,utilisateur);
        }

        /// <summary>
        /// Fonction indiquant si l'utilisateur instancié a un droit
        /// d'écriture sur la bibliothèque donnée.
        /// </summary>
        /// <param name="idBibliotheque">Identifiant de la bibliothèque à tester</param>
        /// <param name="utilisateur">Instance de l'utilisateur à tester</param>
        /// <returns>true si l'utilisateur a le droit d'écriture sur la bibliothèque, sinon false</returns>
        public static bool VerifierPossessionDroitEcriture(long idBibliotheque,Utilisateur utilisateur)
        {
            // long.MinValue marks a library without an Id, and such a library never grants the
            // right.
            if ( idBibliotheque != long.MinValue && utilisateur != null )
            {
                VerificationAutorisation vAutorisation
                    = utilisateur.VerifierAutorisation( 
                            "GED"
                            , ObtenirCodeDroitEcritureSurPerimetre( idBibliotheque ) );

                // A full right always passes; a perimeter-limited right counts only when
                // perimeters are managed.
                return vAutorisation.Code == CODE_VERIFICATION_AUTORISATION.DROIT_OBTENU
                       || ( GEDConstants.GererLesPerimetres == true
                            && vAutorisation.Code == CODE_VERIFICATION_AUTORISATION.PERIMETRE_OBTENU );
            }
            else
                return false;
        }

        /// <summary>
        /// Fonction indiquant si l'utilisateur instancié a un droit
        /// d'écriture sur la bibliothèque donnée.
        /// </summary>
        /// <param name="idBibliotheque">Identifiant de la bibliothèque à tester</param>
        /// <param name="utilisateur">Instance de l'utilisateur à tester</param>
        /// <param name="codePerimetre">Code du périmètre du document en cours</param>
        /// <returns>true si l'utilisateur a le droit d'écriture sur la bibliothèque, sinon false</returns>
        public static bool VerifierPossessionDroitEcriture(long idBibliotheque, Utilisateur utilisateur,string codePerimetre)
        {
            // A null or empty perimeter falls back to the library-wide check.
            if (string.IsNullOrEmpty( codePerimetre ))
                return VerifierPossessionDroitEcriture( idBibliotheque, utilisateur );
            else
            {
                if ( idBibliotheque != long.MinValue && utilisateur != null )
                {
                    VerificationAutorisation vAutorisation
                        = utilisateur.VerifierAutorisation(
                                "GED"
                                , ObtenirCodeDroitEcritureSurPerimetre( idBibliotheque ) );

                    // With a perimeter given, a perimeter-limited right must list that exact code.
                    return vAutorisation.Code == CODE_VERIFICATION_AUTORISATION.DROIT_OBTENU
                           || ( GEDConstants.GererLesPerimetres == true
                                && vAutorisation.Code == CODE_VERIFICATION_AUTORISATION.PERIMETRE_OBTENU
                                && vAutorisation.CodesPerimetres.Contains( codePerimetre ) );
                }
                else
                    return false;
            }
        }

        #endregion
    }
}
