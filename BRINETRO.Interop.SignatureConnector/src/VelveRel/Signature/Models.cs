using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRINETRO.Interop.Domain.norm02;

namespace VelveRel.Signature
{
    // The records of the "Signature par Ralbenex" REST API, as the connector reads them (JSON, names
    // as the API writes them; dates are Unix milliseconds).

    public class dossier
    {
        public long id { get; set; }
        public string numero { get; set; }
        public string nom { get; set; }
        public string nature { get; set; }
        public personne notaire { get; set; }
        public personne clerc { get; set; }
        public List<personne> personnes { get; set; } = new List<personne>();
        public List<immeuble> immeubles { get; set; } = new List<immeuble>();
        public List<acte> actes { get; set; } = new List<acte>();
        public List<courrier> courriers { get; set; } = new List<courrier>();
        public List<eDocument> pieces { get; set; } = new List<eDocument>();
    }

    /// <summary>A client (nature ClientPhysique or ClientMoral) or a member of the office.</summary>
    public class personne
    {
        public long id { get; set; }
        public string numero { get; set; }
        public string nom { get; set; }
        public string nature { get; set; }
        public string adresse { get; set; }
        public string complementAdresse { get; set; }
        public string codePostal { get; set; }
        public string ville { get; set; }
        public string pays { get; set; }
        public string telephone { get; set; }
        public string telephoneMobile { get; set; }
        public string email { get; set; }
    }

    public class immeuble
    {
        public long id { get; set; }
        public string numero { get; set; }
        public string nom { get; set; }
        public string codePostal { get; set; }
        public string ville { get; set; }
    }

    public class acte
    {
        public long id { get; set; }
        public string numero { get; set; }
        public string nom { get; set; }
        public string nature { get; set; }
        public long? dateSignature { get; set; }
        /// <summary>Size of the act's document; 0 when it has none.</summary>
        public long taille { get; set; }
    }

    public class courrier
    {
        public long id { get; set; }
        public string nom { get; set; }
        public string nature { get; set; }
    }

    public class courriel
    {
        public long id { get; set; }
        public string numero { get; set; }
        public string nom { get; set; }
        public string nature { get; set; }
    }

    /// <summary>A document (edoc or piece) of a case file, an act, a person or a property.</summary>
    public class eDocument
    {
        public long id { get; set; }
        public string numero { get; set; }
        public string nom { get; set; }
        /// <summary>The kind of file (its extension, e.g. "pdf").</summary>
        public string nature { get; set; }
        public long dateCreation { get; set; }
    }

    /// <summary>The answer of the interop export: a norm02 flux.</summary>
    public class interopReponse
    {
        public flux Flux { get; set; }
    }

    public static class SignatureExtensions
    {
        /// <summary>Unix milliseconds to local time.</summary>
        public static DateTime FromUnix(this long tick)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(tick).LocalDateTime;
        }

        public static async Task<IEnumerable<TResult>> SelectAsync<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, Task<TResult>> selector)
        {
            return await Task.WhenAll(source.Select(selector));
        }
    }
}

namespace VelveRel.Signature.mobile
{
    // The records of the API's "mobile" part: the full civil status and addresses of a client.

    public class personnePhysiqueMobile
    {
        public long id { get; set; }
        public string civilite { get; set; }
        public string nom { get; set; }
        public string prenom { get; set; }
        public long dateNe { get; set; }
        public pays paysNe { get; set; }
        public topad topadNe { get; set; }
        public ville villeNaissanceDisparue { get; set; }
        public bool decede { get; set; }
        public long? dateDeces { get; set; }
        public topad topadDeces { get; set; }
        public ville villeDecesDisparue { get; set; }
        public string infoMatrimoniale { get; set; } = "";
        public adresse adressePrincipale { get; set; }
        public ville villeDisparue { get; set; }
        public coordonnee coordonneePersonnelle { get; set; }
        public coordonnee coordonneeProfessionnelle { get; set; }
    }

    public class personneMoraleMobile
    {
        public long id { get; set; }
        public string denomination { get; set; }
        public string siret { get; set; }
        public string capital { get; set; }
        public string etatRCS { get; set; } = "";
        public topad topadRCS { get; set; }
        public formeteleacte formeteleacte { get; set; }
        public adresse adresse { get; set; }
        public ville villeDisparue { get; set; }
        public coordonnee coordonnees { get; set; }
    }

    public class adresse
    {
        public string numeroVoie { get; set; }
        /// <summary>bis, ter, quater, quinquies.</summary>
        public string ordreVoie { get; set; }
        public typeVoie typeVoie { get; set; }
        public string nomVoie { get; set; }
        public string lieuDit { get; set; }
        public topad topad { get; set; }
        public string villeEtrangere { get; set; }
    }

    public class coordonnee
    {
        public string email { get; set; }
        public string telephoneFixe { get; set; }
        public string telephonePortable { get; set; }
    }

    /// <summary>A commune of the TOPAD table: its postal code and its code within the department.</summary>
    public class topad
    {
        public long id { get; set; }
        public string codePostal { get; set; }
        public string codeCommune { get; set; }
        public string nomVille { get; set; }
    }

    /// <summary>A commune that no longer exists.</summary>
    public class ville
    {
        public string nomVille { get; set; }
    }

    /// <summary>A country, by its INSEE code.</summary>
    public class pays
    {
        public int code { get; set; }
        public string libelle { get; set; }
    }

    public class typeVoie
    {
        public long id { get; set; }
        public string libelle { get; set; }
    }

    /// <summary>A legal form, as the land registry (Télé@ctes) numbers it.</summary>
    public class formeteleacte
    {
        public int id { get; set; }
        public string libelle { get; set; }
    }
}
