using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren.IO.Swagger.Model
{
    /// <summary>
    /// A page of files (dossiers) found by a search.
    /// </summary>
    public class CommonListeDossiers
    {
        public int Start { get; set; }
        public int Count { get; set; }
        public int Total { get; set; }
        public List<CommonDossierHeader> Items { get; set; }
    }
}
