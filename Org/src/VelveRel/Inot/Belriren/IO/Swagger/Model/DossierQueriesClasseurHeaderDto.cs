using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren.IO.Swagger.Model
{
    /// <summary>
    /// A binder (classeur) of a sub-file, where documents are filed.
    /// </summary>
    public class DossierQueriesClasseurHeaderDto
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
        public int? IdParent { get; set; }
    }
}
