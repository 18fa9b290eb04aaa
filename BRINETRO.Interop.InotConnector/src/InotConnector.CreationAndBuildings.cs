/*
 * Creates case folders in the Inot service, each made of a root Dossier and a mutation or loan
 * sub-folder, and attaches parties to them. It also creates natural persons and reads buildings
 * and their documents back into the interop types. CreerDossier builds the root, then the
 * sub-folder, and links the two. It then hands each party to InsererPartie, which resolves the
 * person by ref or by name search and links them to both folders. LierPersonneAuDossier does the
 * same linking for an existing sub-folder, finding the root through the link with value 12 that
 * CreerDossier creates. LireBien combines the building entity with its building file and returns
 * partial data when that file cannot be read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MimeTypes;
using Microsoft.Extensions.Logging;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using VelveRel.Inot;
using VelveRel.Inot.BusinessEntities;
using VelveRel.Inot.Domain.Auto;
using VelveRel.Inot.Domain.Files.Immeubles;
using VelveRel.Inot.Domain.Person;
using VelveRel.Inot.InotConfiguration;
using DossierType = BRINETRO.Interop.Domain.norm02.DossierType;
using Monsieur = VelveRel.Inot.Domain.Auto.Monsieur;
using ObjetType = BRINETRO.Interop.Domain.norm02.ObjetType;
using Personne_physique = VelveRel.Inot.Domain.Auto.Personne_physique;

namespace BRINETRO.Interop.InotConnector
{
    public partial class InotConnector : ILraConnector, IRecherche, IObjet, IFichier, ILier, ICti
    {
        public async Task<string> CreerDossier(DossierType dto)
        {
            // Only the first entry of dto.type is used; a null or empty type list and an empty
            // intitule are rejected before any entity is created.
            if (dto.type is null || !dto.type.Any()) throw new ArgumentException("type is required");
            var type = dto.type.First();
            if (string.IsNullOrEmpty(dto.intitule)) throw new ArgumentException("intitule is required");

            //Recuperer les notaires et redacteurs dans un premier temps
            KeyValuePair<int, string>? notaire = null;
            // Both stay null when there is no redaction block or no matching user, and the folder
            // is then created without a notaire or clerc.
            KeyValuePair<int, string>? clerc = null;

            if (dto.detailsMutation?.redaction is not null)
            {
                if (dto.detailsMutation.redaction.notaire is not null
                    && !string.IsNullOrEmpty(dto.detailsMutation.redaction.notaire.nom))
                {
                    // The name is upper-cased before the lookup and only users flagged Notaire are
                    // kept; when several match, the first one wins, and int.Parse throws if its
                    // OBJID is not numeric.
                    var user = _service.GetUsersData(dto.detailsMutation?.redaction?.notaire.nom.ToUpper())
                        .Where(u => u.Notaire);
                    if (user.Any()) notaire = new KeyValuePair<int, string>(int.Parse(user.First().OBJID), user.First().Nom);
                }
                if (dto.detailsMutation.redaction.redacteur is not null
                    && !string.IsNullOrEmpty(dto.detailsMutation.redaction.redacteur.nom))
                {
                    // Same lookup as for the notary, but this one keeps only users not flagged
                    // Notaire.
                    var user = _service.GetUsersData(dto.detailsMutation?.redaction?.redacteur.nom.ToUpper())
                        .Where(u => !u.Notaire);
                    if (user.Any()) clerc = new KeyValuePair<int, string>(int.Parse(user.First().OBJID), user.First().Nom);
                }
            }
            // Hypotheque gives PRET, PRT and rate "0,33"; every other type, promesseVente
            // included, gives VENTE, MUT and "1". The signature date falls back from dateSignature
            // to dateSignaturePrevue, then to default(DateTime). Comments are joined with spaces,
            // and Note is null when there are none.
            var dossier = new Dossier()
            {
                Nature = type == EnumTypeDossier.hypotheque ? "PRET" : "VENTE",
                Nom_du_scenario = type == EnumTypeDossier.hypotheque ? "PRT" : "MUT",
                Date_douverture = dto.dateCreation,
                Etat = Dossier.Etat_STAFEnum.En_cours_40001,
                Notaire = notaire,
                Clerc = clerc,
                Intitule = dto.intitule,
                Signature_previsionnelle = dto.detailsMutation?.dateSignature ?? dto.detailsMutation?.dateSignaturePrevue ?? default(DateTime),
                Note = dto.commentaires is not null && dto.commentaires.Any() ? String.Join(" ", dto.commentaires?.Select(c => c.Value)) : null,
                Assiette = dto.finance?.prixGlobal?.prixEvaluation,
                Taux_en__ = (type == EnumTypeDossier.hypotheque ? "0,33" : "1")
            };
            // Forecast amount is assiette times rate divided by 100, rounded to 2 decimals: an
            // assiette of 200000 gives 660.00 for hypotheque and 2000.00 otherwise. It stays unset
            // when no prixEvaluation is given.
            if (dossier.Assiette.HasValue) dossier.Montant_previsionnel = Math.Round(dossier.Assiette.Value * (type == EnumTypeDossier.hypotheque ? (decimal)0.33 : 1) / 100, 2);
            // The root is created first because its id is needed to link the sub-folder and every
            // party.
            var frotId = _service.CreateEntity(dossier);

            // The sub-folder copies notaire, clerc, intitule, nature and scenario from the root,
            // and its family code follows the same hypotheque test.
            Sous_Dossier sousDossier;
            if (type != EnumTypeDossier.hypotheque)
                sousDossier = new Dossier_de_mutation();
            else
                sousDossier = new Dossier_de_prêt();
            sousDossier.Notaire = dossier.Notaire;
            sousDossier.Clerc = dossier.Clerc;
            sousDossier.Intitule = dossier.Intitule;
            sousDossier.Nature = dossier.Nature;
            sousDossier.Nom_du_scenario = dossier.Nom_du_scenario;
            sousDossier.Famille_de_sous_dossier = (type == EnumTypeDossier.hypotheque ? "FIpt" : "FImu");

            var foldId = _service.CreateEntity(sousDossier) ;
            // LierPersonneAuDossier later climbs from a sub-folder to its root by searching for a
            // link with detail 12, so this value must stay in step with that lookup.
            _service.LinkEntities(frotId, frotId, foldId, 12);

            // Ajouter les parties
            if (dto.parties != null)
            {
                foreach (var partie in dto.parties)
                {
                    // Party failures are logged inside InsererPartie, not thrown, so one bad party
                    // neither stops the others nor undoes the folders.
                    InsererPartie(partie, type, frotId, foldId);
                }
            }
            
            // The sub-folder id is returned, not the root id.
            return foldId.ToString();
            
        }

        /// <summary>
        /// Resolution and linking sit in separate try blocks, so a lookup failure and a link
        /// failure are logged apart; the method returns silently when no person is found.
        /// </summary>
        private void InsererPartie(PartieType partie, EnumTypeDossier type, long frotId, long foldId)
        {
            long idPersonne = 0;
            try
            {

                if (partie.personne?.@ref is not null)
                {
                    // A non-numeric ref throws here and jumps to the catch, so the intitule search
                    // is not tried and the party is skipped.
                    idPersonne = long.Parse(partie.personne.@ref);
                    var pers = _service.GetPerson(idPersonne);
                    if (pers is null)
                    {
                        // An id that matches no person is reset to 0 so that the name search below
                        // runs instead.
                        idPersonne = 0;
                        LogMgr.LogWarning("L'identifiant fourni ne correspond pas à une personne : " + partie.personne.@ref);
                    }
                }
                if (idPersonne == 0 && partie.personne?.intitule is not null)
                {
                    List<PersonElement> persRes;
                    int count;
                    // Searches by intitule among those four person kinds, taking at most the first
                    // 50 results; count receives the total reported by the service.
                    persRes = _service.GetPersonData(null,partie.personne.intitule, "'MR','MME','SOC','BANK'",out count, 0, 50);
                    if (persRes is not null && count > 0 )
                    {
                        // A single match is taken directly, without checking the ref.
                        if (count == 1)
                            idPersonne = long.Parse(persRes.First().OBJID);
                        else
                        {
                            // With several homonyms, only the candidate whose Numero equals the
                            // party's ref is kept; any other case leaves idPersonne at 0 and the party
                            // is skipped.
                            var person = persRes.FirstOrDefault(pers => partie.personne.@ref is not null && pers.Numero == partie.personne.@ref);
                            if (person is not null) idPersonne = long.Parse(person.OBJID);
                            else
                                LogMgr.LogWarning("Plusieurs personnes détectées pour la personne " + partie.personne.intitule);
                        }
                    }
                    else 
                        LogMgr.LogWarning("Aucune personne trouvée pour la personne " + partie.personne.intitule);
                }
            }
            catch (Exception e)
            {
                LogMgr.LogError(e, "Erreur a la recherche du comparant " + partie.personne?.@ref + " " + partie.personne?.intitule);
            }

            // With no person resolved, neither the link property nor the link is created.
            if (idPersonne == 0) return;
            
            
            try 
            {
                // A link property record (present, not public, no spouse, Conjoint_ID -1) is
                // created first and its id is passed as the last argument of LinkEntities.
                var propObjId = _service.CreateLinkEntity(new LinkExtendedBo<Propriete_du_lien_Dossier___Personne>() {
                    Value = new Propriete_du_lien_Dossier___Personne() {
                        Publique = false, Present = true, Conjoint = false,
                        Presence_conjoint = false, Conjoint_ID = -1
                    }
                });

                // The link code depends on folder type and party type: hypotheque and the
                // mutation/promesseVente pair each have two codes, with physique taking the first
                // and other party types the second. Every remaining folder type uses 20448
                // whatever the party type.
                if (type == EnumTypeDossier.hypotheque)
                    _service.LinkEntities(frotId, foldId, idPersonne, partie.type == EnumTypePartie.physique ? 20341u : 20216,
                        -1, propObjId);
                else if((type == EnumTypeDossier.mutation) || (type == EnumTypeDossier.promesseVente))
                    _service.LinkEntities(frotId, foldId, idPersonne, partie.type == EnumTypePartie.physique ? 20390u : 20008,
                        -1, propObjId);
                else
                    _service.LinkEntities(frotId, foldId, idPersonne, 20448, -1, propObjId);
            }
            catch(Exception e)
            {
                // The error is logged with the party's ref and intitule and is not rethrown.
                LogMgr.LogError(e, "Erreur a la création du lien de comparution " + partie.personne?.@ref + " " + partie.personne?.intitule);
            }

        }

        public async Task<string> CreerPersonne(PersonnePhysiqueType dto)
        {
            Personne_physique pphy = null;
            // Civility is checked before any object is built, so a missing value creates nothing.
            if (!dto.etatCivil.civilite.HasValue)
                throw new ArgumentException("Impossible de créer une personne sans connaitre sa civilité");
            // Monsieur and Notaire get fixed civility and salutation values; madameMademoiselle
            // and monsieurMadame both build a Madame, whose civility and salutation are picked by
            // the two conditionals.
            if (dto.etatCivil.civilite.Value == EnumCivilite.monsieur)
                pphy = new VelveRel.Inot.Domain.Auto.Monsieur() { Civilite = Monsieur.Civilite_CIVEnum.Monsieur_20287, Salutation = Monsieur.Salutation_SALEnum.Cher_monsieur_20288 };
            else if (dto.etatCivil.civilite.Value == EnumCivilite.madameMademoiselle || dto.etatCivil.civilite.Value == EnumCivilite.monsieurMadame)
                pphy = new VelveRel.Inot.Domain.Auto.Madame()
                {
                    Civilite = (dto.etatCivil.civilite.Value == EnumCivilite.madameMademoiselle ?
                       Madame.Civilite_CIVEnum.Madame_20289 : Madame.Civilite_CIVEnum.Mademoiselle_20291),
                    Salutation = (dto.etatCivil.civilite.Value == EnumCivilite.madameMademoiselle ?
                       Madame.Salutation_SALEnum.Chere_madame_20290 : Madame.Salutation_SALEnum.Chere_mademoiselle_20292)
                };
            else if (dto.etatCivil.civilite.Value == EnumCivilite.notaire)
                pphy = new VelveRel.Inot.Domain.Auto.Notaire() { Civilite = Notaire.Civilite_CIVEnum.Maître_20293, Salutation = Notaire.Salutation_SALEnum.Cher_maître_20295 };
            // MapPersonneToBo fills the remaining fields from dto before the entity is created,
            // and the new id is returned as a string.
            MapPersonneToBo(dto, pphy);
            var newId = _service.CreateEntity(pphy);
            return newId.ToString();
        }

        public async Task<string> LierPersonneAuDossier(string dossierid, string personneid, PartieType partieDto)
        {
            // The id must point to an "F" entity that is not the FROT root; a missing entity
            // throws NullReferenceException and a wrong kind throws ArgumentException.
            BaseBo folder = _service.GetEntityBase(long.Parse(dossierid));
            if (folder is null) throw new NullReferenceException("Dossier non trouvé");
            if (folder.ObjectBoEntId != "F") throw new ArgumentException("id n'est pas un sousdossier");
            if (folder.ObjectBoid == "FROT") throw new ArgumentException("id n'est pas un sousdossier");

            // The root is found through the first link of the sub-folder with detail 12, as
            // CreerDossier creates it, and its parentObjId becomes the first argument of
            // LinkEntities.
            var frotLink = _service.GetLinksOfObject(folder.ObjectId).FirstOrDefault(l => l.linkDetailId == 12);
            if (frotLink is null) throw new InvalidOperationException("impossible de trouver le dossier racine");

            BaseBo persBo = _service.GetEntityBase(long.Parse(personneid));
            if (persBo is null) throw new NullReferenceException("personne non trouvée");
            // The person must exist and be a "P" entity.
            if (persBo.ObjectBoEntId != "P") throw new ArgumentException("id personne n'est pas une personne");

            var propObjId = _service.CreateLinkEntity(new LinkExtendedBo<Propriete_du_lien_Dossier___Personne>()
            {
                Value = new Propriete_du_lien_Dossier___Personne()
                {
                    Publique = false,
                    Present = true,
                    Conjoint = false,
                    Presence_conjoint = false,
                    Conjoint_ID = -1
                }
            });
            long newLnkId;
            // The code is keyed on the sub-folder's Boid: FIPT uses the hypotheque pair, other ids
            // starting with FI use the mutation pair, and anything else uses 20448, as
            // InsererPartie does.
            if (folder.ObjectBoid == "FIPT")
                newLnkId = _service.LinkEntities(frotLink.parentObjId, folder.ObjectId, persBo.ObjectId, partieDto.type == EnumTypePartie.physique ? 20341u : 20216,
                    -1, propObjId);
            else if (folder.ObjectBoid.StartsWith("FI"))
                newLnkId = _service.LinkEntities(frotLink.parentObjId, folder.ObjectId, persBo.ObjectId, partieDto.type == EnumTypePartie.physique ? 20390u : 20008,
                    -1, propObjId);
            else
                newLnkId = _service.LinkEntities(frotLink.parentObjId, folder.ObjectId, persBo.ObjectId, 20448, -1, propObjId);

            // Unlike CreerDossier, this returns the id of the new link.
            return newLnkId.ToString();
        }

        public async Task<ImmeubleType> LireBien(string id, bool avecDocuments = false)
        {
            // A non-numeric or negative id throws ArgumentException, while a valid id with no
            // building returns null.
            if (!uint.TryParse(id, out var uid)) throw new ArgumentException("L'id doit être un entier positif");
            VelveRel.Inot.Domain.Auto.Immeuble bo = _service.GetEntity<VelveRel.Inot.Domain.Auto.Immeuble>(uid, true);
            if (bo is null) return null;

            // The base mapping is completed with Numero as identifiantMetier and a localisation
            // taken from the entity.
            var result = MapEntityToInterop<ImmeubleType, VelveRel.Inot.Domain.Auto.Immeuble>(bo);
            result.identifiantMetier = bo.Numero;
            result.localisation = MapImmeubleLocalisationToInterop(bo);
            VelveRel.Inot.Domain.Files.Immeubles.Immeuble immo;
            try {
                // The building file is keyed by Numero parsed as int; any failure, including a
                // non-numeric Numero, is logged as a warning and the partially filled result is
                // returned.
                immo = _service.GetBuildingFile(int.Parse(bo.Numero));
            }
            catch(Exception exc)
            {
                LogMgr.LogWarning(exc, "Impossible de lire le détail du xml de la fiche immeuble");
                return result;
            }
            // The file's nom replaces intitule only when it is not null.
            result.intitule = immo.nom ?? result.intitule;
            // Only the first address's cadastres are used; each parcel's numero fills both id and
            // numeroPlan, and localite is copied from the already mapped address.
            if (immo.Adresses.Any())
                result.localisation.cadastre = immo.Adresses[0].Cadastres.Select(c => new CadastreType()
                {
                    id = c.numero,
                    localite = result.localisation.adresse.localite,
                    prefixeSection = c.indivision,
                    section = c.section,
                    numeroPlan = c.numero,
                    quartier = c.lieudit,
                    surfaceSection = new CadastreTypeSurfaceSection()
                    {
                        ha = c.contenanceha,
                        ares = c.contenanceares,
                        ca = c.contenanceca
                    }
                }).ToList();
            // Each lot's type string picks a typed item, and any unlisted type becomes
            // BienDiversType; when the file has no lots, lot stays null.
            result.lot = immo.lots?.Select(l => new LotType()
            {
                description = l.designationcourte,
                Item = l.type == "appartement" ? new BienAppartementType() :
                l.type == "garage" ? new BienGarageType() :
                l.type == "local" ? new BienLocalActiviteType() :
                l.type == "maison" ? new BienMaisonType() :
                l.type == "terrainNonAgricole" ? new BienTerrainNonAgricoleType() : new BienDiversType(),

                numero = l.numlot
            }).ToList();
            if(immo.Description is not null)
            {
                // The lotissement only carries the building's Batiment, put into numeroLot.
                result.lotissement = new LotissementType()
                {
                    numeroLot = immo.Description.Batiment,
                };
            }
            // Copropriete is filled only when nature is exactly "copropriété"; syndic is null
            // without a Syndic, otherwise it holds one contact with every syndic address mapped
            // under "ADRESSE".
            if(immo.nature == "copropriété")
            {
                result.copropriete = new CoproprieteType()
                {
                    syndic = immo.Syndic is null ? null : new CoproprieteTypeSyndic()
                    {
                        nom = immo.Syndic.nom,
                        contact = new List<ContactType>() {
                               new ContactType() {
                                   adresse = immo.Syndic.adresse.Select(a => MapImmeubleXmlAdresseToInterop(a,"ADRESSE")).ToList()}
                        }
                    }
                };
            }
            return result;
        }

        public async Task<DocumentSimpleType> LireBienDocument(string bienid, string documentid)
        {
            // The document is fetched by its id alone: uint.Parse throws on a non-numeric id, an
            // unknown document returns null, and bienid only goes to the mapper together with
            // "bien".
            var doc = _service.GetDocumentMetaData(uint.Parse(documentid));
            if (doc is null) return null;

            return MapEdocToDocumentInterop(doc, "bien", bienid);
        }
    }
}
