/*
 * Named list type for DocumentFlux entries; it adds no members of its own.
 */
using System.Collections.Generic;

namespace Ralbenex.GALRONEX.Flux.Modele
{
    public class DocumentsFlux : List<DocumentFlux>
    {

    }
}
