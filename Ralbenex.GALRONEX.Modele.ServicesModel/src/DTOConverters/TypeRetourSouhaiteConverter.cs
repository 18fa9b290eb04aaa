/*
 * Maps the model TypeRetourSouhaite to the REST one. This chooses between a presigned URL and
 * direct bytes, and both values keep their names.
 */
using System;
using AAE3 = Ralbenex.GALRONEX.Modele.Enumerations;
using APIRest = Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class TypeRetourSouhaiteConverter
    {
        public static APIRest.TypeRetourSouhaite ToAPIRestValue(this AAE3.TypeRetourSouhaite typeRetourSouhaite)
        {
            switch (typeRetourSouhaite)
            {
                case AAE3.TypeRetourSouhaite.UrlPresignee:
                    return APIRest.TypeRetourSouhaite.UrlPresignee;
                case AAE3.TypeRetourSouhaite.BytesDirect:
                    return APIRest.TypeRetourSouhaite.BytesDirect;
            }

            // Any value other than UrlPresignee or BytesDirect throws ArgumentOutOfRangeException.
            throw new ArgumentOutOfRangeException("typeRetourSouhaite");
        }
    }
}
