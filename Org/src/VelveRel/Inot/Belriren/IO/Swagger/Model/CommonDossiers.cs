/*
 * Plain dossier data; nothing here creates SousDossiers, so it stays null unless it is set or
 * deserialized.
 */
using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren.IO.Swagger.Model
{
    /// <summary>
    /// A file (dossier) with its sub-files.
    /// </summary>
    public class CommonDossiers
    {
        public int Id { get; set; }
        public string Numero { get; set; }
        public string Intitule { get; set; }
        public List<DossierQueriesSousDossierHeaderDto> SousDossiers { get; set; }
    }
}
