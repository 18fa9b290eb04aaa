using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Transactions;
using Ralbenex.Common;
using Ralbenex.Common.Data;
using Ralbenex.Common.FileHandling;
using Ralbenex.Common.SecuNav;
using Ralbenex.GED.Common;

namespace Ralbenex.GED.Metier
{
    /// <summary>
    /// Représente un document de la bibliothèque.
    /// </summary>
    [Serializable]
    public class Document : Document_base
    {
        #region public

        /// <summary>
        /// Donne ou définit la date d'indexation.
        /// </summary>
        public DateTime DateIndexation
        {
            get { return DateCreation; }
            set { DateCreation = value; }
        }

        /// <summary>
        /// Donne ou définit le libelle du document.
        /// </summary>
        public string Libelle
        {
            get
            {
                // Built lazily only once, from the library's fields flagged AppartientAuTitre, in
                // Champs order; a value set through the setter is never rebuilt.
                if (!DontLazyLoad 
                    && _libelle == null
                    && Bibliotheque != null
                    && Bibliotheque.Champs != null)
                {
                    // Starts empty rather than null so this block is not entered again on the next
                    // read, even if no field contributes.
                    _libelle = string.Empty;

                    foreach (Champ champ in Bibliotheque.Champs)
                    {
                        if (champ.AppartientAuTitre)
                        {
                            object iobj = Index[champ.Code];

                            if (iobj != null)
                            {
                                string s = Convert.ToString(iobj).Trim();

                                // Values over 40 characters are cut to 37 plus "...", so each part
                                // is at most 40; for example a 50-character value becomes 37
                                // characters followed by "...".
                                if (s.Length > 40)
                                {
                                    s = s.Substring(0, 37) + "...";
                                }
                                else if (s.Length == 0)
                                {
                                    // Blank values are skipped, so they never leave an empty part
                                    // or a doubled " - " separator.
                                    continue;
                                }

                                // Parts are joined with " - ", for example "Dupont - Vente -
                                // 2010".
                                _libelle +=
                                        (_libelle.Length > 0 ? " - " : string.Empty)
                                        + s;
                            }
                        }
                    }
                }

                return _libelle;
            }
            set { _libelle = value; }
        }

        /// <summary>
        /// Donne ou définit le périmètre du document
        /// </summary>
        public Perimetre Perimetre
        {
            get
            {

                // When scopes are managed, the cached scope list is searched first, and the
                // database is read only if it holds no match.
                if (_perimetre == null)
                {
                    if (GEDConstants.GererLesPerimetres)
                        _perimetre = GEDConstants.PerimetresAGerer.Find("Id", IdPerimetre);

                    if (_perimetre == null)
                        _perimetre = LoadLinkedInstanceFromId<Perimetre>(IdPerimetre);

                    if (_perimetre != null)
                    {
                        // Removing the handler before adding it keeps a single subscription, so
                        // one change on the scope raises one notification on the document.
                        _perimetre.PropertyChanged -= 
                            object_PropertyChanged;
                        _perimetre.PropertyChanged += 
                            object_PropertyChanged;
                    }
                }

                return _perimetre;
            }

            set
            {
                if (value != _perimetre)
                {
                    _perimetre = value;

                    // A null value falls back to the global scope, but IdPerimetre keeps its
                    // previous value in that case.
                    if (_perimetre != null)
                        IdPerimetre = _perimetre.Id;
                    else
                        _perimetre = Perimetre.LoadPerimetreGlobal();

                    NotifyChange("IdPerimetre");
                }
            }
        }

        /// <summary>
        /// Donne ou définit le nom du document.
        /// </summary>
        public override string Nom
        {
            get { return base.Nom; }
            set
            {
                base.Nom = value;

                if (!string.IsNullOrEmpty(value))
                {
                    // Type is the extension without its dot, for example "acte.pdf" gives "pdf"; a
                    // name without an extension gives an empty string, not null.
                    Type = Path.GetExtension(value).Trim(new char[] { '.' });
                }
                else
                    Type = null;
            }
        }

