/*
 * Looks up document metadata by numeric id and either maps it to an interop document or opens the
 * stored file as a read stream. It resolves an object's display name and maps interop person data
 * onto a physical-person business object: names, socio-professional category, e-mails, phones and
 * up to three addresses. INSEE commune codes are turned into postal codes and uppercase,
 * accent-free city names through the commune register held in _cog. It also builds the interop
 * form of an act and reduces matrimonial regimes to three interop values.
 */
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.norm02;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.Rights;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using VelveRel.Inot;
using VelveRel.Inot.BusinessEntities;
using VelveRel.Inot.Domain.Auto;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.Belriren.BusinessEntities;
using VelveRel.Inot.Belriren.Domain.Auto;
using Personne = VelveRel.Inot.Domain.Auto.Personne;
using static BRINETRO.Interop.Domain.LraInterfaces.TelechargerActeOption;

namespace BRINETRO.Interop.InotConnector
{
    public partial class InotConnector : ILraConnector, IRecherche, IObjet, IFichier, ILier, ICti
    {
        public async Task<DocumentSimpleType?> LirePersonneDocument(string personneid, string documentid)
        {
            // The document id must parse as a uint, so a non-numeric or negative id throws instead
            // of returning null. Only missing metadata yields null; otherwise the result is built
            // by MapEdocToDocumentInterop, given "personne" and the person id.
            var doc = _service.GetDocumentMetaData(uint.Parse(documentid!));
            if (doc == null) return null;
            else return MapEdocToDocumentInterop(doc, "personne", personneid!);
        }

        public async Task<Stream?> TelechargerBienDocument(string immeubleid, string documentid)
        {
            var doc = _service.GetDocumentMetaData(uint.Parse(documentid!));
            if (doc == null) return null;
            // Opens the file path stored in the metadata for reading; the caller owns the returned
            // stream and must dispose it, and a missing file throws rather than returning null.
            return File.OpenRead(doc.Fichier!);
        }

        public async Task<Stream?> TelechargerDossierActe(string dossierid, string acteid, TelechargerActeOption option = AvecPiecesJointes)
        {
            // The act id is used as the document id in the metadata lookup, so the returned stream
            // is the act's own stored file.
            var doc = _service.GetDocumentMetaData(uint.Parse(acteid!));
            if (doc == null) return null;
            return File.OpenRead(doc.Fichier!);
        }

        public async Task<Stream?> TelechargerDossierActeDocument(string dossierid, string acteid, string documentid)
        {
            var doc = _service.GetDocumentMetaData(uint.Parse(documentid!));
            if (doc == null) return null;
            return File.OpenRead(doc.Fichier!);
        }

        public async Task<Stream?> TelechargerDossierDocument(string dossierid, string documentid, string? nature = null)
        {
            var doc = _service.GetDocumentMetaData(uint.Parse(documentid!));
            if (doc == null) return null;
            return File.OpenRead(doc.Fichier!);
        }

        public async Task<Stream?> TelechargerPersonneDocument(string personneid, string documentid)
        {
            var doc = _service.GetDocumentMetaData(uint.Parse(documentid!));
            if (doc == null) return null;
            return File.OpenRead(doc.Fichier!);
        }

        public async Task<string?> ResumeObjet(GrantTarget target, string? targetObjectId)
        {
            // Returns an empty string, never null, when the id is not a valid uint or no entity is
            // found; the parsed value is widened to long for the lookup.
            if (!uint.TryParse(targetObjectId, out var parsed)) return string.Empty;
            var info = _service.GetEntityBase((long)parsed);
            if (info == null) return string.Empty;
            return info.ObjectName;
        }

        public async Task<DossierType?> LireDossierAssociations(string id)
        {
            // Delegates to LireDossier with all three boolean flags set to false.
            return await LireDossier(id, false, false, false);
        }

