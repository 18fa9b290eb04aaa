using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    [Serializable]
    public class Redacteur
    {
    }

    [Serializable]
    public class Disposition
    {
    }

    [Serializable]
    public class DeclarationFiscale
    {
    }

    [Serializable]
    public class PrixVente
    {
    }

    [Serializable]
    public class PartieNormalisee
    {
    }

    [Serializable]
    public class PartieNormaliseeAtte
    {
    }

    [Serializable]
    public class TexteAttr
    {
    }
}
