using System;
using System.Collections.Generic;
using Org.OpenAPITools.Model;

namespace Org.OpenAPITools.Model
{
    /// <summary>
    /// The land registry service (SPF) of a property.
    /// </summary>
    public class ImmeubleQueriesServicePubliciteFonciereDto
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Nom { get; set; }
    }
}
