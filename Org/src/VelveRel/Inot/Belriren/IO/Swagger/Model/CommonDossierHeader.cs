using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren.IO.Swagger.Model
{
    /// <summary>
    /// A file (dossier) as a search lists it.
    /// </summary>
    public class CommonDossierHeader
    {
        public int Id { get; set; }
        public string Numero { get; set; }
        public string Intitule { get; set; }
    }
}
