/*
 * Converts records read through the INOT API into interop types: the person linked as a spouse,
 * stored documents, property and business-object addresses, property location, and the common
 * header of a record. The address mappers resolve the official commune name and INSEE code through
 * `_cog` from a city name and postal code. They turn coded street-type and country values into
 * labels through `TranslationCache`. The document mappers build a download URI from the caller's
 * source type and id plus the document's OBJID. `MapImmeubleLocalisationToInterop` takes only the
 * street part from `MapImmeubleAdresseToInterop`.
 */
using System.Collections.Generic;
using System.IO;
using BRINETRO.Interop.Domain;
using BRINETRO.Interop.Domain.LraInterfaces;
using BRINETRO.Interop.Domain.norm02;
using VelveRel.ApiBase;
using VelveRel.Inot.BusinessEntities;
using VelveRel.Inot.Domain;
using VelveRel.Inot.Domain.Auto;
using VelveRel.Inot.Domain.Files;
using VelveRel.Inot.Domain.Files.Immeubles;
using VelveRel.Inot.Domain.Files.Personnes;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.Belriren;
using Immeuble = VelveRel.Inot.Domain.Auto.Immeuble;
using VelveRel.Belriren;
using Microsoft.Data.SqlClient;
using System.IO.Compression;

namespace BRINETRO.Interop.InotConnector;

/// <summary>
/// LRA-Interop connector for the INOT Web API (VelveRel) system.
/// Implements ILraConnector, IRecherche, IObjet, IFichier, ILier, ICti.
/// </summary>
public partial class InotConnector : ILraConnector, IObjet, IRecherche, IFichier, ILier, ICti
{
    #region Mapping helpers

    /// <summary>
    /// A null civility gives `default(EnumCivilite)`, and any value other than the three matched
    /// ones gives `autre`. Exactly one first name is emitted, numbered "1". The reference carries
    /// `ObjectId` as a string and `ObjectName` as its label.
    /// </summary>
    private LienPersonneType MapConjointToLienInterop(Personne_physique pphy)
        => new LienPersonneType
        {
            civilite = pphy.Civilite switch
            {
                null => default(EnumCivilite),
                Personne_physique.Civilite_CIVEnum.Monsieur_20287 => EnumCivilite.Mr,
                Personne_physique.Civilite_CIVEnum.Madame_20289 => EnumCivilite.Mme,
                Personne_physique.Civilite_CIVEnum.Mademoiselle_20291 => EnumCivilite.Mlle,
                _ => EnumCivilite.autre,
            },
            nom = pphy.Nom,
            prenom = new List<LienPersonneTypePrenom> { new LienPersonneTypePrenom { numero = "1", Value = pphy.Prenom } },
            personnePhysique = new ElementReferenceType { @ref = pphy.ObjectId.ToString(), intitule = pphy.ObjectName },
        };

    private DocumentSimpleType MapEdocToDocumentInterop(DocumentElement edoc, string sourcetype, string sourceid)
    {
        // When `Nom` has no extension, the extension of `FileName` is appended so that the MIME
        // lookup and the safe file name get one. For example, `Nom` "Acte" with `FileName`
        // "scan.pdf" gives "Acte.pdf", while `Nom` "Acte.docx" is kept as it is.
        string extension = Path.GetExtension(edoc.Nom);
        var filename = edoc.Nom + (string.IsNullOrEmpty(extension) ? Path.GetExtension(edoc.FileName) : "");
        return new DocumentSimpleType
        {
            id = edoc.OBJID,
            intitule = edoc.Nom,
            dateCreation = edoc.DateCreation,
            dateModification = edoc.DateModification,
            nature = new List<string>() { edoc.TypeName },
            fichier = new List<FichierType> { new FichierType
            {
                // The MIME type is looked up from the built file name, so it depends on the
                // extension chosen above.
                mimeType = HeyRed.Mime.MimeTypesMap.GetMimeType(filename),
                nomFichier = FileHelper.GetSafeFilename(filename),
                uri = $"/interop/1.0/telecharger/{sourcetype}/{sourceid}/document/{edoc.OBJID}"
            } },
        };
    }

    /// <summary>
    /// Works like `MapEdocToDocumentInterop` but sets no `nature` list, and its download URI adds
    /// the query `?nature=edoc`.
    /// </summary>
    private DocumentSimpleType MapPieceToDocumentInterop(DocumentDetail edoc, string sourcetype, string sourceid)
    {
        string extension = Path.GetExtension(edoc.Nom);
        var filename = edoc.Nom + (string.IsNullOrEmpty(extension) ? Path.GetExtension(edoc.FileName) : "");
        return new DocumentSimpleType
        {
            id = edoc.OBJID,
            dateCreation = edoc.DateCreation,
            dateModification = edoc.DateModification,
            intitule = edoc.Nom,
            fichier = new List<FichierType> { new FichierType
            {
                mimeType = HeyRed.Mime.MimeTypesMap.GetMimeType(filename),
                nomFichier = FileHelper.GetSafeFilename(filename),
                uri = $"/interop/1.0/telecharger/{sourcetype}/{sourceid}/document/{edoc.OBJID}?nature=edoc"
            } },
        };
    }

