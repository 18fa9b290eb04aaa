/*
 * Wraps one DemandeDeVirement, either created for a file and act number or loaded by id through
 * VirementStorage, and drives its editing, sending and status tracking. The editing helpers create
 * or null the nested Affaire, person, address and destinataire objects that a form binds to.
 * SendVirement saves the demand, writes it to the accounting directory unless the transfer is
 * manual, records a Tahist entry and marks it sent. UpdateRetourCompta scans the error and AO
 * directories for the transfer number, maps what it finds onto Virement.Etat, and keeps the parsed
 * AO or error in fields that the read-only AO properties depend on. Static helpers fetch the
 * acquirer or vendor client of an act and convert it to PersonneType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Ralbenex.WinNotaires.Teleactes.Common.Virement;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Business;

namespace Ralbenex.WinNotaires.Teleactes.Business.Virement
{
    /// <summary>Cette classe est modifiable hormis les commentaires du type ''' # REGION ... </summary>
    public class VirementControleur
    {
   
        #region " VirementObject + propriétés"
      
        /// <summary>
        /// The demand every method works on, set only by the constructors; it is null after a
        /// failed load, which GetVirement turns into a null controller.
        /// </summary>
        [Browsable(true)]
        private DemandeDeVirement _virement;
        private bool _HideDestinataire = false;
        /// <summary>
        /// Parsed AO, set only by UpdateRetourCompta and null until an AO file is found. Every AO
        /// property dereferences it without a null check except CodeBanque and CodeGuichet, so the
        /// others throw before a successful read.
        /// </summary>
        private  Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.AVOPERE _AvisOperer;
        /// <summary>
        /// Parsed error file, replaced on each UpdateRetourCompta call; CodeErreur falls back to
        /// NonDefini while it is null.
        /// </summary>
        private Ralbenex.WinNotaires.Teleactes.Common.Virement.ERR.Erreur _Erreur;
        /// <summary>
        /// Passed to UpdateTaHIST through an int cast, which truncates any fractional part toward
        /// zero.
        /// </summary>
        private decimal _NumeroDocumentParent = 0;
        public List<Ralbenex.WinNotaires.Teleactes.Common.Virement.ERR.Erreur> ErreursListe;

        public DemandeDeVirement Virement
        {
            get { return _virement; }
            set { _virement = value; }
        }
        public bool HideDestinataire
        {
            get { return _HideDestinataire; }
            set { _HideDestinataire = value; }
        }
        
        /// <summary>
        /// Code d'erreur du virement
        /// </summary>
        public ZalsaRen.WinNotaires.Common.Teleactes.CodeErreur CodeErreur
        {
            get{if (_Erreur != null)return _Erreur.Code; else return  ZalsaRen.WinNotaires.Common.Teleactes.CodeErreur.NonDefini;}
        }

        /// <summary>
        /// Etat du virement
        /// </summary>
        public ZalsaRen.WinNotaires.Common.Teleactes.EtatVirement EtatVirement
        {
            // Reads the state stored on the demand itself, not the parsed AO, and throws when no
            // demand is loaded.
            get { return Virement.Etat; }
        }

        /// <summary>
        /// Document N° du document dans le planete qui sera lié à la demande de virement
        /// </summary>
        public decimal NumeroDocumentParent
        {
            get { return _NumeroDocumentParent; }
            set { _NumeroDocumentParent = value; }
        }


        #region Get for AO Parser in ExchangeFile
        /// <summary>
        /// Identifiant winnot du virement
        /// </summary>
        public string Numero
        {
            // Keeps the last 7 characters of REFCLT, e.g. "ABC0001234" (length 10) gives
            // Substring(3) = "0001234"; a reference shorter than 7 characters makes Substring
            // throw ArgumentOutOfRangeException.
            get { string refClt = _AvisOperer.VIREMENT.REFVIRT.CODE.REFCLT; return refClt.Substring(refClt.Length-7); }
        }
        /// <summary>
        /// C'est le montant du virement recu dans l'AO
        /// </summary>
        public decimal Montant
        {
            get { return _AvisOperer.VIREMENT.ORIGINE.MNTO; }
        }
        /// <summary>
        /// Transfert toute la collection de ligne de l'ao
        /// </summary>
        public string Libelle
        {
            get
            {
                string result = "";
                // Each TXTLIB is followed by one space, so lines "A" and "B" give "A B " with a
                // trailing space; an empty collection gives "".
                foreach (Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types.tLIB l in _AvisOperer.VIREMENT.LIBS.LIBCollection)
                {
                    result += l.TXTLIB+" ";
                }
                return result;
            }
        }
        /// <summary>
        /// Get the VCLEEXT[0] CLEEX
        /// </summary>
        public string ReferenceExterne
        {
            get
            {
                // Only the first CLEEXT entry is used, normalised to exactly 6 characters: "123"
                // is padded to "000123" and "12345678" is cut to "123456". With no entries the
                // property returns null.
                if (_AvisOperer.VIREMENT.REFVIRT.CODE.REFEXT.CLEEXTCollection.Count >= 1)
                {
                    string ret = _AvisOperer.VIREMENT.REFVIRT.CODE.REFEXT.CLEEXTCollection[0].VCLEEXT;
                    if (ret.Length > 6)
                    {
                        ret = ret.Substring(0, 6);
                    }
                    return ret.PadLeft(6, Char.Parse("0"));
                }
                return null;
            }
        }
        /// <summary>
        /// Code Banque du compte bancaire du notaire
        /// </summary>
        public string CodeBanque
        {
            // Returns string.Empty rather than throwing when no AO has been read yet, as does
            // CodeGuichet.
            get { if (_AvisOperer != null)return _AvisOperer.VIREMENT.ORIGINE.CPTO.CBQ;else return string.Empty; }
        }
        /// <summary>
        /// Code guichet du compte bancaire du notaire
        /// </summary>
        public string CodeGuichet
        {
            get { if (_AvisOperer != null) return _AvisOperer.VIREMENT.ORIGINE.CPTO.CGU; else return string.Empty; }
        }

        /// <summary>
        /// Numéro du compte bancaire du notaire (cpt + clerib)
        /// </summary>
        public string NumeroDeCompte
        {
            get
            {
                // Builds a 13-character value: the account cut or zero-padded to 11 characters,
                // then the key cut or zero-padded to 2. For example CPT "1234567" and CLERIB "5"
                // give "00001234567" + "05" = "0000123456705".
                string cpt = _AvisOperer.VIREMENT.ORIGINE.CPTO.CPT;
                if (cpt.Length > 11) cpt = cpt.Substring(0, 11);
                cpt = cpt.PadLeft(11, Char.Parse("0"));

                string clerib = _AvisOperer.VIREMENT.ORIGINE.CPTO.CLERIB;
                if (clerib.Length > 2) clerib = clerib.Substring(0, 2);
                clerib = clerib.PadLeft(2, Char.Parse("0"));

                return cpt + clerib;
            }
        }
        /// <summary>
        /// Domiciliation (Nombq) de retour dans l'AO, 
        /// ne doit pas etre confondu avec le compte domiciliaire du notaire
        /// </summary>
        public string Domiciliation
        {
            get { return _AvisOperer.VIREMENT.ORIGINE.CPTO.NomBq; }
        }
        /// <summary>
        /// Date de l’effet
        /// </summary>
        public DateTime Date
        {
            get { return _AvisOperer.VIREMENT.DTEFFET; }
        }
       
        #endregion 
        #endregion

        #region "Create & Save"
        /// <summary>
        /// The zip copy is written only after the storage save succeeds; false from either step
        /// gives false.
        /// </summary>
        public bool SaveDemandeDeVirement()
        {
            if (VirementStorage.Save(Virement))
                return VirementStorage.SaveFullXmlToZip(Virement);
            else return false;
        }

        /// <summary>
        /// Returns VirementStorage.SaveToComptaDirectory's code unchanged; SendVirement reads 0 as
        /// a failed send, -1 as an inaccessible directory and any other value as success.
        /// </summary>
        public int SendDemandeDeVirement(ref string errorValidate, IVirementContainer container)
        {
            //send Virement xml
            return VirementStorage.SaveToComptaDirectory(Virement, container);
        }
        /// <summary>
        /// Annule le virement
        /// </summary>
        /// <returns></returns>
        public bool AnnulerVirement(IVirementContainer container)
        {
            // The state is changed in memory first so that SauverVirement persists it; a failed
            // save throws, so true is returned only after a successful save.
            Virement.Etat = EtatVirement.Annuler;
            SauverVirement();
            return true;
        }
        #endregion

        /// <summary>
        /// Defaults to Version2007; it picks the flux type in SendVirement and the reception
        /// directory in UpdateRetourCompta.
        /// </summary>
        public VersionVirement VersionVirement = VersionVirement.Version2007;

        /// <summary>
        /// Starts a new demand for the given file and act numbers through VirementStorage.Create.
        /// </summary>
        public VirementControleur(int dosnum,int actnum)
        {
            Virement = VirementStorage.Create(dosnum,actnum);
        }

        /// <summary>
        /// Private so that loading by id goes through GetVirement, which discards the controller
        /// when Load returns null.
        /// </summary>
        private VirementControleur(int idVirement)
        {
            Virement = VirementStorage.Load(idVirement);
        }
        /// <summary>
        /// Return le virement pour toute action 
        /// </summary>
        /// <param name="idVirement"></param>
        /// <returns></returns>
        public static VirementControleur GetVirement(int idVirement)
        {
            VirementControleur v = new VirementControleur(idVirement);
            if (v.Virement == null) return null;
            return v;
        }

        #region " Gestions des boutons de personnes Physique morale"
        /// <summary>
        /// Working copies of both person kinds filled by InitializeVirement; the Activer methods
        /// attach one to Affaire and detach the other, so the detached one is still held here and
        /// can be reattached later.
        /// </summary>
        private PersonneMoraleType _personne_morale;
        private PersonnePhysiqueType _personne_physique;

        public PersonneMoraleType PersonneMorale
        {
            get { return _personne_morale; }
            set { _personne_morale = value; }
        }
        public PersonnePhysiqueType PersonnePhysique
        {
            get { return _personne_physique; }
            set { _personne_physique = value; }
        }

   


        /// <summary>
        /// Joue sur les deux Affichages (P) de maniière à activer le Personne morale et désactiver Personne Physique
        /// </summary>
        public void ActiverPersonneMorale()
        {
            // Creates Affaire when missing; if InitializeVirement has not run, _personne_morale
            // can still be null and the demand then gets no moral person.
            if(_virement.Affaire==null)_virement.Affaire=new AffaireType();
                _virement.Affaire.Personne_morale= _personne_morale;

            _virement.Affaire.Personne_physique = null;
            
        }

        /// <summary>
        /// Joue sur les deux Affichages (P) de maniière à activer le Personne Physique et désactiver le Personne morale
        /// </summary>
        public void ActiverPersonnePhysique()
        {
            if (_virement.Affaire == null) _virement.Affaire = new AffaireType();
                _virement.Affaire.Personne_physique= _personne_physique;

            _virement.Affaire.Personne_morale = null;
        }

        /// <summary>
        /// Vide le lots de propriétés bindé personne_physique et personne_morale   
        /// </summary>
        public void DesactiverPersonnes()
        {
            // Requires Affaire to exist, since both assignments go through it without a check.
            _virement.Affaire.Personne_physique = null;
            _virement.Affaire.Personne_morale = null;
        }


        #endregion

        #region " Pättern Initialiser les classes nul possibles pour chaque élémént"
        /// <summary>
        /// Call before the Activer methods: when Affaire already holds a person, the field takes
        /// that same object, otherwise a new empty one that stays unattached until activated. A
        /// physical person whose first-name collection is null gets a collection holding one empty
        /// entry for input.
        /// </summary>
        public void InitializeVirement()
        {
            if (_virement.Affaire == null) _virement.Affaire=new AffaireType();
            if (_virement.Affaire.Personne_morale == null) _personne_morale = new PersonneMoraleType(); else _personne_morale = _virement.Affaire.Personne_morale;
            if (_virement.Affaire.Personne_physique == null) _personne_physique = new PersonnePhysiqueType(); else _personne_physique = _virement.Affaire.Personne_physique;

            if (_personne_physique.PrenomCollection == null)
            {
                _personne_physique.PrenomCollection = new PrenomEtatCivilTypeCollection();
                _personne_physique.PrenomCollection.Add(new PrenomEtatCivilType());
            }
        }
        #endregion

        #region " Method model metier virement.cs"

        #region " Méthode d'envoi"

        /// <summary>
        /// Envoi un virement a la compta
        /// </summary>
        /// <returns></returns>
        public bool SendVirement(IVirementContainer container, bool isVirementManuel)
        {
            // Only Version2005 switches to the 2005 flux type; Version2007, Version2008 and
            // VersionV4 all send the default DemandeDeVirement type.
            TypeFlux fluxType = TypeFlux.DemandeDeVirement;

            if (VersionVirement == VersionVirement.Version2005)
                fluxType = TypeFlux.DemandeDeVirement2005;
            
            // Saving and zipping come first, so a failed save throws before anything is written to
            // the accounting directory.
            if (SaveDemandeDeVirement())
            {
                string err = string.Empty;
                int res = 0;
                
                // A manual transfer skips the write; res stays 0, but the check below is skipped
                // too, so it is still recorded and marked sent.
                if (!isVirementManuel)
                    res = SendDemandeDeVirement(ref err, container);
                
                
                if (!string.IsNullOrEmpty(err))
                    err = "\r\n" + err;
                
                if (!isVirementManuel)
                {
                    // 0 raises a generic send failure and -1 an inaccessible-directory failure;
                    // any other code continues to the history entry.
                    if (res == 0)
                        throw new ApplicationException("L'opération d'envoi n'a pas pu aboutir." + err);
                    else if (res == -1)
                        throw new ApplicationException("Le répertoire de demande de virement n'est pas accessible. \r\nL'opération d'envoi n'a pas pu aboutir." + err);
                }
                // Records the truncated parent document number, the numeric flux type code and the
                // current time formatted as yyyyMMddHHmmss, e.g. 20240315143005 for 15 March 2024
                // at 14:30:05, with the demand's act and file numbers.
                Tahist.UpdateTaHIST(0, (int)NumeroDocumentParent, "", ((int)fluxType).ToString(), DateTime.Now.ToString("yyyyMMddHHmmss"), this.Virement.NumeroDActe, this.Virement.NumeroDeDossier, 0, "", Ralbenex.WinNotaires.Data.ParametresIni.DernierConnecte, "");
                // Marked Envoyee only after the send checks pass; this second save uses plain Save
                // without the zip copy, and its result is returned.
                _virement.Etat = EtatVirement.Envoyee;
                return VirementStorage.Save(Virement);

            }
            else
                throw new ApplicationException("L'opération de sauvegarde n'a pas pu aboutir de votre demande de virement.");
        }


        /// <summary>
        /// Sauvegarde le virement
        /// </summary>
        public void SauverVirement()
        {
            if (!SaveDemandeDeVirement())
                throw new ApplicationException("L'opération de sauvegarde n'a pas pu aboutir de votre demande de virement.");
        }
        #endregion


        #region " Recupération des retours de comptabilisation du virement"

        public bool UpdateRetourCompta()
        {
            bool r = false;
            // Version2005 reads the TAV 2005 reception directory while Version2007, Version2008
            // and VersionV4 read the AO directory; all share the error directory. Any other
            // version returns false without scanning.
            switch (VersionVirement)
            {
                case VersionVirement.Version2005:
                    r = UpdateRetourCompta(Parametres.RepertoireReceptionTAV2005, Parametres.RepertoireDesErreursDeVirement, Virement.NumeroDeVirement);
                    break;
                case VersionVirement.Version2007:
                    r = UpdateRetourCompta(Parametres.RepertoireDesAO, Parametres.RepertoireDesErreursDeVirement, Virement.NumeroDeVirement);
                    break;
                case VersionVirement.Version2008:
                    r = UpdateRetourCompta(Parametres.RepertoireDesAO, Parametres.RepertoireDesErreursDeVirement, Virement.NumeroDeVirement);
                    break;
                case VersionVirement.VersionV4:
                    r = UpdateRetourCompta(Parametres.RepertoireDesAO, Parametres.RepertoireDesErreursDeVirement, Virement.NumeroDeVirement);
                    break;
            }
            return r;
        }

        /// <summary>
        /// Met à jour le statut du virement 
        /// </summary>
        /// <param name="ao_directory"></param>
        /// <param name="erreur_directory"></param>
        /// <returns></returns>
        public bool UpdateRetourCompta(string ao_directory, string erreur_directory, int numeroDeVirement)
        {
            // An error file takes precedence: when one is found the state becomes Erreur and the
            // AO directory is not scanned, so _AvisOperer keeps whatever an earlier call left in
            // it.
            System.IO.FileInfo erreurFileInfo = VirementStorage.ScanDirectoryForError(erreur_directory, numeroDeVirement);
            if (erreurFileInfo != null)
            {
                // The full path is rebuilt from the directory and file name with a backslash
                // separator.
                _Erreur = VirementStorage.GetErrFromFile(erreurFileInfo.Directory + "\\" + erreurFileInfo.Name);
            }
            else
            {
                // Clearing the error here stops a result from an earlier call from leaving the
                // demand in Erreur and keeping CodeErreur set.
                _Erreur = null;
            }
            if (_Erreur != null)
            {
                Virement.Etat = EtatVirement.Erreur;
            }
            else
            {
                System.IO.FileInfo aoFileInfo = VirementStorage.ScanDirectoryForAO(ao_directory, numeroDeVirement);
                if (aoFileInfo != null)
                {
                    _AvisOperer = VirementStorage.GetAOFromFile(aoFileInfo.Directory + "\\" + aoFileInfo.Name);
                }
                else
                {
                    // With no AO file the state is left unchanged and the method still returns
                    // true.
                    _AvisOperer = null;
                }
                if (_AvisOperer != null)
                {
                    // Maps BA to AOBArecu, OK to AOPRecu, KO to AONRecu and AT to AOATRecu. Any
                    // other ETAT returns false, leaving the state unchanged while the AO stays
                    // stored. The new state is only set in memory; nothing here saves it.
                    switch (_AvisOperer.VIREMENT.REFVIRT.ETAT)
                    {
                        case Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.ETAT.BA:
                            Virement.Etat = EtatVirement.AOBArecu;
                            break;
                        case Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.ETAT.OK:
                            Virement.Etat = EtatVirement.AOPRecu;
                            break;
                        case Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.ETAT.KO:
                            Virement.Etat = EtatVirement.AONRecu;
                            break;
                        case Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.ETAT.AT:
                            Virement.Etat = EtatVirement.AOATRecu;
                            break;
                        default:
                            return false;
                    }
                }
            }
            return true;
        }
        #endregion 
        #endregion


        #region " Méthodes commun "


        #region " Méthodes MAJ des personnes depuis les partis"


        /// <summary>
        /// Expects Affaire, its Personne_physique and its Adresse to exist already, as
        /// AddPersonnePhysique() and AddAdresse create them. The civility is passed through
        /// strings.Proper, and only the first address of the party is copied field by field; a
        /// party with no address replaces the demand's address with an empty one.
        /// </summary>
        public void AddPersonnePhysique(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonnePhysiqueType pp)
        {
            _virement.Affaire.Personne_physique.Civilite = ZalsaRen.Common.strings.Proper(pp.Etat_civil.Civilite.ToString());
            _virement.Affaire.Personne_physique.Nom = pp.Etat_civil.Nom;
            _virement.Affaire.Personne_physique.Prenoms = pp.Etat_civil.Prenoms;

            if (pp.AdresseCollection.Count > 0)
            {
                _virement.Affaire.Adresse.Code_postal = pp.AdresseCollection[0].Code_postal;
                _virement.Affaire.Adresse.Libelle_pays = pp.AdresseCollection[0].Libelle_pays;
                _virement.Affaire.Adresse.Lieu_dit = pp.AdresseCollection[0].Lieu_dit;
                _virement.Affaire.Adresse.Ligne2 = pp.AdresseCollection[0].Ligne2;
                _virement.Affaire.Adresse.Ligne3 = pp.AdresseCollection[0].Ligne3;
                _virement.Affaire.Adresse.Localite = pp.AdresseCollection[0].Localite;
                _virement.Affaire.Adresse.Voie = pp.AdresseCollection[0].Voie;
                _virement.Affaire.Adresse.Voie_extension = pp.AdresseCollection[0].Voie_extension;
                _virement.Affaire.Adresse.Voie_numero = pp.AdresseCollection[0].Voie_numero;
                _virement.Affaire.Adresse.Voie_type = pp.AdresseCollection[0].Voie_type;
            }
            else
                _virement.Affaire.Adresse = new AdresseType();
        }

        /// <summary>
        /// Same preconditions as the physical variant; the legal category takes the two-digit form,
        /// and a null party address replaces the demand's address with an empty one.
        /// </summary>
        public void AddPersonneMorale(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneMoraleType pm)
        {
            _virement.Affaire.Personne_morale.Categorie_juridique = pm.CategorieJuridiqueDeuxChiffres;
            _virement.Affaire.Personne_morale.Raison_sociale = pm.Raison_sociale;
            _virement.Affaire.Personne_morale.Immatriculation = pm.Immatriculation;

            if (pm.Adresse != null)
            {
                _virement.Affaire.Adresse.Code_postal = pm.Adresse.Code_postal;
                _virement.Affaire.Adresse.Libelle_pays = pm.Adresse.Libelle_pays;
                _virement.Affaire.Adresse.Lieu_dit = pm.Adresse.Lieu_dit;
                _virement.Affaire.Adresse.Ligne2 = pm.Adresse.Ligne2;
                _virement.Affaire.Adresse.Ligne3 = pm.Adresse.Ligne3;
                _virement.Affaire.Adresse.Localite = pm.Adresse.Localite;
                _virement.Affaire.Adresse.Voie = pm.Adresse.Voie;
                _virement.Affaire.Adresse.Voie_extension = pm.Adresse.Voie_extension;
                _virement.Affaire.Adresse.Voie_numero = pm.Adresse.Voie_numero;
                _virement.Affaire.Adresse.Voie_type = pm.Adresse.Voie_type;
            }
            else
                _virement.Affaire.Adresse = new AdresseType();
        }

        public void AddPersonneToVirement(Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneType personne)
        {
            // Any person for whom IsPersonnePhysique is false is treated as a moral person.
            if (personne.IsPersonnePhysique())
            {
                AddPersonnePhysique(personne.Personne_physique);
            }
            else
            {
                AddPersonneMorale(personne.Personne_morale);
            }        
        }
        #endregion

        #region " AddActiveandDesactivePersonnes"

        /// <summary>
        /// Ajouter une PM vide dans l'objet virement affaire 
        /// </summary>
        /// <returns></returns>
        internal bool AddPersonneMorale()
        {
            // Creates missing parents only and keeps existing data, so repeated calls are
            // harmless; always returns true.
            if (this.Virement.Affaire == null)
            {
                this.Virement.Affaire = new AffaireType();
            }
            if (this.Virement.Affaire.Personne_morale == null)
            {
                this.Virement.Affaire.Personne_morale = new PersonneMoraleType();
            }
            return true;
        }

        /// <summary>
        /// Efface la personne morale
        /// </summary>
        /// <returns></returns>
        internal bool DeletePersonneMorale()
        {
            // Tolerates a missing Affaire or moral person and returns true either way.
            if (this.Virement.Affaire != null && this.Virement.Affaire.Personne_morale != null)
            {
                this.Virement.Affaire.Personne_morale = null;
            }
            return true;
        }

        /// <summary>
        /// Ajoute une Pp 
        /// </summary>
        /// <returns></returns>
        internal bool AddPersonnePhysique()
        {
            // Same pattern as AddPersonneMorale(): existing objects are kept and true is always
            // returned.
            if (this.Virement.Affaire == null) this.Virement.Affaire = new AffaireType();
            if (this.Virement.Affaire.Personne_physique == null) this.Virement.Affaire.Personne_physique = new PersonnePhysiqueType();
            return true;
        }

        /// <summary>
        /// Efface la pp
        /// </summary>
        /// <returns></returns>
        internal bool DeletePersonnePhysique()
        {
            if (this.Virement.Affaire != null && this.Virement.Affaire.Personne_physique != null) this.Virement.Affaire.Personne_physique = null;
            return true;
        }

        /// <summary>
        /// Ajoute un prenoms à prenoms collection
        /// </summary>
        /// <returns></returns>
        internal bool AddPrenomToPersonnePhysique()
        {
            // Requires an existing physical person; each call appends one more empty first-name
            // entry after creating the collection if needed.
            if (this.Virement.Affaire.Personne_physique.PrenomCollection == null)
            {
                this.Virement.Affaire.Personne_physique.PrenomCollection = new PrenomEtatCivilTypeCollection();
            }
            this.Virement.Affaire.Personne_physique.PrenomCollection.Add(new PrenomEtatCivilType());
            return true;

        }

        internal bool DeletePrenomToPersonnePhysique()
        {
            return true;
        }

        /// <summary>
        /// Ajoute l'adresse du virement
        /// </summary>
        public bool AddAdresse()
        {
            // Creates only what is missing, so an address already filled in is kept.
            if (this.Virement.Affaire == null)
            {
                this.Virement.Affaire = new AffaireType();
            }
            if (this.Virement.Affaire.Adresse == null)
            {
                this.Virement.Affaire.Adresse = new AdresseType();
            }
            return true;
        }

        /// <summary>
        /// Ajoute le destinatire du virement
        /// </summary>
        public bool AddDestinataire()
        {
           
            // An entry is added only to an empty collection, so repeated calls keep a single
            // destinataire.
            if (this.Virement.DestinataireCollection == null)
            {
                this.Virement.DestinataireCollection = new DestinataireTypeCollection();
            }
            if (this.Virement.DestinataireCollection.Count == 0)
            {                
                this.Virement.DestinataireCollection.Add(new DestinataireType());
            }
            return true;
        }


        public bool DeleteDestinataire()
        {
            // Drops the whole collection rather than emptying it; AddDestinataire recreates it
            // from null.
            this.Virement.DestinataireCollection = null;
            return true;
        }  

        /// <summary>
        /// Supprime l'adresse du Virement
        /// </summary>
        public bool DeleteAdresse()
        {
            // Checks the demand but not Affaire, so Affaire must exist before calling.
            if (this.Virement != null && this.Virement.Affaire.Adresse != null)
                this.Virement.Affaire.Adresse = null;
            return true;
        }
        #endregion


        #endregion

        #region " Méthodes BDD WinNot"
        /// <summary>
        /// Return un client type conformé de celui qui correspond dans le windev à statut de l'acquéreur 
        /// </summary>
        public static Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneType CliaActAcquereur(decimal ActNum)
        {
            // Returns null when the act has no acquirer link; otherwise the client is loaded by
            // the link's Num and converted.
            Cliaact cliaactAcqu = ZalsaRen.WinNotaires.Business.Cliaact.GetAcquereurCliaactFromActNum(ActNum);
            if (cliaactAcqu == null) return null;
            Client winnotClient = ZalsaRen.WinNotaires.Business.Client.GetClient(cliaactAcqu.Num);
            return ClientToPersonneType(winnotClient);
        }
        /// <summary>
        /// Return un Client type au statut du vendeur pour le facile virement
        /// </summary>
        public static Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneType CliaActVendeur(decimal ActNum)
        {
            // Same chain as CliaActAcquereur, starting from the vendor link.
            Cliaact cliaactAcqu = ZalsaRen.WinNotaires.Business.Cliaact.GetVendeurCliaactFromActNum(ActNum);
            if (cliaactAcqu == null) return null;
            Client winnotClient = ZalsaRen.WinNotaires.Business.Client.GetClient(cliaactAcqu.Num);
            return ClientToPersonneType(winnotClient);
        }

        /// <summary>
        /// Test si l'acte pour cliaact n°actnum est un couple 
        /// </summary>
        /// <param name="actNum">num de l'acte</param>
        /// <param name="clientFrom">choix du statut (vendeur ou acquéreur)</param>
        /// <returns>true si c'est un couple</returns>
        public static bool IsCouple(decimal actNum,ClientFrom clientFrom)
        {
            // Any ClientFrom value other than ActeVendeur reads the acquirer link; a missing link
            // gives false, and a ConjointNum above zero marks a couple.
            Cliaact cliaactAcqu;
            if (clientFrom == ClientFrom.ActeVendeur) cliaactAcqu = ZalsaRen.WinNotaires.Business.Cliaact.GetVendeurCliaactFromActNum(actNum);
            else cliaactAcqu = ZalsaRen.WinNotaires.Business.Cliaact.GetAcquereurCliaactFromActNum(actNum);
            if (cliaactAcqu == null) return false;
            return (cliaactAcqu.ConjointNum > 0);
        }
        /// <summary>
        /// Converti un client export de winnot au format PersonneType
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        public static Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneType ClientToPersonneType(ZalsaRen.WinNotaires.Business.Client client)
        {
            // A null client gives null; a client that is neither PP nor PM still yields a
            // PersonneType carrying only Identifiant, which is the client number as text.
            Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneType pers = new Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.PersonneType();
            if (client == null) return null;
            if (client.IsPP())
                pers.Personne_physique =
                    Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange.WinnotDataImporter.Client2PersonnePhysique(client, client.Num.ToString());
            else if (client.IsPM()) pers.Personne_morale = WinnotExchange.WinnotDataImporter.Client2PersonneMorale(client, client.Num.ToString());
            pers.Identifiant = client.Num.ToString();
            return pers;
        }
        #endregion
        }
}