        /// <summary>
        /// Donne ou définit le titre du document.
        /// Si le titre est vide il renvoit le libellé.
        /// </summary>
        public override string Titre
        {
            get 
            {
                // Falls back to the computed Libelle, so reading Titre can trigger loading the
                // index.
                if (string.IsNullOrEmpty(base.Titre))
                    return Libelle;
                else 
                    return base.Titre; 
            }
            set { base.Titre = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        /// <summary>
        /// Donne l'index du document.
        /// </summary>
        public Hashtable Index
        {
            get
            {
                // The index is read from the database on first access unless DontLazyLoad is set,
                // in which case it may stay null.
                if (_index == null && !DontLazyLoad)
                {
                    _index = ObtenirIndex();
                }

                return _index;
            }
        }

        /// <summary>
        /// Remplace les caractères spéciaux dans le nom du document
        /// </summary>
        /// <param name="nom">Le nom à modifier</param>
        /// <returns>Le nom du document sans caractères spéciaux</returns>
        private string RemplacerCaracteresSpeciauxDansNom(string nom)
        {
            // Each character not allowed in a Windows file name becomes a space, for example
            // "a/b:c" becomes "a b c".
            string nomModifie = nom;
            nomModifie = RemplacerCaractereInterditParBlanc(nomModifie, '/');
            nomModifie = RemplacerCaractereInterditParBlanc(nomModifie, '*');
            nomModifie = RemplacerCaractereInterditParBlanc(nomModifie, '\\');
            nomModifie = RemplacerCaractereInterditParBlanc(nomModifie, ':');
            nomModifie = RemplacerCaractereInterditParBlanc(nomModifie, '?');
            nomModifie = RemplacerCaractereInterditParBlanc(nomModifie, '"');
            nomModifie = RemplacerCaractereInterditParBlanc(nomModifie, '<');
            nomModifie = RemplacerCaractereInterditParBlanc(nomModifie, '>');
            nomModifie = RemplacerCaractereInterditParBlanc(nomModifie, '|');
            return nomModifie;
        }

        /// <summary>
        /// Remplace le caractère spécial passé en paramètre au sein d'un nom par un blanc.
        /// </summary>
        /// <param name="nomModifie">Le nom à modifier</param>
        /// <param name="caractereInterdit">Le caractère à remplacer</param>
        /// <returns>Le nom modifié</returns>
        private string RemplacerCaractereInterditParBlanc(string nomModifie, char caractereInterdit)
        {
            if (nomModifie.IndexOf(caractereInterdit) != -1)
                nomModifie = nomModifie.Replace(caractereInterdit, ' ');
            return nomModifie;
        }

        /// <summary>
        /// Renvoi le nom web dav du document.
        /// </summary>
        /// <returns>Le nom web dav du document</returns>
        public string ObtenirNomWebDav()
        {
            StringBuilder nomWebDav = new StringBuilder();
            StringBuilder extension = new StringBuilder();

            // Only the part after the last dot is kept as the extension, for example "x.tar.gz"
            // gives "gz".
            if (Nom.Contains("."))
            {
                string[] chunks = Nom.Split(".".ToCharArray());
                extension.Append(chunks[chunks.Length - 1]);
            }

            if (!string.IsNullOrEmpty(extension.ToString()))
            {
                extension.Insert(0, ".");
                // 'Nom' sans l'extension :
                nomWebDav.Append(Nom.Substring(0, Nom.Length - extension.Length));
            }
            else
                nomWebDav.Append(Nom);

            // Insère l'Id entre crochets :
            nomWebDav.Append("[").Append(Id.ToString()).Append("]");

            nomWebDav.Append(extension);

            return nomWebDav.ToString();
        }

        /// <summary>
        /// Met à jour le contenu du document à partir du contenu d'un fichier.
        /// </summary>
        /// <param name="cheminFichier">Le chemin vers le fichier a utiliser pour mettre à jourrle document</param>
        /// <returns>bool : le booléen de validation ou non de la mise a jour</returns>         
        public bool MettreAJourContenu(string cheminFichier)
        {
            try
            {
                if (!File.Exists(cheminFichier))
                    return false;

                string nomFichier = Path.GetFileName(cheminFichier);
                if (string.IsNullOrEmpty(nomFichier))
                    return false;

                // The name and the emptied content are saved in the same transaction as the file
                // content write, so a failure there rolls back both.
                using (TransactionScope trans = 
                    new TransactionScope(TransactionScopeOption.Required))
                {
                    Nom = nomFichier;
                    Contenu = new byte[0];
                    Save();

                    GEDManager.MettreAJourContenuSql2000(cheminFichier, this);

                    Log.Write("GEDonLine couche métier", "Contenu du fichier '" + Id +
                                                       "' mis à jour : " + cheminFichier, LogType.Info);

                    trans.Complete();
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged and rethrown wrapped; false is returned only for a
                // missing file or an empty file name.
                Exception nexc = new Exception(
                            "Une erreur a empêché la sauvegarde du document " + Id.ToString()
                            , ex);
                Log.Write("GEDonLine couche métier", nexc);
                throw nexc;
            }

            return true;
        }

        /// <summary>
        /// Obtien le document correspondant au nom du document passé en paramètre.
        /// </summary>
        /// <param name="nom">le nom du document à rechercher</param>
        /// <returns>Le document trouvé</returns>
        public static Document ObtenirDocument(string nom)
        {
            // The name is turned into a SQL literal by SQLUtil before being placed in the filter.
            return LoadInstanceFromCustomFilter(
                                 "nom = " + Ralbenex.Common.Data.SQLUtil.ObjectValueToSqlString(nom));
        }

        /// <summary>
        /// Retourne l'index de ce document.
        /// </summary>
        /// <returns>L'index du document</returns>
        public Hashtable ObtenirIndex()
        {
            string[] propName = new string[] { "@documentId" };
            object[] value = new object[] { this.Id };
            string query = "SELECT DOC_INDEX.*, CHAMP.CODE AS CODE " +
                            " FROM DOC_INDEX INNER JOIN CHAMP ON DOC_INDEX.ID_CHAMP = CHAMP.ID_CHAMP " +
                            " WHERE DOC_INDEX.ID_DOCUMENT = @documentId";

            // The hashtable is keyed by CHAMP.CODE, so a document holds at most one entry per
            // field code.
            return DataManager.LoadHashtableCollection<DocIndex>(query, false, propName, value, "CODE");
        }

        /// <summary>
        /// Ajoute un index à l'index du document.
        /// </summary>
        /// <param name="nvIndex">Le nouvel index</param>
        public void AjouterIndex(DocIndex nvIndex)
        {
            // Pour forcer le rechargement de l'index du document
            // au prochain accès.
            _index = null;
            // on va l'insérer :
            nvIndex.Id = long.MinValue;
            // These flags force Save to insert a new row even if the object came from an existing
            // index.
            nvIndex.CreatedInDb = false;
            nvIndex.IsModified = true;
            nvIndex.IdDocument = this.Id;
            // (cas classique des caracs combos, la variable id_choix n'est pas remplie )
            if (nvIndex.Choix != null && nvIndex.Choix.Id > 0)
                nvIndex.IdChoix = nvIndex.Choix.Id;
            nvIndex.Save();
            // pour recharger l'index.
            if (Transaction.Current != null)
                _index = ObtenirIndex();
        }

        /// <summary>
        /// Ajoute un index à l'index du document.
        /// </summary>
        /// <param name="idChamp">l'id du champ</param>
        /// <param name="valeurChamp">la valeur du champ</param>
        public void AjouterIndex(int idChamp, object valeurChamp)
        {
            try
            {
                if (valeurChamp != null)
                {
                    // Null or empty values are silently ignored, so no row is created for them.
                    if (!string.IsNullOrEmpty(valeurChamp.ToString()))
                    {
                        DocIndex nvIndex = new DocIndex();
                        nvIndex.IdChamp = idChamp;
                        nvIndex.ValeurAsObject = valeurChamp;
                        AjouterIndex(nvIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur lors de la tentative d'enregistrement de l'index du document.", ex);
            }
        }

        /// <summary>
        /// Ajoute un index à l'index du document.
        /// </summary>
        /// <param name="champ">le champ</param>
        /// <param name="valeurChamp">la valeur du champ</param>
        public void AjouterIndex(Champ champ, object valeurChamp)
        {
            try
            {
                if (valeurChamp != null && champ != null)
                {
                    if (!string.IsNullOrEmpty(valeurChamp.ToString()))
                    {
                        DocIndex nvIndex = new DocIndex();
                        nvIndex.Champ = champ;
                        nvIndex.ValeurAsObject = valeurChamp;
                        AjouterIndex(nvIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur lors de la tentative d'enregistrement de l'index du document.", ex);
            }
        }

        /// <summary>
        /// Ajoute un index à l'index du document dans une transaction.
        /// </summary>
        /// <param name="idChamp">l'id du champ</param>
        /// <param name="valeurChamp">la valeur du champ</param>
        public void AjouterIndexDansTransaction(int idChamp, object valeurChamp)
        {
            // Joins an ambient transaction if there is one; an exception is wrapped and Complete
            // is skipped, so the whole scope rolls back.
            using (TransactionScope trans = new TransactionScope(TransactionScopeOption.Required))
            {
                try
                {
                    if (valeurChamp != null)
                    {
                        if (!string.IsNullOrEmpty(valeurChamp.ToString()))
                        {
                            DocIndex nvIndex = new DocIndex();
                            nvIndex.IdChamp = idChamp;
                            nvIndex.ValeurAsObject = valeurChamp;
                            AjouterIndex(nvIndex);
                        }
                    }

                    trans.Complete();
                }
                catch (Exception ex)
                {
                    throw new Exception("Erreur lors de la tentative d'enregistrement de l'index du document.", ex);
                }
            }
        }

        /// <summary>
        /// Supprime un index de l'index du document.
        /// </summary>
        /// <param name="indexASuppr">L'index à supprimer</param>
        public void SupprimerIndex(DocIndex indexASuppr)
        {
            // Pour forcer le rechargement de l'index du document
            // au prochain accès.
            _index = null;

            indexASuppr.Delete();

            if (Transaction.Current != null)
                _index = ObtenirIndex();
        }

        /// <summary>
        /// Supprime un index de l'index du document dans une transaction.
        /// </summary>
        /// <param name="indexASuppr">L'index à supprimer</param>
        public void SupprimerIndexDansTransaction(DocIndex indexASuppr)
        {
            using (TransactionScope trans = new TransactionScope(TransactionScopeOption.Required))
            {
                SupprimerIndex(indexASuppr);

                trans.Complete();
            }
        }

        /// <summary>
        /// Supprime un index de l'index du document à partir de l'id du champ.
        /// </summary>
        /// <param name="idChamp">L'id du champ</param>
        public void SupprimerIndex(int idChamp)
        {
            try
            {
                Champ champ = Champ.LoadInstanceFromId(idChamp);
                if (champ != null)
                {
                    // The lookup is done by field code on a fresh read, not on the cached Index.
                    DocIndex indexASuppr = ObtenirIndex()[champ.Code] as DocIndex;

                    if (indexASuppr != null)
                        indexASuppr.Delete();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(
                            "Erreur lors de la tentative de suppression de l'index d'IdChamp="
                            + idChamp.ToString() + " du document."
                            , ex);
            }
        }

        /// <summary>
        /// Supprime un index de l'index du document à partir de l'id du champ dans une transaction.
        /// </summary>
        /// <param name="idChamp">L'id du champ</param>
        public void SupprimerIndexDansTransaction(int idChamp)
        {
            using (TransactionScope trans = new TransactionScope(TransactionScopeOption.Required))
            {
                SupprimerIndex(idChamp);

                trans.Complete();
            }
        }

        /// <summary>
        /// Met à jour l'index du document avec un nouvel index.
        /// </summary>
        /// <param name="index">Le nouvel index</param>
        public void MettreAJourIndex(DocIndex index)
        {
            if (index == null)
                throw new ArgumentNullException("index"
                                                , "Le paramètre 'index' ne peut être null.");

            // An index with no document yet is attached to this one; an index belonging to another
            // document is rejected.
            if (index.IdDocument == long.MinValue)
                index.IdDocument = this.Id;
            else if (index.IdDocument != this.Id)
                throw new ArgumentException(
                                "L'index ne correspond pas au document portant l'Id "
                                + this.Id.ToString()
                                , "index");

            index.Save();
        }

        /// <summary>
        /// Met à jour l'index du document avec un nouvel index dans une transaction.
        /// </summary>
        /// <param name="index">Le nouvel index</param>
        public void MettreAJourIndexDansTransaction(DocIndex index)
        {
            using (TransactionScope trans = new TransactionScope(TransactionScopeOption.Required))
            {
                MettreAJourIndex(index);

                trans.Complete();
            }
        }

        /// <summary>
        /// Met à jour l'index du document.
        /// </summary>
        /// <param name="idChamp">l'id du champ</param>
        /// <param name="valeurChamp">la valeur du champ</param>
        public void MettreAJourIndex(int idChamp, object valeurChamp)
        {
            try
            {
                Champ champ = Champ.LoadInstanceFromId(idChamp);
                if (champ != null)
                {
                    DocIndex ind = ObtenirIndex()[champ.Code] as DocIndex;

                    if (ind != null)
                    {
                        // A null or empty value deletes the existing entry instead of storing an
                        // empty value.
                        if (valeurChamp != null)
                        {
                            if (!string.IsNullOrEmpty(valeurChamp.ToString()))
                            {
                                ind.Champ = champ;
                                ind.ValeurAsObject = valeurChamp;
                                MettreAJourIndex(ind);
                            }
                            else
                                SupprimerIndex(ind);
                        }
                        else
                            SupprimerIndex(ind);
                    }
                    else
                    {
                        // When no entry exists yet, the add overload drops a null or empty value,
                        // so nothing is written.
                        AjouterIndex(champ, valeurChamp);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(
                                "Erreur lors de la tentative de mise à jour de l'index d'IdChamp="
                                + idChamp.ToString() + " du document."
                                , ex);
            }
        }

        /// <summary>
        /// Met à jour l'index du document dans une transaction.
        /// </summary>
        /// <param name="idChamp">l'id du champ</param>
        /// <param name="valeurChamp">la valeur du champ</param>
        public void MettreAJourIndexDansTransaction(int idChamp, object valeurChamp)
        {
            using (TransactionScope trans = new TransactionScope(
                                                                TransactionScopeOption.Required))
            {
                MettreAJourIndex(idChamp, valeurChamp);

                trans.Complete();
            }
        }

        /// <summary>
        /// Ecrase la méthode ToString.
        /// </summary>
        /// <returns>Retourne le nom du document</returns>
        public override string ToString()
        {
            return this.Nom;
        }

        /// <summary>
        /// Charge les minutes ayant une date de signature renseignée.
        /// </summary>
        /// <returns>La liste des minutes</returns>
        public static StoredObjectList<Document> ChargerMinutesAvecDateSignatureRenseignee()
        {
            Bibliotheque bib = Bibliotheque.LoadInstanceFromCode("Minute");
            // Only documents in the "Minute" library that have a non-null DateSignature index are
            // kept; LoadInstanceFromCode must find that library or bib.Id fails.
            string filter = "DOCUMENT.ID_BIBLIOTHEQUE=" + SQLUtil.ObjectValueToSqlString(bib.Id)
                + " AND DOCUMENT.ID_DOCUMENT IN "
                + " (SELECT DOC_INDEX.ID_DOCUMENT FROM DOC_INDEX INNER JOIN CHAMP "
                + "ON DOC_INDEX.ID_CHAMP = CHAMP.ID_CHAMP WHERE CHAMP.CODE = 'DateSignature' AND not DOC_INDEX.VALEUR_DATE is null)";

            return Document.LoadCollection(filter, "NOM");
        }

        /// <summary>
        /// Charge les minutes dont la date de signature est entre les années passé en paramètre
        /// </summary>
        /// <param name="anneeDepart">Année de départ</param>
        /// <param name="anneeArrivee">Année d'arrivée</param>
        /// <returns>La liste des minutes</returns>
        public static StoredObjectList<Document> ChargerMinutesAvecFiltreSurDateSignature(
                                                                        int anneeDepart
                                                                        , int anneeArrivee)
        {
            Bibliotheque bib = Bibliotheque.LoadInstanceFromCode("Minute");
            string filter = "DOCUMENT.ID_BIBLIOTHEQUE=" + SQLUtil.ObjectValueToSqlString(bib.Id)
                + " AND DOCUMENT.ID_DOCUMENT IN "
                + " (SELECT DOC_INDEX.ID_DOCUMENT FROM DOC_INDEX INNER JOIN CHAMP "
                + "ON DOC_INDEX.ID_CHAMP = CHAMP.ID_CHAMP WHERE CHAMP.CODE = 'DateSignature' AND not DOC_INDEX.VALEUR_DATE is null "
                + "AND YEAR(DOC_INDEX.VALEUR_DATE)>=" + SQLUtil.ObjectValueToSqlString(anneeDepart)
                + " AND YEAR(DOC_INDEX.VALEUR_DATE)<=" + SQLUtil.ObjectValueToSqlString(anneeArrivee)
                + ")";


            return Document.LoadCollection(filter, "NOM");
        }

        /// <summary>
        /// Exporte un fichier sur le disque.
        /// </summary>
        /// <param name="cheminRepertoire">Le chemin vers le répertoire de destination du document à exporter</param>
        /// <param name="exceptionsListe">Contient les éventuelles erreurs survenues lors du traitement</param>
        public void ExporterSurDisque(string cheminRepertoire, RalbenexList<Exception> exceptionsListe)
        {
            // A document without a signature date throws rather than adding to exceptionsListe;
            // only write failures are collected.
            DocIndex index = Index["DateSignature"] as DocIndex;
            if (index != null && index.ValeurDate.HasValue)
            {
                DateTime dateSignature = index.ValeurDate.Value;
                // The file goes to year\"MM - month name"\"dd - Libelle.ext", for example 2011\03
                // - mars\07 - Dupont.pdf, with the month name following the current culture.
                string chemin = Path.Combine(cheminRepertoire, dateSignature.Year.ToString());

                // Création du répertoire s'il n'existe pas :
                DirectoryInfo di = null;
                if (!Directory.Exists(chemin))
                {
                    di = Directory.CreateDirectory(chemin);
                }
                string chemin2 = Path.Combine(chemin, dateSignature.ToString("MM") + " - " + dateSignature.ToString("MMMM"));
                if (!Directory.Exists(chemin2))
                {
                    di = Directory.CreateDirectory(chemin2);
                }

                string extension = Path.GetExtension(Nom);
                string cheminFichier = Path.Combine(chemin2, dateSignature.ToString("dd") + " - " + RemplacerCaracteresSpeciauxDansNom(Libelle) + extension);

                // Tant qu'il existe un fichier qui s'appelle comme celui
                // qu'on veut créer, on incrémente le nom du fichier.
                while (File.Exists(cheminFichier))
                {
                    // Existing files are never overwritten; the name is incremented until it is
                    // free.
                    cheminFichier = FileUtil.IncrementFileName(cheminFichier);
                }

                try
                {
                    // Création du fichier que l'on veut copier et de son contenu :
                    FileStream fs = File.Create(cheminFichier);
                    fs.Write(Contenu, 0, Contenu.Length);

                    // Fermeture du flux :
                    fs.Close();
                }
                catch (Exception e)
                {
                    Exception fee = new Exception(
                            string.Format(
                                "Impossible de copier le fichier {0} dans le répertoire {1}."
                                , this.Nom, chemin2),
                        e);
                    Log.Write("GED module d'export", fee, LogType.Error);
                    exceptionsListe.Add(fee);
                }
            }
            else
            {
                throw new Exception(string.Format("Le document {0} ne possède pas de date de signature.", this.Nom));
            }
        }

        /// <summary>
        /// Sauvegarde une copie sous le chemin passé en paramètre.
        /// </summary>
        /// <param name="cheminCopie">Le chemin de la copie</param>
        public void EnregistrerCopieSous(string cheminCopie)
        {
            try
            {
                // An empty or null path does nothing and raises no error.
                if (!string.IsNullOrEmpty(cheminCopie))
                {
                    // Crée le répertoire s'il n'existe pas.
                    string repertoire = Path.GetDirectoryName(cheminCopie);
                    // A bare file name has no directory part, so the file is written in the
                    // working directory.
                    if (!string.IsNullOrEmpty(repertoire) && !Directory.Exists(repertoire))
                        Directory.CreateDirectory(repertoire);

                    // Création du fichier que l'on veut copier et de son contenu :
                    FileStream fs = new FileStream(cheminCopie, FileMode.Create);
                    fs.Write(Contenu, 0, Contenu.Length);

                    // Fermeture du flux :
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur lors de la tentative d'enregistrement de la copie du document.", ex);
            }
        }

        /// <summary>
        /// Méthode qui renvoit la liste des index du document
        /// </summary>
        /// <param name="tousIndex">Booleen servant, si true de savoir si on renvoi uniquement les champs visibles dans la modale ou tous les champs</param>
        /// <returns>La liste des index</returns>
        public RalbenexList<DocIndex> ListerIndex(bool tousIndex)
        {
            using (TransactionScope trans = new TransactionScope(TransactionScopeOption.Required))
            {
                try
                {
                    RalbenexList<DocIndex> docIndexList = new RalbenexList<DocIndex>();
                    int count = DocIndex.Count("Id_Document = " + Id);

                    if (count > 0)
                    {
                        // The count check avoids loading the index when the document has none.
                        foreach (DictionaryEntry de in Index)
                        {
                            DocIndex docIndex = de.Value as DocIndex;
                            // Assumes every entry has a loaded Champ; any exception makes the
                            // method return null instead of a list.
                            if (tousIndex || docIndex.Champ.Visible)
                                docIndexList.Add(docIndex);
                        }
                    }

                    trans.Complete();

                    return docIndexList;
                }
                catch (Exception)
                {
                    return null;
                }
            }

        }

        /// <summary>
        /// Méthode qui vérifie les droits de l'utilisateur sur le document
        /// </summary>
        /// <param name="droitEcritureUniquement">Paramètre si oui ou non on vérifie que les droits de l'utilisateur en écriture</param>
        /// <returns>Booléen si l'utilisateur a le droit ou non</returns>
        public bool VerifierDroitAccesUtilisateur(bool droitEcritureUniquement)
        {
            // Write rights are always checked; read rights are checked only when
            // droitEcritureUniquement is false, otherwise they stay refused.
            VerificationAutorisation VAEcriture = Utilisateur.ObtenirUtilisateurConnecte().VerifierAutorisation("GED", Bibliotheque.ObtenirCodeDroitEcritureSurPerimetre(this.IdBibliotheque));
            VerificationAutorisation VALecture = VerificationAutorisation.AutorisationRefusee;
            if (!droitEcritureUniquement)
                VALecture = Utilisateur.ObtenirUtilisateurConnecte().VerifierAutorisation("GED", Bibliotheque.ObtenirCodeDroitLectureSurPerimetre(this.IdBibliotheque));

            if (GEDConstants.GererLesPerimetres)
            {
                // A right limited to scopes only grants access when the document's scope code is
                // in the user's scope list.
                if (VAEcriture.Code == CODE_VERIFICATION_AUTORISATION.Autorise || (VAEcriture.Code == CODE_VERIFICATION_AUTORISATION.Perimetre && VAEcriture.CodesPerimetres.Contains(this.Perimetre.Code)))
                    return true;
                if (VALecture.Code == CODE_VERIFICATION_AUTORISATION.Autorise || (VALecture.Code == CODE_VERIFICATION_AUTORISATION.Perimetre && VALecture.CodesPerimetres.Contains(this.Perimetre.Code)))
                    return true;
            }
            else
            {
                if (VAEcriture.Code == CODE_VERIFICATION_AUTORISATION.Autorise)
                    return true;
                if (VALecture.Code == CODE_VERIFICATION_AUTORISATION.Autorise)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Méthode de comparaison avec un autre document
        /// </summary>
        /// <param name="other">Document à comparer</param>
        /// <returns>Le résultat de la comapraison à partir du premier champ visible qui diffère (en utilisant l'IComparable renvoyé par DocIndex.CompareTo)</returns>
        public int CompareTo(Document other)
        {
            // A document with no index sorts after one without, whatever the library.
            // Two documents without an index are equal.
            if (other == null)
                return 1;
            else if (other.Index == null || other.Index.Count == 0)
                return (this.Index == null || this.Index.Count == 0) ? 0 : 1;
            else if (this.Bibliotheque == null && other.Bibliotheque == null)
                return 0;
            else if (this.Bibliotheque == null && other.Bibliotheque != null)
                return -1;
            else if (this.Bibliotheque != null && other.Bibliotheque == null)
                return 1;
            else if (this.Bibliotheque != null && other.Bibliotheque != null && this.Bibliotheque.Id != other.Bibliotheque.Id)
                return this.Bibliotheque.Ordre.CompareTo(other.Bibliotheque.Ordre);
            else if (this.Bibliotheque != null && other.Bibliotheque != null)
            {
                int result = 0;
                // Visible fields are compared in order; the first difference decides, and an empty
                // value sorts before a filled one.
                foreach (Champ champ in this.Bibliotheque.ChampsVisibles)
                {
                    if (this.Index[champ.Code] != null && other.Index[champ.Code] == null)
                        result = 1;
                    else if (this.Index[champ.Code] == null && other.Index[champ.Code] != null)
                        result = -1;
                    else if (this.Index[champ.Code] != null && other.Index[champ.Code] != null)
                        result = (this.Index[champ.Code] as DocIndex).CompareTo(other.Index[champ.Code] as DocIndex);

                    if (result != 0)
                    {
                        break;
                    }
                }

                return result;
            }
            else
                return 0;
        }

        #endregion 

        #region private


        private string _libelle = null;
        private Perimetre _perimetre = null;
        private Hashtable _index = null;

        #endregion
    }
}
