/*
 * Tests of the exchange-message helpers: mapping received code pairs onto flux kinds, choosing a
 * namespace manager per schema generation, reading a follow-up formality enum back from XML, and
 * mapping a preliminary-contract origin onto a negotiation type.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.WinNotaires.Common.Teleactes;
using NamespaceManager = ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager;
using Xunit;

public class Part053Tests
{
    [Theory]
    [InlineData("RI", null, TypeFlux.IntegrationDepot)]
    [InlineData("AR", null, TypeFlux.RefusIntegrationDepot)]
    [InlineData("SI", "PB", TypeFlux.AcceptationDepotInitial)]
    [InlineData("SI", "RJ", TypeFlux.RefusDefinitifDepot)]
    [InlineData("SI", "MR", TypeFlux.MentionRejetDepot)]
    [InlineData("SI", "pb", TypeFlux.Indetermine)]
    [InlineData("FT", null, TypeFlux.FactureDematerialiseeV4)]
    [InlineData("XX", null, TypeFlux.Indetermine)]
    public void GetTypeFlux_MapsCodes(string code, string typeReponse, TypeFlux attendu)
    {
        // An SI code needs a reply type, and the match is case-sensitive: "pb" gives Indetermine.
        // An unknown code also gives Indetermine.
        Assert.Equal(attendu, TeleactesEnumTools.GetTypeFlux(code, typeReponse));
    }

    [Fact]
    public void NamespaceManagers_BindEachVersionsFluxNamespace()
    {
        var doc = new XmlDocument();
        // The document binds its namespace to the prefix f, and the query uses flux. It resolves
        // only with the manager whose flux prefix maps to the same namespace, which here is the
        // 2008 one.
        doc.LoadXml("<f:flux xmlns:f='http://flux.teleactes.copernic.finances.gouv.fr/v2008l'><f:id>A1</f:id></f:flux>");
        Assert.Equal("A1", doc.SelectSingleNode("//flux:id", NamespaceManager.LoadXmlNamespaceManagerTA2008(doc)).InnerText);
        Assert.Null(doc.SelectSingleNode("//flux:id", NamespaceManager.LoadXmlNamespaceManagerTA2009(doc)));
        Assert.Null(doc.SelectSingleNode("//flux:id", NamespaceManager.LoadXmlNamespaceManagerTA2007(doc)));
        // The 2005 manager binds flux to the namespace without a version suffix.
        Assert.Equal("http://flux.teleactes.copernic.finances.gouv.fr", NamespaceManager.LoadXmlNamespaceManagerTA2005(doc).LookupNamespace("flux"));
        // Prefixes that only the 2009 table binds.
        Assert.NotNull(NamespaceManager.LoadXmlNamespaceManagerTA2009(doc).LookupNamespace("requisadministrative"));
        Assert.Null(NamespaceManager.LoadXmlNamespaceManagerTA2008(doc).LookupNamespace("requisadministrative"));
    }

    [Theory]
    [InlineData(SuiviTypeFormaliteAll.AaseActe)]
    [InlineData(SuiviTypeFormaliteAll.DepotActe)]
    public void SuiviTypeFormaliteAll_ReadBackFromXmlAsWritten(SuiviTypeFormaliteAll type)
    {
        // Round-trips each enum member through XmlSerializer and expects the same value back.
        var serializer = new XmlSerializer(typeof(SuiviTypeFormaliteAll));
        var writer = new StringWriter();
        serializer.Serialize(writer, type);
        Assert.Equal(type, serializer.Deserialize(new StringReader(writer.ToString())));
    }

    [Fact]
    public void PervalEnumTools_MapsThePreliminaryContractOrigin()
    {
        // A maps to Professionnel, Z to Inconnu, and _ to _.
        Assert.Equal(EnumTypeNegociation.Professionnel, PervalEnumTools.GetPervalTypeNegociationFromTacEnumOrigineAvantContrat(ZalsaRen.WinNotaires.Common.AvantContrat.EnumOrigineAvantContrat.A));
        Assert.Equal(EnumTypeNegociation.Inconnu, PervalEnumTools.GetPervalTypeNegociationFromTacEnumOrigineAvantContrat(ZalsaRen.WinNotaires.Common.AvantContrat.EnumOrigineAvantContrat.Z));
        Assert.Equal(EnumTypeNegociation._, PervalEnumTools.GetPervalTypeNegociationFromTacEnumOrigineAvantContrat(ZalsaRen.WinNotaires.Common.AvantContrat.EnumOrigineAvantContrat._));
    }
}