        /// <summary>
        /// Only non-null input fields overwrite the business object, so values already present on
        /// pphy survive when the DTO leaves a field out.
        /// </summary>
        private void MapPersonneToBo(PersonnePhysiqueType dto, Personne_physique pphy)
        {
            if (dto.etatCivil != null)
            {
                if (dto.etatCivil.nom != null) pphy.Nom_etat_civil = dto.etatCivil.nom;
                if (dto.etatCivil.nomUsage != null) pphy.Nom = dto.etatCivil.nomUsage;
                // The first given name goes to Prenom; when there are several, Prenoms holds all
                // of them including the first, e.g. ["Jean","Marie"] gives Prenom "Jean" and
                // Prenoms "Jean Marie".
                if (dto.etatCivil.prenom != null && dto.etatCivil.prenom.Count > 0)
                {
                    pphy.Prenom = dto.etatCivil.prenom.First().Value;
                    if (dto.etatCivil.prenom.Count > 1) pphy.Prenoms = string.Join(" ", dto.etatCivil.prenom.Select(p => p.Value));
                }
                // Birth and death places are updated in place on the object's existing zip entries
                // rather than replaced.
                MapInseeToZip(dto.etatCivil.codeCommuneNaissanceInsee, pphy.CP___Ville_Naissance);
                if (dto.etatCivil.dateNaissance != null) pphy.DNaissance = dto.etatCivil.dateNaissance.Value;
                MapInseeToZip(dto.etatCivil.codeCommuneDecesInsee, pphy.CP___Ville_deces);
                if (dto.etatCivil.dateDeces != null) pphy.Deces = dto.etatCivil.dateDeces.Value;
                // Checks the resulting death date, so a date already stored on the object also
                // sets Decede; nothing here ever sets it back to false.
                if (pphy.Deces.HasValue) pphy.Decede = true;
                
            }
            if (dto.situation != null)
            {
                if (dto.situation.profession != null) pphy.Profession = dto.situation.profession;
                // Several interop categories collapse onto one local category, and any value not
                // listed falls to the enum's default value.
                if (dto.situation.categorieSocioProfessionnelle.HasValue)
                    pphy.CSP = (dto.situation.categorieSocioProfessionnelle.Value switch
                    {
                        EnumProfession.Agriculteurs => Personne_physique.CSP_CSOPEnum.Exploitant_agricole_20630,
                        EnumProfession.Artisans => Personne_physique.CSP_CSOPEnum.ArtisanCommercantChef_dentreprise_20631,
                        EnumProfession.Commercants => Personne_physique.CSP_CSOPEnum.ArtisanCommercantChef_dentreprise_20631,
                        EnumProfession.ChefsDEntreprise => Personne_physique.CSP_CSOPEnum.ArtisanCommercantChef_dentreprise_20631,
                        EnumProfession.ProfessionsLiberales => Personne_physique.CSP_CSOPEnum.Profession_liberale_20624,
                        EnumProfession.CadresFonctionPublique => Personne_physique.CSP_CSOPEnum.Cadre_et_profession_liberale_20632,
                        EnumProfession.CadresAdministratifsEtCommerciaux => Personne_physique.CSP_CSOPEnum.Cadre_et_profession_liberale_20632,
                        EnumProfession.IngenieursEtCadresTechniques => Personne_physique.CSP_CSOPEnum.Cadre_et_profession_liberale_20632,
                        EnumProfession.ProfessionsIntermediairesEntreprises => Personne_physique.CSP_CSOPEnum.Technicien_et_profession_intermediaire_20634,
                        EnumProfession.Techniciens => Personne_physique.CSP_CSOPEnum.Technicien_et_profession_intermediaire_20634,
                        EnumProfession.ContremaitresAgentsDeMaitrise => Personne_physique.CSP_CSOPEnum.Technicien_et_profession_intermediaire_20634,
                        EnumProfession.EmployesFonctionPublique => Personne_physique.CSP_CSOPEnum.Employe_20635,
                        EnumProfession.PoliciersEtMilitaires => Personne_physique.CSP_CSOPEnum.Employe_20635,
                        EnumProfession.EmployesAdministratifsEntreprise => Personne_physique.CSP_CSOPEnum.Employe_20635,
                        EnumProfession.EmployesDeCommerce => Personne_physique.CSP_CSOPEnum.Employe_20635,
                        EnumProfession.Ouvriers => Personne_physique.CSP_CSOPEnum.Ouvrier_20636,
                        EnumProfession.Retraites => Personne_physique.CSP_CSOPEnum.Retraite_20633,
                        EnumProfession.AutresPersonnesSansActiviteProfessionnelle => Personne_physique.CSP_CSOPEnum.Sans_activite_professionnelle_20637,
                        _ => default(Personne_physique.CSP_CSOPEnum),
                    });
            }
            // Only the first contact entry is read; any further contacts are ignored.
            if (dto.contact != null && dto.contact.Any())
            {
                ContactType contact = dto.contact.First();
                if (contact.email!=null && contact.email!.Any())
                {
                    // A PERSO e-mail always wins; otherwise the first e-mail is used only when the
                    // object has no e-mail yet, so an existing one is kept.
                    var eperso = contact.email.FirstOrDefault(c=>c.type=="PERSO");
                    if (eperso != null) pphy.Email = eperso.Value;
                    else if (string.IsNullOrEmpty(pphy.Email)) pphy.Email = contact.email.FirstOrDefault()!.Value;
                }
                if (contact.telephone != null && contact.telephone.Any())
                {
                    // Each phone type fills its own field using the first entry of that type;
                    // types not present leave their field unchanged, and entries of other types
                    // are ignored.
                    var tpersofixe = contact.telephone!.FirstOrDefault(t => t.type == "FIXE");
                    if (tpersofixe != null) pphy.Tel = tpersofixe.Value;
                    var tpro=contact.telephone!.FirstOrDefault(t => t.type == "PRO");
                    if (tpro != null) pphy.Tel1 = tpro.Value;
                    var tpersomobile = contact.telephone!.FirstOrDefault(t => t.type == "MOBILE");
                    if (tpersomobile != null) pphy.Tel2 = tpersomobile.Value;
                    var tfax=contact.telephone!.FirstOrDefault(t => t.type == "FAX");
                    if (tfax != null) pphy.Fax = tfax.Value;
                    var tfaxpro=contact.telephone!.FirstOrDefault(t => t.type == "FAXPRO");
                    if (tfaxpro != null) pphy.Fax1 = tfaxpro.Value;
                }
                if (contact.adresse != null && contact.adresse.Any())
                {
                    // DOMICILE, IMPOT and ACTIVITE INDEPENDANTE addresses go to Adresse, Adresse1
                    // and Adresse2 respectively, each from the first address of that type.
                    var dom=contact.adresse.FirstOrDefault(a=>a.type == "DOMICILE");
                    if (dom != null) MapAdresseToBoEtendu(dom, pphy.Adresse);
                    dom=contact.adresse.FirstOrDefault(a => a.type == "IMPOT");
                    if (dom != null) MapAdresseToBoEtendu(dom, pphy.Adresse1);
                    dom=contact.adresse.FirstOrDefault(a => a.type == "ACTIVITE INDEPENDANTE");
                    if (dom != null) MapAdresseToBoEtendu(dom, pphy.Adresse2);
                }
            }
        }