    /// <summary>
    /// Copies street number, type and name as they are, and always sets `extensionNumero` to
    /// `autre`.
    /// </summary>
    private AdresseType MapImmeubleXmlAdresseToInterop(VelveRel.Inot.Domain.Files.Immeubles.adresse a, string type)
        => new()
        {
            codeCommunePostal = a.cdpostal,
            localite = _cog.CommuneNomOfficiel(a.localite, a.cdpostal),
            codeCommuneInsee = _cog.CommuneCodeInsee(a.localite, a.cdpostal),
            Item = new AdresseTypeVoie { numero = a.voienumero, typeVoie = a.type, voie = a.voie, extensionNumero = EnumComplementNumeroVoie.autre },
            type = type,
        };

    private AdresseType MapBoEtenduAdresseToInterop(Adresse a, string type)
    {
        // A missing country defaults to "FRANCE"; otherwise the country code is translated to its
        // label.
        string paysname = a.Pays != null ? TranslationCache.Get((int)a.Pays) : "FRANCE";
        var result = new AdresseType
        {
            Items = new string[] { paysname, _cog.PaysCodeInseeFromName(paysname) },
            ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.codePays, ItemsChoiceType.codePaysIso },
            codeCommunePostal = a.CP___Ville?.CityZip,
            localite = _cog.CommuneNomOfficiel(a.CP___Ville?.CityName, a.CP___Ville?.CityZip),
            codeCommuneInsee = _cog.CommuneCodeInsee(a.CP___Ville?.CityName, a.CP___Ville?.CityZip),
        };
        // Bis, Ter, Quater and Qinques map to their interop values, and any other `EVOI` value,
        // null included, maps to `autre`.
        result.Item = new AdresseTypeVoie
        {
            numero = a.N,
            typeVoie = a.Type == null ? null : TranslationCache.Get((int)a.Type),
            voie = a.Adresse_1,
            extensionNumero = a.EVOI == Adresse._EVOIEnum.Bis ? EnumComplementNumeroVoie.bis :
                              a.EVOI == Adresse._EVOIEnum.Ter ? EnumComplementNumeroVoie.ter :
                              a.EVOI == Adresse._EVOIEnum.Quater ? EnumComplementNumeroVoie.quater :
                              a.EVOI == Adresse._EVOIEnum.Qinques ? EnumComplementNumeroVoie.quinquies : EnumComplementNumeroVoie.autre,
        };
        result.complementAdresse1 = a.Adresse_2;
        result.type = type;
        return result;
    }

    /// <summary>
    /// Takes the city and postal code from `Service_de_la_publicite_fonciere`. Unlike the
    /// business-object mapper, it sets no country items.
    /// </summary>
    private AdresseType MapImmeubleAdresseToInterop(Immeuble a, string type)
    {
        var result = new AdresseType
        {
            codeCommunePostal = a.Service_de_la_publicite_fonciere?.CityZip,
            localite = _cog.CommuneNomOfficiel(a.Service_de_la_publicite_fonciere?.CityName, a.Service_de_la_publicite_fonciere?.CityZip),
            codeCommuneInsee = _cog.CommuneCodeInsee(a.Service_de_la_publicite_fonciere?.CityName, a.Service_de_la_publicite_fonciere?.CityZip),
            Item = new AdresseTypeVoie
            {
                numero = a.N,
                typeVoie = a.Type == null ? null : TranslationCache.Get((int)a.Type),
                voie = a.Adresse_1,
                extensionNumero = a.EVOI == Immeuble._EVOIEnum.Bis_200204 ? EnumComplementNumeroVoie.bis :
                                  a.EVOI == Immeuble._EVOIEnum.Ter_200223 ? EnumComplementNumeroVoie.ter :
                                  a.EVOI == Immeuble._EVOIEnum.Quater_200523 ? EnumComplementNumeroVoie.quater :
                                  a.EVOI == Immeuble._EVOIEnum.Qinques_200524 ? EnumComplementNumeroVoie.quinquies : EnumComplementNumeroVoie.autre,
            },
            complementAdresse1 = a.Adresse_2,
            type = type,
        };
        return result;
    }

    /// <summary>
    /// Builds the address directly but reuses the street `Item` from `MapImmeubleAdresseToInterop`.
    /// It also adds `complementAdresse2` from `Adresse_3` and fixes the type to "DOMICILE".
    /// </summary>
    private LocalisationType MapImmeubleLocalisationToInterop(Immeuble a)
        => new()
        {
            adresse = new AdresseType
            {
                codeCommunePostal = a.Service_de_la_publicite_fonciere?.CityZip,
                codeCommuneInsee = _cog.CommuneCodeInsee(a.Service_de_la_publicite_fonciere?.CityName, a.Service_de_la_publicite_fonciere?.CityZip),
                localite = _cog.CommuneNomOfficiel(a.Service_de_la_publicite_fonciere?.CityName, a.Service_de_la_publicite_fonciere?.CityZip),
                Item = MapImmeubleAdresseToInterop(a, "DOMICILE").Item,
                complementAdresse1 = a.Adresse_2,
                complementAdresse2 = a.Adresse_3,
                type = "DOMICILE"
            },
            cadastre = new List<CadastreType> { new CadastreType { id = a.Ref_Cadastrales, prefixeSection = a.Ref_Cadastrales } },
        };

    /// <summary>
    /// Fills only the header fields shared by every `FicheType`, so callers set the type-specific
    /// fields on the returned object.
    /// </summary>
    private T MapEntityToInterop<T, B>(B bo) where B : BaseBo where T : FicheType, new()
        => new T
        {
            id = bo.ObjectId.ToString(),
            intitule = bo.ObjectName,
            dateCreation = bo.ObjectCreated,
            dateModification = bo.ObjectEdited ?? bo.ObjectCreated
        };

    #endregion
}
