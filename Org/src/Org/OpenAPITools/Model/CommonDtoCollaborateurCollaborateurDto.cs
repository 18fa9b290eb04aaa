using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// A member of the office staff (notary, clerk, secretary).
    /// </summary>
    public class CommonDtoCollaborateurCollaborateurDto
    {
        public int Id { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Initiales { get; set; }
    }
}
