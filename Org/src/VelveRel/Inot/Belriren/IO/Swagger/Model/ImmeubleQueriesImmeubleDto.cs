/*
 * Plain property data; Nature is a free string, not an id and label pair, and the nested address
 * and land-registry objects stay null unless they are set.
 */
using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace VelveRel.Inot.Belriren.IO.Swagger.Model
{
    /// <summary>
    /// A property (immeuble).
    /// </summary>
    public class ImmeubleQueriesImmeubleDto
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
        public string Nature { get; set; }
        public CommonDtoAdresseQueriesAdresseDto Adresse { get; set; }
        public ImmeubleQueriesServicePubliciteFonciereDto ServicePubliciteFonciere { get; set; }
    }
}
