/*
 * Plain document data; IdClasseurParent is a string while a binder's Id is an int, so matching
 * them needs a conversion, and DateReception is null when the answer has no date.
 */
using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren.IO.Swagger.Model
{
    /// <summary>
    /// A document of a file, client, partner or property.
    /// </summary>
    public class DocumentQueriesDocumentDto
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
        public string NomFichier { get; set; }
        public string IdClasseurParent { get; set; }
        public string HashFichierUpload { get; set; }
        public DateTime? DateReception { get; set; }
        public CommonDtoBaseValeurMetierDto EtatEDocument { get; set; }
    }
}