        /// <summary>
        /// Writes into adresse.Value field by field, so fields the input does not supply keep their
        /// previous values.
        /// </summary>
        private void MapAdresseToBoEtendu(AdresseType adr, ExtendedBo<Adresse> adresse)
        {
            if (adr.Item is AdresseTypeVoie voie)
            {
                if (voie.numero != null) adresse.Value.N = voie.numero;
                var typesVoie=System.Enum.GetNames(typeof(Adresse.Type_VOIEEnum));
                // First looks for an enum name equal to the street type ignoring case, then falls
                // back to the first enum name that starts with it; a null street type skips both
                // searches.
                string? typeSigle=voie.typeVoie==null?null:typesVoie.FirstOrDefault(v=>v.Equals(voie.typeVoie,StringComparison.OrdinalIgnoreCase));
                if(typeSigle==null) typeSigle = voie.typeVoie == null ? null : typesVoie.FirstOrDefault(v => v.StartsWith(voie.typeVoie,StringComparison.OrdinalIgnoreCase));
                if(typeSigle!=null && System.Enum.TryParse<Adresse.Type_VOIEEnum>(typeSigle,out var sigle))
                {
                    adresse.Value.Type = sigle;
                    if (voie.voie != null) adresse.Value.Adresse_1 = voie.voie;
                }
                else
                {
                    // When no enum name matches, the raw street type is kept as text in front of
                    // the street name, e.g. type "X" and street "Y" give "X Y".
                    if (voie.typeVoie != null && voie.voie != null) adresse.Value.Adresse_1 = $"{voie.typeVoie} {voie.voie}";
                    else if (voie.voie != null) adresse.Value.Adresse_1 = voie.voie;
                }
                // Bis, ter and quater map directly and spécial maps to Unmanaged; any other
                // extension leaves EVOI unchanged.
                if (voie.extensionNumero == EnumComplementNumeroVoie.bis) adresse.Value.EVOI = Adresse._EVOIEnum.Bis;
                else if (voie.extensionNumero == EnumComplementNumeroVoie.quater) adresse.Value.EVOI = Adresse._EVOIEnum.Quater;
                else if (voie.extensionNumero == EnumComplementNumeroVoie.ter) adresse.Value.EVOI = Adresse._EVOIEnum.Ter;
                else if (voie.extensionNumero == EnumComplementNumeroVoie.spécial) adresse.Value.EVOI = Adresse._EVOIEnum.Unmanaged;
            }
            if (adr.complementAdresse1 != null) adresse.Value.Adresse_2 = adr.complementAdresse1;
            // A supplied postal code is preferred; only without one is it derived from the INSEE
            // code.
            if (adr.codeCommunePostal != null) adresse.Value.CP___Ville.CityZip = adr.codeCommunePostal;
            else if (adr.codeCommuneInsee != null) adresse.Value.CP___Ville.CityZip = _cog.CodePostalFromCodeInsee(adr.codeCommuneInsee);
            // With an INSEE code the name comes from the register and is null if the commune is
            // unknown; otherwise the free-text locality is copied as given.
            if (adr.codeCommuneInsee != null) adresse.Value.CP___Ville.CityName = CommuneInseeToInot(_cog.CommuneFromCode(adr.codeCommuneInsee));
            else adresse.Value.CP___Ville.CityName = adr.localite;
        }

