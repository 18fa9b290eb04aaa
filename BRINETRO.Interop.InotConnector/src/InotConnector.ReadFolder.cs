/*
 * Builds the interop view of one sub-folder by reading it, its parent root folder and the link
 * list of the sub-folder through the service. The links drive almost everything: the root folder
 * id, the goods, the persons and the documents all come from filtering that list by entity or
 * business-object code. Persons are split into parties and other stakeholders, and the
 * stakeholders are loaded as full entities and mapped to contacts. The three flags control extra
 * loading: acts and annexes need the root documents, and annexes also need one more links and
 * entities call per linked act.
 */
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using BRINETRO.Interop.Domain.History;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BRINETRO.Interop.Domain;
using VelveRel.Inot.Domain.Auto;
using MimeTypes;
using VersionA;
using BRINETRO.Interop.Domain.Context;
using VelveRel.Inot.Belriren.Services;
using VelveRel.Inot.Belriren.Domain;
using System.Security.Cryptography;
using VelveRel.Inot;
using System.Xml.Serialization;
using VelveRel.Inot.InotConfiguration;
using VelveRel.ApiBase;

namespace BRINETRO.Interop.InotConnector
{
    public partial class InotConnector : ILraConnector, IRecherche, IObjet, IFichier, ILier, ICti
    {
        /// <summary>
        /// The id is parsed as an unsigned integer and loaded as a Sous_Dossier. An unknown id
        /// returns null rather than throwing.
        /// </summary>
        public async Task<DossierType> LireDossier(string id, bool avecAnnexes = false, bool avecActes = false, bool avecFinance = false)
        {
            // Non-numeric, negative or empty ids fail TryParse and raise an ArgumentException
            // before any service call.
            if (!uint.TryParse(id, out var uid)) throw new ArgumentException("L'id doit être un entier positif");
            // Later steps need the sub-folder's fields, so a missing entity stops here.
            var subfolder = _service.GetEntity<Sous_Dossier>(uid, true);
            if (subfolder == null) return null;
            // Récupération des liens
            var links = _service.GetLinksOfObject(uid);
            // Root
            var rootObjId = links.FirstOrDefault(l => l.rootBOId == "FROT").rootObjId.Value;
            // Récupération du dossier notaire
            var root = _service.GetEntity<Dossier>(rootObjId, true);
            // Liste des documents du root
            IDictionary<long, BaseBoD> rootDocuments = null;
            // Only links whose child entity id is 'D' are loaded, in one batch keyed by object id.
            // The dictionary stays null when neither acts nor annexes are requested; the acte
            // lookup below copes with that through its null-conditional access.
            if (avecActes || avecAnnexes) rootDocuments = _service.GetEntities<BaseBoD>(links.Where(l => l.childEntityId == 'D').Select(l => l.childObjId).ToArray(), false);
            // Map
            var dossier = MapEntityToInterop<DossierType, Sous_Dossier>(subfolder);
            // Contenu dans le Dossier spécifique
            dossier.identifiantMetier = root.Numero;
            // The mapped DTO keeps its own identity, but its business identifier is the root
            // folder's number rather than the sub-folder's.
            dossier.intitule = subfolder.Intitule;
            // Business-object codes map as follows: FIMU gives Mutation, FIPI gives Hypothecaire
            // and FIPT gives Divers. Any other code, including other FI codes, falls back to
            // Autres.
            dossier.type = new List<EnumTypeDossier> { subfolder.ObjectBoid == "FIMU" ? EnumTypeDossier.Mutation :
                                                            subfolder.ObjectBoid == "FIPI" ? EnumTypeDossier.Hypothecaire :
                                                            subfolder.ObjectBoid == "FIPT" ? EnumTypeDossier.Divers :
                                                            EnumTypeDossier.Autres };

            // Contenu dans le Dossier notaire
            dossier.donneeComplementaire = new List<DonneeComplementaireType>
            {
                new DonneeComplementaireType { nom="NOTAIRE", Value = root.Notaire?.Value }
                , new DonneeComplementaireType { nom="CLERC", Value = root.Clerc?.Value }
                , new DonneeComplementaireType { nom="CLERCSECONDAIRE", Value = root.Clerc_secondaire?.Value }
                , new DonneeComplementaireType { nom="SECRETAIRE", Value = root.Secretaire?.Value }
                , new DonneeComplementaireType { nom="LIEN", Value =  $"inot://dossier/ouvrir/{root.Numero}" }
                , new DonneeComplementaireType { nom="ETAT", Value = root.Etat != null ? TranslationCache.Get((int)root.Etat.Value) : "" }
                , new DonneeComplementaireType { nom="NATURE", Value = subfolder.Nature }
            };
            // Without the flag, finance is never assigned. With it, prixGlobal is still null when
            // the root has no Assiette.
            if (avecFinance)
            {
                // Assiette becomes the evaluation price, for example an Assiette of 250000 gives
                // prixEvaluation 250000.
                dossier.finance = new FinanceType { prixGlobal = root.Assiette != null ? new PrixBienType { prixEvaluation = root.Assiette.Value } : null };
            }
            // Only sub-folders whose code starts with FI get mutation details, for example FIMU,
            // FIPI or FIPT.
            if (subfolder.ObjectBoid.StartsWith("FI"))
            {
                // Because && binds tighter than ||, this picks the first signed act whose deposit
                // nature is VENTE or PRET, or else any FSIG object whichever comes first. It stays
                // null when root documents were not loaded.
                var acteVente = rootDocuments?.Values.OfType<Acte>().FirstOrDefault(a => a.Signature != null && (a.Nature_Depot == "VENTE" || a.Nature_Depot == "PRET") || a.ObjectBoid == "FSIG");

                // MUTATION
                dossier.detailsMutation = new DetailsMutationType
                {
                    natureMutation = EnumNatureMutation.Vente,
                    dateSignature = acteVente?.Signature ?? default,
                    dateSignaturePrevue = acteVente?.Signature_previsionnelle ?? acteVente?.Signature ?? subfolder.Signature_previsionnelle ?? root.Signature_previsionnelle ?? default,
                    redaction = new DetailsMutationTypeRedaction
                    {
                        notaire = new NotaireType { nom = root.Notaire?.Value },
                        redacteur = new ContactType { nom = root.Clerc?.Value },
                        lra = acteVente is Fiche_signature ? null : new DetailsMutationTypeRedactionLra { nom = "INOT" },
                    }
                };
            }

            // Goods come straight from the 'I' links, using only the link's id and name, with no
            // extra service call.
            dossier.biens = links.Where(l => l.childEntityId == 'I')
                .Select(p => new BienMutationType
                {
                    @ref = p.childObjId.ToString(),
                    intitule = p.childObjName,
                }).ToList();
            // Liens des personnes
            var liensPersonnes = links.Where(l => l.childEntityId == 'P').ToList();
            // Parties exclude links with detail ids 23 and 24, and links whose translation
            // mentions 215CC, NOTAIRE, BANQUE or CAUTION. The excluded persons are picked up later
            // as stakeholders.
            dossier.parties = liensPersonnes.Where(l => l.linkDetailId != 23 && l.linkDetailId != 24 && !l.linkTraduction.Contains("215CC") && !l.linkTraduction.Contains("NOTAIRE") && !l.linkTraduction.Contains("BANQUE") && !l.linkTraduction.Contains("CAUTION"))
                .SelectMany(p =>
                {
                    // Each link yields one party and, at most, a second one for the spouse, so
                    // SelectMany flattens a list of one or two per link.
                    var ret = new List<PartieType> { new PartieType
                        {
                            // The lambda tests VENDEUR on every element, so the party is Debitrice
                            // when the translation contains VENDEUR or exactly equals one of the
                            // listed words. Otherwise it is Creditrice, for example PRENEUR.
                            type = new[] { "D'UNE PART", "DONATEUR", "TESTATEUR", "DONATEUR", "MANDANT", "BAILLEUR", "PRETEUR", "ADOPTANT", "DEPOSANT", "CEDANT", "CONCEDANT" , "CREANCIER", "CREDIT BAILLEUR" }
                                        .Any(t => p.linkTraduction.Contains("VENDEUR") || p.linkTraduction == t) ? EnumTypePartie.Debitrice : EnumTypePartie.Creditrice,
                            personne = new ElementReferenceType { @ref = p.childObjId.ToString(), intitule = p.childObjName },
                        }
                    };
                    // The spouse is added only when the link carries a spouse id and the decoded
                    // link extension says the spouse is present.
                    if (p.conjointObjId != null)
                    {
                        try
                        {
                            // A fresh extension object is created for the spouse id and then
                            // filled from the raw extension value stored on the link.
                            var linkExtensionValue = new LinkExtendedBo<Propriete_du_lien_Dossier___Personne>(p.conjointObjId.Value, 0u);
                            // If decoding or mapping throws, the catch below logs it and the main
                            // party is still returned without a spouse.
                            MapperHelper.DoMapExtension(linkExtensionValue, 0, p.linkExtensionValue, p.conjointObjId.Value);
                            // A null Presence_conjoint is treated the same as false.
                            if (linkExtensionValue.Value.Presence_conjoint != null && linkExtensionValue.Value.Presence_conjoint == true)
                            {
                                // The spouse copies the role computed for the first entry, so both
                                // sides of a couple land on the same side of the deal.
                                ret.Add(new PartieType { type = ret[0].type, personne = new ElementReferenceType { @ref = p.conjointObjId.Value.ToString(), intitule = p.conjointObjName } });
                            }
                        }
                        catch(Exception e)
                        {
                            // Logging names the extension id and the raw value so that a bad
                            // payload can be traced.
                            LogMgr.LogError(e, $"Erreur a la lecture des données du conjoint, lien={p.linkExtensionId}, valeur={p.linkExtensionValue}");
                        }
                    }
                    return ret;
                })
                .ToList();
            // These are references of everyone already placed as a party, spouses included, so
            // that none of them is repeated as a stakeholder.
            var existingP = new HashSet<string>(dossier.parties.Select(p => p.personne.@ref));
            // This is a deferred query, and it is evaluated twice: once for the id batch and once
            // for the matching below.
            var intervenantsIds = liensPersonnes.Where(l => !existingP.Contains(l.childObjId.ToString())).Select(l => new { l, l.childObjId });
            // All remaining person ids are fetched in a single call, and the result is keyed by
            // object id.
            var intervenantsObjects = _service.GetEntities<Personne>(intervenantsIds.Select(kvp => kvp.childObjId).ToArray(), true);
            // Ids the service did not return are dropped, so a missing person silently produces no
            // stakeholder.
            var intervenantsMapped = intervenantsIds.Where(kvp => intervenantsObjects.ContainsKey(kvp.childObjId)).Select(kvp => new { pers = intervenantsObjects[kvp.childObjId], lien = kvp.l });
            dossier.intervenants = new List<IntervenantType>();
            dossier.intervenants.AddRange(intervenantsMapped.Select(map =>
            {
                // Common fields come from the generic mapper; role, business number and contact
                // are then filled in here.
                var i = MapEntityToInterop<IntervenantType, Personne>(map.pers);
                // The order of the checks matters. BANQUE needs an exact match, while the rest are
                // substring tests in sequence, so a translation containing both MANDA and
                // CREANCIER yields Mandataire.
                i.role = map.lien.linkTraduction == "BANQUE" ? EnumRoleIntervenant.Creditrice :
                    map.lien.linkTraduction.Contains("MANDA") ? EnumRoleIntervenant.Mandataire :
                    map.lien.linkTraduction.Contains("DONATEUR") ? EnumRoleIntervenant.Donateur :
                    map.lien.linkTraduction.Contains("CREANCIER") ? EnumRoleIntervenant.Debitrice :
                    map.lien.linkTraduction.Contains("215CC") ? EnumRoleIntervenant.PiedEtat : EnumRoleIntervenant.Autre;
                // A person that is neither physical nor legal keeps a null contact list.
                i.identifiantMetier = map.pers.Numero;
                // Détail du contact :
                if (map.pers is Personne_physique p)
                    i.contact = new List<ContactType>
                    {
                        new ContactType //il semble que dossier!=notaire et qu'il faille refaire la map ici.
                        {
                            // For a physical person, the email list always holds one PERSO entry,
                            // even when the email is null. Phones with a null or empty value are
                            // filtered out.
                            nom = map.pers.Nom,
                            email = new List<ContactTypeEmail>{ new ContactTypeEmail{ type = "PERSO", Value = map.pers.Email } },
                            telephone = new[]
                            {
                                new ContactTypeTelephone { type = "FIXE", Value = p.Tel },
                                new ContactTypeTelephone { type = "PRO", Value = p.Tel1 },
                                new ContactTypeTelephone { type = "MOBILE", Value = p.Tel2 },
                                new ContactTypeTelephone { type = "FAX", Value = p.Fax },
                                new ContactTypeTelephone { type = "FAXPRO", Value = p.Fax1 },
                            }.Where(s => !string.IsNullOrEmpty(s.Value)).ToList(),
                            fonction = map.lien.linkTraduction,
                            civilite = p.Civilite == null ? EnumCivilite.Undefined :
                                (int?)p.Civilite == 20287 ? EnumCivilite.Madame :
                                (int?)p.Civilite == 20289 ? EnumCivilite.Undefined :
                                (int?)p.Civilite == 20291 ? EnumCivilite.SA :
                                (int?)p.Civilite == 20293 ? EnumCivilite.Confidentiel : 
                                (int?)p.Civilite == 20294 ? EnumCivilite.Confidentiel : 
                                EnumCivilite.Undefined,
                            prenom = p.Prenom,
                            adresse = new List<AdresseType> { MapBoEtenduAdresseToInterop(map.pers.Adresse.Value, "DOMICILE") },
                        }
                    };
                else if (map.pers is Personne_morale pm)
                    i.contact = new List<ContactType>
                    {
                        new ContactType //il semble que dossier!=notaire et qu'il faille refaire la map ici.
                        {
                            // For a legal entity, email is null when missing. Phones are filtered
                            // only on null, so empty strings are kept, and the Siret__siren value
                            // is carried in the first-name field.
                            nom = map.pers.Nom,
                            email = map.pers.Email != null ? new List<ContactTypeEmail>{ new ContactTypeEmail{ type = "PRO", Value = map.pers.Email } } : null,
                            telephone = new[]
                            {
                                new { type = "FIXE", val = pm.Tel },
                                new { type = "PRO", val = pm.Tel1 },
                                new { type = "MOBILE", val = pm.Tel2 },
                            }.Where(s => s.val != null).Select(s => new ContactTypeTelephone { type = s.type, Value = s.val }).ToList(),
                            fonction = map.lien.linkTraduction,
                            prenom = pm.Siret__siren,
                            adresse = new List<AdresseType> { MapBoEtenduAdresseToInterop(map.pers.Adresse.Value, "SIEGE") },
                        }
                    };
                // The mapped stakeholder is returned for AddRange; the address type is DOMICILE or
                // SIEGE depending on the person kind.
                return i;
            }));

            // Actes
            if (avecActes)
            {
                // Acts are DEED or FSIG links that were found among the 'D' documents loaded
                // earlier. Each one is mapped with the caller's original id string.
                dossier.documentActe = links.Where(l => (l.childBOId == "DEED" || l.childBOId == "FSIG") && rootDocuments.ContainsKey(l.childObjId))
                    .Select(l => MapActeToInterop(id, rootDocuments[l.childObjId] as Acte)).ToList();
            }
            // Annexes
            if(avecAnnexes) {
                // For each linked act, its own links are read and its children are loaded.
                // Courriers, eDocuments and sub-products under it then become documents whose
                // title is prefixed with "Acte - ".
                dossier.document = links.Where(l => l.childBOId == "DEED" || l.childBOId == "FSIG")
                    .Select(l => new { l, links = _service.GetLinksOfObject(l.childObjId) })
                    .SelectMany(subs =>
                    {
                        // This call runs once per act, after the GetLinksOfObject call for that
                        // act.
                        var childs = _service.GetEntities<BaseBoD>(subs.links.Select(l => l.childObjId).ToArray(), false);
                        // Children missing from the loaded dictionary are skipped, and act-level
                        // courriers are always given the nature Courrier.
                        return subs.links.Where(l => l.childBOId == "MAIL" && childs.ContainsKey(l.childObjId)).Select(l => new { l, bo = childs[l.childObjId] as Courrier })
                            .Select(l => new { l.l, l.bo, dto = MapEntityToInterop<DocumentSimpleType, Courrier>(l.bo) })
                            .Select(l =>
                            {
                                // The prefix marks documents that come from an act, for example
                                // "Acte - Procuration".
                                l.dto.intitule = $"Acte - {l.bo.Intitule}";
                                l.dto.datePeremption = l.bo.Peremption;
                                // Without a file name the list is empty rather than null. The
                                // download path is built from the folder id and the document's
                                // object id.
                                l.dto.fichier = l.bo.Nom_du_fichier != null ? new List<FichierType> {
                                    new FichierType { nomFichier = extension(l.bo.Nom_du_fichier), uri=$"/interop/1.0/telecharger/dossier/{dossier.id}/document/{l.bo.ObjectId}" }
                                } : new List<FichierType>();
                                // The nature is fixed for act-level courriers, whatever their tree
                                // position.
                                l.dto.nature = new List<string> { "Courrier" };
                                return l.dto;
                            })
                        .Union(
                            subs.links.Where(l => l.childBOId == "EDOC" && childs.ContainsKey(l.childObjId)).Select(l => new { l, bo = childs[l.childObjId] as eDocument })
                            .Select(l => new { l.l, l.bo, dto = MapEntityToInterop<DocumentSimpleType, eDocument>(l.bo) })
                            .Select(l =>
                            {
                                // This uses the same title prefix as the act's courriers.
                                l.dto.intitule = $"Acte - {l.bo.Intitule}";
                                l.dto.datePeremption = l.bo.Peremption;
                                // The same rule applies: an empty file list when there is no file
                                // name.
                                l.dto.fichier = l.bo.Nom_du_fichier != null ? new List<FichierType> {
                                    new FichierType { nomFichier = extension(l.bo.Nom_du_fichier), uri=$"/interop/1.0/telecharger/dossier/{dossier.id}/document/{l.bo.ObjectId}" }
                                } : new List<FichierType>();
                                // eDocuments shown in the AnnexeAAE tree become Annexe, and all
                                // others become Pièce.
                                l.dto.nature = new List<string> { l.bo.Arborescence == Values.ArborescenceAffichageDossier.AnnexeAAE ? "Annexe" : "Pièce" };
                                return l.dto;
                            })
                        )
                        .Union(
                            subs.links.Where(l => l.childBOId == "SPRO" && childs.ContainsKey(l.childObjId) && !l.childObjName.Contains("REPERTOIRE")).Select(l => new { l, bo = childs[l.childObjId] as Sous_produit })
                            .Select(l => new { l.l, l.bo, dto = MapEntityToInterop<DocumentSimpleType, Sous_produit>(l.bo) })
                            .Select(l =>
                            {
                                // Sub-products whose link name contains REPERTOIRE were excluded
                                // from this branch above.
                                l.dto.intitule = $"Acte - {l.bo.Intitule}";
                                // The expiry date is copied as is, null included.
                                l.dto.datePeremption = l.bo.Peremption;
                                // The download path has the same shape as for the other document
                                // kinds.
                                l.dto.fichier = l.bo.Nom_du_fichier != null ? new List<FichierType> {
                                    new FichierType { nomFichier = extension(l.bo.Nom_du_fichier), uri=$"/interop/1.0/telecharger/dossier/{dossier.id}/document/{l.bo.ObjectId}" }
                                } : new List<FichierType>();
                                // Every sub-product that passes the filter is labelled
                                // Sous-produit.
                                l.dto.nature = new List<string> { "Sous-produit" };
                                return l.dto;
                            })
                        );
                    })
                // Document du "Dossier" (qui n'apparait pas dans l'app d'ailleurs)
                .Union(links.Where(l => l.childBOId == "EDOC" && rootDocuments.ContainsKey(l.childObjId))
                    .Select(l => new { l, bo = rootDocuments[l.childObjId] as eDocument })
                    .Select(l => new { l.l, l.bo, dto = MapEntityToInterop<DocumentSimpleType, eDocument>(l.bo) })
                    .Select(edoc =>
                    {
                        // Root-level eDocuments keep their plain title, with no act prefix.
                        edoc.dto.intitule = edoc.bo.Intitule;
                        // The expiry date is taken from the root document unchanged.
                        edoc.dto.datePeremption = edoc.bo.Peremption;
                        // There is no file entry when the name is null.
                        edoc.dto.fichier = edoc.bo.Nom_du_fichier != null ? new List<FichierType> {
                                    new FichierType { nomFichier = extension(edoc.bo.Nom_du_fichier), uri=$"/interop/1.0/telecharger/dossier/{dossier.id}/document/{edoc.bo.ObjectId}" }
                                } : new List<FichierType>();
                        // This follows the same Annexe or Pièce rule as the act-level eDocuments.
                        edoc.dto.nature = new List<string> { edoc.bo.Arborescence == Values.ArborescenceAffichageDossier.AnnexeAAE ? "Annexe" : "Pièce" };
                        return edoc.dto;
                    })
                )
                    .Union(links.Where(l => l.childBOId == "MAIL" && rootDocuments.ContainsKey(l.childObjId)).Select(l => new { l, bo = rootDocuments[l.childObjId] as Courrier })
                    .Select(l => new { l.l, l.bo, dto = MapEntityToInterop<DocumentSimpleType, Courrier>(l.bo) })
                    .Select(edoc =>
                    {
                        // Root-level courriers also keep their plain title.
                        edoc.dto.intitule = edoc.bo.Intitule;
                        // Expiry comes from the courrier itself.
                        edoc.dto.datePeremption = edoc.bo.Peremption;
                        // The URI uses the same folder id as all other document entries.
                        edoc.dto.fichier = edoc.bo.Nom_du_fichier != null ? new List<FichierType> {
                                    new FichierType { nomFichier = extension(edoc.bo.Nom_du_fichier), uri=$"/interop/1.0/telecharger/dossier/{dossier.id}/document/{edoc.bo.ObjectId}" }
                                } : new List<FichierType>();
                        // Unlike act-level courriers, root courriers in the AnnexeAAE tree are
                        // labelled Annexe rather than Courrier.
                        edoc.dto.nature = new List<string> { edoc.bo.Arborescence == Values.ArborescenceAffichageDossier.AnnexeAAE ? "Annexe" : "Courrier" };
                        // The DTO returned here joins the final list, which is materialised once
                        // by ToList.
                        return edoc.dto;
                    })
                ).ToList();
            }
            // The result holds only the parts requested by the flags; unrequested acts, annexes
            // and finance are left unassigned.
            return dossier;
        }
    }
}
