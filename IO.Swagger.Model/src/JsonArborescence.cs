/*
 * Defines a tree-node record and a filter for selecting such nodes, both with string defaults for
 * their type fields. The filter's static factories start from those defaults and change only the
 * object type, codes or display type they need.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    public class JsonArborescence 
    {
        public int id { get; set; }
        /// <summary>
        /// When not set, parent is 0.
        /// </summary>
        public int parent { get; set; } = 0;
        public string libelle { get; set; }
        public string affichageType { get; set; } = "UNIVERSEL";
        public string arborescenceType { get; set; } = "PIECE_JOINTE";
        public string objetType { get; set; } = "DOSSIER";
        public int? objetCode { get; set; }
        public int? sousDossierNumero { get; set; }
    }

    public class JsonArborescenceFilter
    {
        public string arborescenceType { get; set; } = "PIECE_JOINTE";
        public string objetType { get; set; } = "DOSSIER";
        public int? objetCode { get; set; }
        public int? sousDossierNumero { get; set; }
        /// <summary>
        /// The filter's display type defaults to "SPECIFIQUE", while a node's defaults to
        /// "UNIVERSEL".
        /// </summary>
        public string affichageType { get; set; } = "SPECIFIQUE";

        public static JsonArborescenceFilter Dossiers(int numero)
        {
            return new JsonArborescenceFilter
            {
                objetType = "DOSSIER",
                objetCode = numero
            };
        }

        /// <summary>
        /// If sousNumero is null, sousDossierNumero stays null, as in Dossiers.
        /// </summary>
        public static JsonArborescenceFilter SousDossiers(int numero, int? sousNumero)
        {
            return new JsonArborescenceFilter
            {
                objetType = "SOUS_DOSSIER",
                objetCode = numero,
                sousDossierNumero = sousNumero
            };
        }

        /// <summary>
        /// No objetCode is set, so both codes stay null.
        /// </summary>
        public static JsonArborescenceFilter Globaux()
        {
            return new JsonArborescenceFilter
            {
                objetType = "SOUS_DOSSIER",
                affichageType = "FICHORGA"
            };
        }

        /// <summary>
        /// Differs from Globaux only in objetType "DOSSIER", and the filter is returned typed as
        /// object.
        /// </summary>
        internal static object GlobauxRacine()
        {
            return new JsonArborescenceFilter
            {
                objetType = "DOSSIER",
                affichageType = "FICHORGA"
            };
        }
    }
}