        /// <summary>
        /// Uppercases the commune's full name before stripping accents, e.g. "Évreux" becomes
        /// "ÉVREUX" and then "EVREUX".
        /// </summary>
        private static string? CommuneInseeToInot(IInseeCommune? commune)
        {
            if (commune==null) return null;
            else return RemoveDiacritics(commune.NomComplet.ToUpper());
        }

        private static string? RemoveDiacritics(string text)
        {
            // FormD splits each accented letter into a base letter followed by combining marks;
            // dropping the NonSpacingMark characters removes the accents, and FormC recomposes
            // whatever remains.
            var normalizedString = text.Normalize(System.Text.NormalizationForm.FormD);
            var stringBuilder = new System.Text.StringBuilder();

            foreach (var c in normalizedString)
            {
                var category = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
                if (category != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    stringBuilder.Append(c);
                }
            }
            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// A null or empty code leaves the entry untouched, and an unknown code only logs a
        /// warning.
        /// </summary>
        private void MapInseeToZip(string? codeCommuneInsee, ZipEntry inotZip)
        {
            if (!string.IsNullOrEmpty(codeCommuneInsee))
            {
                var commune = _cog.CommuneFromCode(codeCommuneInsee);
                if (commune != null)
                {
                    var cityName = CommuneInseeToInot(commune);
                    // Name and postal code are rewritten together only when the computed name
                    // differs, so an entry whose name already matches keeps its existing postal
                    // code.
                    if (inotZip.CityName != cityName)
                    {
                        inotZip.CityName = cityName;
                        inotZip.CityZip = _cog.CodePostalFromCodeInsee(codeCommuneInsee);
                    }
                }
                else LogMgr.LogWarning($"Impossible de trouver une correspondance pour la commune INSEE fournie {codeCommuneInsee}");
            }
        }

        private DocumentActeType MapActeToInterop(string dossierid, Acte bo)
        {
            // Common fields come from MapEntityToInterop; the act number becomes the business
            // identifier and the filing nature its single nature value.
            var result = MapEntityToInterop<DocumentActeType, Acte>(bo);
            result.identifiantMetier = bo.Numero;
            result.nature = new() { bo.Nature_Depot };
            result.version = new()
            {
                new()
                {
                    // Exactly one version is produced, always of type Enregistrable, with the
                    // signature date at day precision when the act is signed.
                    dateActe = bo.Signature == null ? null : new() { precision = EnumPrecisionDate.Jour, Value = bo.Signature.Value },
                    type = EnumTypeVersionDocument.Enregistrable,
                    notaire = bo.Notaire == null ? null : new() { nom = bo.Notaire.Value.Value },
                    referenceDossier = new() { @ref = dossierid },
                    fichier = (((BaseBo)bo).ObjectBoid != "FSIG") && (bo.Nom_du_fichier != null) ? new() {
                        new() {
                            // A file entry is listed only when the object's boid is not "FSIG" and
                            // a file name exists; otherwise the file list is empty, and the URI is
                            // built from the folder id and the act's object id.
                            nomFichier = extension(bo.Nom_du_fichier),
                            uri = string.Format("/interop/1.0/telecharger/dossier/{0}/acte/{1}", dossierid, ((BaseBo)bo).ObjectId),
                        }
                    } : new()
                 }
            };
            return result;
        }

        private EnumRegimeMatrimonial MapRegimeToInterop(Historique_marital value)
        {
            // Regime must be set before calling, since reading its Value on an empty regime
            // throws.
            switch (value.Regime!.Value)
            {
                // Marriage without a contract and the reduced-community contract both map to
                // communauteReduiteAuxAcquets.
                case Historique_marital.Regime_WREGEnum._04___Mariage_sans_contrat_celebre_apres_le_01021966:
                case Historique_marital.Regime_WREGEnum._30___Contrat_signe_a_partir_du_01021966_communaute_reduite_aux_acquêts:
                    return EnumRegimeMatrimonial.communauteReduiteAuxAcquets;
                // Pure separation, separation with a shared acquests company and participation in
                // acquests are all reported as separationDeBiens.
                case Historique_marital.Regime_WREGEnum._33___Contrat_signe_a_partir_du_01021966_separation_de_biens_pure_et_simple:
                case Historique_marital.Regime_WREGEnum._34___Contrat_signe_a_partir_du_01021966_separation_de_biens_avec_Societe_daquêts:
                case Historique_marital.Regime_WREGEnum._35___Contrat_signe_a_partir_du_01021966_participation_aux_acquêts:
                    return EnumRegimeMatrimonial.separationDeBiens;
                // Every other regime, including values added to the enum later, maps to autre.
                default:
                    return EnumRegimeMatrimonial.autre;
            }
        }
    }
}
